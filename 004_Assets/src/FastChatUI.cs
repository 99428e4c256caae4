/*
 * Runs the in-match quick chat: preset dialog and emote buttons, speech bubbles for both players,
 * and a mute toggle for the opponent. Awake builds a flood limiter from configuration, Start wires
 * the network frame, the shared FastChat events and the opponent god-view click, and InitEntries
 * fills the buttons from the local fighter's customisations. A click that passes the flood check
 * closes the panel, sends the entry and queues a display. Received entries are shown with the
 * opponent's customisation unless muted. A Sequencer runs queued displays, and a set of queued
 * keys drops duplicates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.UI;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using Assets.Code.Game.UI.FastChat;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FastChatUI : MonoBehaviourUI
{
	[Serializable]
	private class Entry
	{
		[SerializeField]
		private FastChatEntry m_chatEntry;

		[SerializeField]
		private FastChatMessageBtn m_button;

		public FastChatEntry ChatEntry => m_chatEntry;

		public FastChatMessageBtn Button => m_button;

		/// <summary>
		/// The lookup uses the fighter passed in, so the same entry resolves against the local
		/// fighter or the opponent.
		/// </summary>
		public Customisation GetCustomisation(Fighter fighter)
		{
			return fighter.Customisations.GetFastChatCustom(m_chatEntry);
		}
	}

	[SerializeField]
	private FastChatConfigurationAsset m_fastChatConfiguration;

	[SerializeField]
	private Entry[] m_entries;

	[Space(15f)]
	[SerializeField]
	private Button m_openButton;

	[SerializeField]
	private Animator m_choicesAnimator;

	[Space(15f)]
	[SerializeField]
	private Button m_muteOpponentButton;

	[SerializeField]
	private Image m_imageButtonMute;

	[SerializeField]
	private Animator m_muteAnimator;

	[SerializeField]
	private Sprite m_spriteMute;

	[SerializeField]
	private Sprite m_spriteUnmute;

	[Space(10f)]
	[SerializeField]
	private FastChatMessageUI m_myBubble;

	[SerializeField]
	private FastChatMessageUI m_opponentBubble;

	[HideInInspector]
	public UnityEvent OnOpenEmoteSound;

	[HideInInspector]
	public UnityEvent OnCloseEmoteSound;

	[SerializeField]
	private float m_muteConfirmDuration = 0.2f;

	[SerializeField]
	private Vector3 m_muteConfirmScale = new Vector3(1.2f, 1.2f, 1.2f);

	private FastChatFrame m_frame;

	private FloodChecker m_floodChecker;

	private bool m_opened;

	private bool m_opponentMute;

	private bool m_showMute;

	private bool m_showTooltips;

	private Sequencer m_bubbleSequencer;

	/// <summary>
	/// Texts and emote names whose display is running. A display whose key is already present is
	/// not queued again. Keys are added when the coroutine starts, not when it is enqueued.
	/// </summary>
	private readonly HashSet<string> m_enqueuedBubbleTexts = new HashSet<string>();

	[UsedImplicitly]
	private void Awake()
	{
		m_fastChatConfiguration.LoadData();
		FastChatConfigData data = m_fastChatConfiguration.Data;
		m_floodChecker = new FloodChecker(data.MessagesLimit.Treshold, data.MessagesLimit.DurationInSec);
		m_myBubble.gameObject.SetActive(value: false);
		m_opponentBubble.gameObject.SetActive(value: false);
		// The chat is not offered against an AI opponent.
		m_openButton.gameObject.SetActive(!OmgMain.FightInfo.OpponentIsIA);
		m_openButton.onClick.AddListener(SwitchOpen);
		// Zero scale keeps the choices invisible until ShowChoices first sets the scale to one.
		m_choicesAnimator.transform.localScale = Vector3.zero;
		// m_showMute starts false, so the mute button stays hidden until the opponent's god view
		// is clicked.
		m_muteOpponentButton.gameObject.SetActive(m_showMute);
		m_muteOpponentButton.onClick.AddListener(SwitchMute);
	}

	[UsedImplicitly]
	private void Start()
	{
		m_bubbleSequencer = base.gameObject.AddComponent<Sequencer>();
		GodViewBase opponentGodView = GetOpponentGodView();
		if (null != opponentGodView)
		{
			opponentGodView.OnClick += SwitchShowMuteButton;
		}
		m_frame = new FastChatFrame(OmgMain.Connection);
		m_frame.WhenReceiveEnqueue<FastChatEvent>(OnReceiveMessage);
		if (OmgMain.FastChat == null)
		{
			OmgMain.FastChat = new FastChat();
		}
		OmgMain.FastChat.OnDisplayOpponentDialog += OnDisplayOpponentDialog;
		OmgMain.FastChat.OnDisplayOpponentEmote += OnDisplayOpponentEmote;
		StartCoroutine(InitEntries());
	}

	private IEnumerator InitEntries()
	{
		// The bundle must be loaded before LoadSprite reads preview sprites from "customisations".
		yield return AssetBundleManager.LoadAssetBundle("customisations");
		m_entries.ForEach(delegate(Entry e)
		{
			Customisation customisation = e.GetCustomisation(OmgMain.FightInfo.Allied);
			// Text and sound are computed once per entry and captured by the click handler, so
			// clicks use the values from load time.
			string text = GetText(customisation, OmgMain.FightInfo.Allied);
			string sound = GetSound(customisation, isMine: true);
			e.Button.SetText(text);
			e.Button.SetImage(LoadSprite(customisation));
			e.Button.OnMouseEnter += delegate
			{
				Select(e);
			};
			e.Button.OnMouseExit += delegate
			{
				Unselect(e);
			};
			// Dialog entries send text with a voice sound; all other entries are handled as
			// emotes.
			if (e.ChatEntry.IsDialog())
			{
				e.Button.OnMouseClick += delegate
				{
					ClickOnText(e.ChatEntry, text, sound);
				};
			}
			else
			{
				e.Button.OnMouseClick += delegate
				{
					ClickOnEmote(e.ChatEntry);
				};
			}
		});
		AssetBundleManager.UnloadAssetBundle("customisations", unloadAllLoadedObjects: false, force: true);
	}

	private Sprite LoadSprite(Customisation customisation)
	{
		ChatEmoteCustomisation chatEmoteCustomisation = customisation as ChatEmoteCustomisation;
		// Only emote customisations have a preview sprite; every other type gets null.
		return (!(chatEmoteCustomisation == null)) ? chatEmoteCustomisation.previewSpritePath.LoadImmediate("customisations") : null;
	}

	private string GetSound(Customisation customisation, bool isMine)
	{
		ChatDialogCustomisation chatDialogCustomisation = customisation as ChatDialogCustomisation;
		if (chatDialogCustomisation == null)
		{
			return null;
		}
		// isMine picks which fighter's god voices the line.
		God god = ((!isMine) ? OmgMain.FightInfo.Opponent.God : OmgMain.FightInfo.Allied.God);
		return GetDialogSound(chatDialogCustomisation.Id.Value, god);
	}

	private string GetText(Customisation custom, Fighter fighter)
	{
		if (custom == null)
		{
			return string.Empty;
		}
		// Dialogs show the fighter's display text and emotes show their animation name; any other
		// type, or a failed cast, gives an empty string.
		switch (custom.GetCustomType())
		{
		case CustomisationType.ChatDialog:
		{
			ChatDialogCustomisation chatDialogCustomisation = custom as ChatDialogCustomisation;
			return (!(chatDialogCustomisation == null)) ? chatDialogCustomisation.GetDisplayText(fighter) : string.Empty;
		}
		case CustomisationType.ChatEmote:
		{
			ChatEmoteCustomisation chatEmoteCustomisation = custom as ChatEmoteCustomisation;
			return (!(chatEmoteCustomisation == null)) ? chatEmoteCustomisation.animationName : string.Empty;
		}
		default:
			return string.Empty;
		}
	}

	[UsedImplicitly]
	private void Update()
	{
		if (m_opened)
		{
			// While the panel is open, a click outside this transform closes it.
			EventsUtils.ClickAnyWhereExcept(base.transform, HideChoices);
		}
	}

	[UsedImplicitly]
	private void OnDestroy()
	{
		if (m_frame != null)
		{
			m_frame.Dispose();
			m_frame = null;
		}
		// The shared FastChat events are unsubscribed here so they do not keep calling into a
		// destroyed component.
		if (OmgMain.FastChat != null)
		{
			OmgMain.FastChat.OnDisplayOpponentDialog -= OnDisplayOpponentDialog;
			OmgMain.FastChat.OnDisplayOpponentEmote -= OnDisplayOpponentEmote;
		}
		GodViewBase opponentGodView = GetOpponentGodView();
		if (null != opponentGodView)
		{
			opponentGodView.OnClick -= SwitchShowMuteButton;
		}
	}

	private GodViewBase GetOpponentGodView()
	{
		// Mobile UI takes the god view from the front HUD, desktop from the playground board; the
		// result is null when either is missing.
		if (PlayerPreferences.UseMobileUI)
		{
			FrontGameUI frontGameUI = OmgMain.FrontGameUI;
			if (null == frontGameUI)
			{
				return null;
			}
			return frontGameUI.OpponentHud.GodViewMobile;
		}
		PlaygroundView playground = OmgMain.Playground;
		if (null == playground)
		{
			return null;
		}
		return playground.Board.OpponentGodView;
	}

	private void SwitchShowMuteButton()
	{
		// The first toggle shows the mute button and unsubscribes, so further god-view clicks do
		// nothing until the toggle runs again at the end of the mute tween, which resubscribes and
		// closes the button.
		m_showMute = !m_showMute;
		m_muteOpponentButton.gameObject.SetActive(value: true);
		GodViewBase opponentGodView = GetOpponentGodView();
		if (m_showMute)
		{
			opponentGodView.OnClick -= SwitchShowMuteButton;
		}
		else
		{
			opponentGodView.OnClick += SwitchShowMuteButton;
		}
		m_muteAnimator.SetBool("open", m_showMute);
	}

	private void SwitchMute()
	{
		m_opponentMute = !m_opponentMute;
		m_imageButtonMute.sprite = ((!m_opponentMute) ? m_spriteUnmute : m_spriteMute);
		// The button scales up and back once (one ping-pong loop), then SwitchShowMuteButton hides
		// it again.
		LeanTween.scale(m_muteOpponentButton.gameObject, m_muteConfirmScale, m_muteConfirmDuration).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1)
			.setOnComplete((Action)SwitchShowMuteButton);
	}

	private void ClickOnText(FastChatEntry entry, string text, string sound)
	{
		// A rejected click keeps the panel open and sends nothing.
		if (m_floodChecker.TryRegister())
		{
			ShowChoices(show: false);
			m_frame.Send(entry);
			DisplayTextSequencer(text, isMine: true, sound);
		}
		else
		{
			Debug.LogWarning("[FastChatUI] Flood detected.");
		}
	}

	private void ClickOnEmote(FastChatEntry e)
	{
		if (m_floodChecker.TryRegister())
		{
			ShowChoices(show: false);
			m_frame.Send(e);
			DisplayEmoteSequencer(e, isMine: true);
		}
		else
		{
			Debug.LogWarning("[FastChatUI] Flood detected.");
		}
	}

	private void Select(Entry entry)
	{
		m_entries.ForEach(delegate(Entry e)
		{
			// Hovering an entry leaves only that button interactable; Unselect makes every button
			// interactable again.
			e.Button.interactable = e == entry;
		});
	}

	private void Unselect(Entry entry)
	{
		m_entries.ForEach(delegate(Entry e)
		{
			e.Button.interactable = true;
		});
	}

	private IEnumerator OnReceiveMessage(FastChatEvent msg)
	{
		// Muting only drops incoming display on this client.
		if (m_opponentMute)
		{
			yield break;
		}
		FastChatEntry entry = (FastChatEntry)msg.Entry;
		if (entry.IsEmote())
		{
			DisplayEmoteSequencer(entry, isMine: false);
			yield break;
		}
		// Null means no Entry matched. A missing customisation gives an empty string, which is
		// still queued.
		string text = GetText(entry, OmgMain.FightInfo.Opponent);
		if (text != null)
		{
			string sound = GetSound(entry, OmgMain.FightInfo.Opponent, isMine: false);
			DisplayTextSequencer(text, isMine: false, sound);
		}
	}

	private string GetText(FastChatEntry entry, Fighter fighter)
	{
		Entry matchingEntry = m_entries.FirstOrDefault((Entry e) => e.ChatEntry == entry);
		if (matchingEntry == null)
		{
			Debug.LogErrorFormat("[FastChatUI] No text entry for {0}.", entry);
			return null;
		}
		return GetText(matchingEntry.GetCustomisation(fighter), fighter);
	}

	private string GetSound(FastChatEntry entry, Fighter fighter, bool isMine)
	{
		Entry matchingEntry = m_entries.FirstOrDefault((Entry e) => e.ChatEntry == entry);
		if (matchingEntry == null)
		{
			Debug.LogErrorFormat("[FastChatUI] No text entry for {0}.", entry);
			return null;
		}
		return GetSound(matchingEntry.GetCustomisation(fighter), isMine);
	}

	public static string GetDialogSound(uint dialogId, God god)
	{
		GodDataAsset godData = GameSingleton.Instance.GetGodData(god);
		ChatDialogCustomisation chatDialog = OmgMain.CustomisationDictionary.GetChatDialog(dialogId);
		if (godData == null || chatDialog == null)
		{
			return null;
		}
		return godData.GetEmotionSound(chatDialog.GetEmotion());
	}

	private void DisplayTextSequencer(string text, bool isMine, string sound = null)
	{
		if (!m_enqueuedBubbleTexts.Contains(text))
		{
			m_bubbleSequencer.Enqueue(DisplayRawTextCoroutine(text, isMine, sound));
		}
	}

	private void DisplayEmoteSequencer(FastChatEntry entry, bool isMine)
	{
		// Emotes use the enum name as their duplicate key, and values without a name are skipped.
		string name = Enum.GetName(typeof(FastChatEntry), entry);
		if (name != null && !m_enqueuedBubbleTexts.Contains(name))
		{
			m_bubbleSequencer.Enqueue(DisplayEmoteCoroutine(entry, isMine));
		}
	}

	private IEnumerator DisplayRawTextCoroutine(string text, bool isMine, string sound)
	{
		// The key is registered before the one-frame wait, so duplicates arriving while this
		// display waits or shows are dropped.
		m_enqueuedBubbleTexts.Add(text);
		yield return null;
		yield return ShowBubble(isMine ? m_myBubble : m_opponentBubble, text, sound);
		m_enqueuedBubbleTexts.Remove(text);
	}

	private IEnumerator DisplayEmoteCoroutine(FastChatEntry entry, bool isMine)
	{
		string entryName = Enum.GetName(typeof(FastChatEntry), entry);
		// The index is relative to EMOTE_1, so EMOTE_1 plays emote 0.
		int emoteIndex = entry - FastChatEntry.EMOTE_1;
		if (entryName == null)
		{
			yield break;
		}
		m_enqueuedBubbleTexts.Add(entryName);
		// The key is removed only after the emote animation enumerator finishes.
		yield return DisplayEmote(emoteIndex, isMine);
		m_enqueuedBubbleTexts.Remove(entryName);
	}

	private void OnDisplayOpponentDialog(ChatDialogCustomisation chatDialog)
	{
		if (!m_opponentMute)
		{
			string text = GetText(chatDialog, OmgMain.FightInfo.Opponent);
			string sound = GetSound(chatDialog, isMine: false);
			DisplayTextSequencer(text, isMine: false, sound);
		}
	}

	private void OnDisplayOpponentEmote(FastChatEntry emote)
	{
		if (!m_opponentMute)
		{
			DisplayEmoteSequencer(emote, isMine: false);
		}
	}

	private IEnumerator DisplayEmote(int index, bool isMine)
	{
		// Mobile UI plays the emote on the front UI; otherwise the player's avatar on the
		// playground plays it.
		if (PlayerPreferences.UseMobileUI)
		{
			return OmgMain.FrontGameUI.PlayEmoteAnimation(isMine, index);
		}
		return OmgMain.Playground.GetAvatar(isMine).PlayEmote(index);
	}

	private void SwitchOpen()
	{
		ShowChoices(!m_opened);
	}

	private void ShowChoices(bool show)
	{
		// Undoes the zero scale set in Awake.
		m_choicesAnimator.transform.localScale = Vector3.one;
		// Tooltip settings change only on a real open or close, so a repeated call cannot
		// overwrite the saved value.
		if (show != m_opened)
		{
			RefreshActionOnGods(show);
		}
		m_opened = show;
		m_choicesAnimator.SetBool("open", m_opened);
		// The open button is hidden while the panel is open.
		m_openButton.gameObject.SetActive(!m_opened);
		if (m_opened)
		{
			OnOpenEmoteSound.SafeInvoke();
		}
		else
		{
			OnCloseEmoteSound.SafeInvoke();
		}
	}

	private void HideChoices()
	{
		ShowChoices(show: false);
	}

	private void RefreshActionOnGods(bool show)
	{
		MatchTooltipFactory matchTooltipFactory = OmgMain.MatchTooltipFactory;
		if (null == matchTooltipFactory)
		{
			return;
		}
		if (show)
		{
			// Tooltips are turned off while the panel is open, and the saved value is restored on
			// close.
			m_showTooltips = matchTooltipFactory.ShowTooltips;
			matchTooltipFactory.ShowTooltips = false;
		}
		else
		{
			matchTooltipFactory.ShowTooltips = m_showTooltips;
		}
	}

	private static IEnumerator ShowBubble(FastChatMessageUI bubble, string text, string sound = null)
	{
		// Waits for the bubble to finish its current text; the sound plays only once the new text
		// is shown.
		while (bubble.IsShowing())
		{
			yield return null;
		}
		bubble.gameObject.SetActive(value: true);
		bubble.Show(text);
		if (sound != null)
		{
			OmgMain.AudioManager.PlayAsset(sound);
		}
	}
}
