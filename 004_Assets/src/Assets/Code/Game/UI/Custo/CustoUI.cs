/*
 * Drives the customisation menu for one god, where the player picks a pedestal, a trophy, chat
 * dialogs and chat emotes across a pedestal window and a dialog window that two toggles switch
 * between. refreshCustos starts a coroutine on GameSingleton. The coroutine loads the
 * "customisations" bundle, builds the owned lists from the player profile and the customisation
 * dictionary, fills both windows and the active preview, and then subscribes to the windows'
 * change events. Each change is written into a temporary slot-to-id dictionary, which Close saves
 * to player preferences only when the dictionary check passes. Returning or leaving the dialog
 * window needs exactly the required number of dialogs and emotes; otherwise an alert popup is
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Main;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Custo
{
	public class CustoUI : AnimatedMenu, UICreator.IScreenBlocker
	{
		[SerializeField]
		[Header("Toggles")]
		private Toggle m_dialogToggle;

		[SerializeField]
		private Toggle m_pedestalToggle;

		[Header("Windows")]
		[SerializeField]
		private DialogWindow m_dialogWindow;

		[SerializeField]
		private PedestalWindow m_pedestalWindow;

		[SerializeField]
		[Header("God Custo Preview")]
		private GodPedestalPreview m_godCustoPreview;

		[SerializeField]
		private GodPedestalPreview m_godMedallionPreview;

		[SerializeField]
		[Header("Return")]
		private Button m_returnButton;

		[SerializeField]
		private Button m_returnButtonMobile;

		/// <summary>
		/// The window currently shown, starting as the pedestal window; setWindow compares against
		/// it and fades it out.
		/// </summary>
		private CustoWindow m_currentWindow;

		/// <summary>
		/// Assigned by RefreshCustoCoroutine only after the bundle has loaded; it is used both to
		/// seed and to save the temporary slots.
		/// </summary>
		private God m_god;

		/// <summary>
		/// The refresh runs on GameSingleton rather than on this component, so it is kept here to
		/// be stopped by a new refresh or by OnDestroy.
		/// </summary>
		private Coroutine m_setInfoCoroutine;

		/// <summary>
		/// Null until the first change after a save; it maps every slot to a customisation id, with
		/// Customisation.NO_CUSTO for an emptied slot.
		/// </summary>
		private Dictionary<CustomisationSlotType, uint> m_customisationSlotTemp;

		[HideInInspector]
		public UnityEngine.Events.UnityEvent OnTransitionSound;

		/// <summary>
		/// True while OnWindowToggleChanged flips the toggles itself, so the onValueChanged
		/// callbacks those flips raise are ignored instead of re-entering.
		/// </summary>
		private bool m_forcingWindowsToggle;

		public TrophyCustomisation SelectedTrophy
		{
			get
			{
				return m_pedestalWindow.SelectedTrophy;
			}
		}

		public PedestalCustomisation SelectedPedestal
		{
			get
			{
				return m_pedestalWindow.SelectedPedestal;
			}
		}

		private void Start()
		{
			((UnityEvent)m_returnButton.onClick).AddListener(OnReturnButtonClick);
			((UnityEvent)m_returnButtonMobile.onClick).AddListener(OnReturnButtonClick);
			// The mobile layout swaps which of the two return buttons is visible; both call the
			// same handler.
			if (PlayerPreferences.UseMobileUI)
			{
				m_returnButton.gameObject.SetActive(false);
				m_returnButtonMobile.gameObject.SetActive(true);
			}
			// The toggle is set before the listeners below are added, so this starting state does
			// not go through OnWindowToggleChanged.
			m_pedestalToggle.isOn = true;
			m_currentWindow = m_pedestalWindow;
			((UnityEvent<bool>)m_dialogToggle.onValueChanged).AddListener(delegate(bool v)
			{
				OnWindowToggleChanged(v, m_dialogWindow);
			});
			((UnityEvent<bool>)m_pedestalToggle.onValueChanged).AddListener(delegate(bool v)
			{
				OnWindowToggleChanged(v, m_pedestalWindow);
			});
			m_pedestalWindow.gameObject.SetActive(true);
			m_dialogWindow.gameObject.SetActive(false);
			m_godCustoPreview.gameObject.SetActive(!PlayerPreferences.UseMobileUI);
			m_godMedallionPreview.gameObject.SetActive(PlayerPreferences.UseMobileUI);
		}

		public override void Open()
		{
			base.Open();
			// The desktop preview's animator stays off during the open animation and is switched
			// back on in OnOpenAnimationComplete.
			Animator animator = m_godCustoPreview.GetComponent<Animator>();
			if (animator)
			{
				animator.enabled = false;
			}
			OnTransitionSound.SafeInvoke();
		}

		public override void Close()
		{
			if (!PlayerPreferences.UseMobileUI)
			{
				m_godCustoPreview.Close();
			}
			base.Close();
			// Runs after base.Close; pending slot choices are saved here, or kept in memory if
			// they fail the validity check.
			pushTempCustomisationSlotToPlayerPref();
			OnTransitionSound.SafeInvoke();
		}

		/// <summary>
		/// Returns the same preview that Start made active for the current UI mode.
		/// </summary>
		private GodPedestalPreview godPedestalPreview
		{
			get
			{
				return PlayerPreferences.UseMobileUI ? m_godMedallionPreview : m_godCustoPreview;
			}
		}

		public event Action<PedestalCustomisation> OnPedestalChanged;

		public event Action<TrophyCustomisation> OnTrophyChanged;

		public event Action OnReturnClick;

		protected override void OnEnable()
		{
			base.OnEnable();
			// Cancel acts like the return button only while this menu is enabled.
			ShortcutManager.Register(Shortcut.Cancel, CallShortCut);
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			ShortcutManager.Unregister(Shortcut.Cancel, CallShortCut);
		}

		public override void OnOpenAnimationComplete()
		{
			base.OnOpenAnimationComplete();
			Animator animator = m_godCustoPreview.GetComponent<Animator>();
			if (animator)
			{
				animator.enabled = true;
			}
		}

		private bool CallShortCut(Shortcut shortcut)
		{
			OnReturnButtonClick();
			// Reports the shortcut as handled even when the count check blocks the return.
			return true;
		}

		private void OnDestroy()
		{
			// Destroying this object does not stop a coroutine running on GameSingleton, so it is
			// stopped here.
			if (m_setInfoCoroutine != null && GameSingleton.HasInstance)
			{
				GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
				m_setInfoCoroutine = null;
			}
		}

		/// <summary>
		/// Only one refresh fills the windows at a time. A refresh that is stopped by a newer call
		/// never invokes its own OnFinished.
		/// </summary>
		public void refreshCustos(God god, Action OnFinished)
		{
			if (m_setInfoCoroutine != null && GameSingleton.HasInstance)
			{
				GameSingleton.Instance.StopCoroutine(m_setInfoCoroutine);
				m_setInfoCoroutine = null;
			}
			m_setInfoCoroutine = GameSingleton.Instance.StartCoroutine(RefreshCustoCoroutine(god, OnFinished));
		}

		/// <summary>
		/// Turns the profile's ids of one type into customisation objects through getCustom and
		/// drops ids for which the lookup returns null.
		/// </summary>
		private static List<T> GetCustoms<T>(PlayerProfile profile, God god, CustomisationType type, Func<uint, T> getCustom) where T : class
		{
			return profile.GetCustomisations(god, type, true).Select((CustomisationId id) => getCustom((uint)id)).Where(delegate(T c)
			{
				return c != null;
			})
				.ToList();
		}

		private IEnumerator RefreshCustoCoroutine(God god, Action OnFinished)
		{
			AssetBundleLoadOperation assetBundleLoadOp = AssetBundleManager.LoadAssetBundle("customisations", true);
			while (!assetBundleLoadOp.isDone)
			{
				yield return null;
			}
			m_god = god;
			PlayerProfile playerProfile = OmgMain.PlayerProfile;
			CustomisationDictionary custoDico = OmgMain.CustomisationDictionary;
			List<PedestalCustomisation> pedestals = GetCustoms(playerProfile, god, CustomisationType.Pedestal, custoDico.GetPedestal);
			uint selectedPedestal = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Pedestal);
			List<TrophyCustomisation> trophies = GetCustoms(playerProfile, god, CustomisationType.Trophy, custoDico.GetTrophy);
			uint selectedTrophy = PlayerPreferences.GetSelectedCusto(god, CustomisationSlotType.Trophy);
			List<ChatDialogCustomisation> chatDialogs = GetCustoms(playerProfile, god, CustomisationType.ChatDialog, custoDico.GetChatDialog);
			List<uint> selectedChatDialogs = PlayerPreferences.GetSelectedDialogsCustos(god);
			List<ChatEmoteCustomisation> chatEmotes = GetCustoms(playerProfile, god, CustomisationType.ChatEmote, custoDico.GetChatEmote);
			List<uint> selectedChatEmotes = PlayerPreferences.GetSelectedEmotesCustos(god);
			// Handlers are detached while the windows are filled, so the selections restored from
			// preferences are not written back as user changes. Removing them first also prevents
			// double subscription when the menu is refreshed again.
			m_pedestalWindow.OnPedestalSelected -= OnPedestalElementChanged;
			m_pedestalWindow.OnTrophySelected -= OnTrophyElementChanged;
			m_dialogWindow.OnDialogsListChanged -= OnDialogsListChanged;
			m_dialogWindow.OnEmotesListChanged -= OnEmotesListChanged;
			m_pedestalWindow.setInfo(pedestals, selectedPedestal, trophies, selectedTrophy);
			m_dialogWindow.setInfo(chatEmotes, selectedChatEmotes, chatDialogs, selectedChatDialogs);
			// The preview is built from the selections the pedestal window resolved, and the
			// refresh waits for the preview to finish.
			yield return godPedestalPreview.setInfosCoroutine(god, m_pedestalWindow.SelectedPedestal, m_pedestalWindow.SelectedTrophy, null);
			m_pedestalWindow.OnPedestalSelected += OnPedestalElementChanged;
			m_pedestalWindow.OnTrophySelected += OnTrophyElementChanged;
			m_dialogWindow.OnDialogsListChanged += OnDialogsListChanged;
			m_dialogWindow.OnEmotesListChanged += OnEmotesListChanged;
			// The bundle is released once the windows and the preview have been built.
			AssetBundleManager.UnloadAssetBundle("customisations", false, true);
			// Cleared before OnFinished, so a refreshCustos call made from OnFinished does not try
			// to stop this finished coroutine.
			m_setInfoCoroutine = null;
			yield return null;
			OnFinished.SafeInvoke();
		}

		/// <summary>
		/// Cross-fades: the old window fades out over 0.2s while the new one fades in over 0.2s
		/// after a 0.1s delay. Choosing the current window does nothing.
		/// </summary>
		private void setWindow(CustoWindow window)
		{
			if (!(m_currentWindow == window))
			{
				m_currentWindow.Close(0.2f);
				window.Open(0.2f, 0.1f);
				m_currentWindow = window;
			}
		}

		/// <summary>
		/// Records the pedestal in the temporary slots, updates the preview, then notifies outside
		/// listeners.
		/// </summary>
		private void OnPedestalElementChanged(PedestalCustomisation pedestal)
		{
			setTempCustomisationSlot(CustomisationSlotType.Pedestal, pedestal);
			godPedestalPreview.updatePedestal(pedestal);
			this.OnPedestalChanged.SafeInvoke(pedestal);
		}

		private void OnTrophyElementChanged(TrophyCustomisation trophy)
		{
			setTempCustomisationSlot(CustomisationSlotType.Trophy, trophy);
			godPedestalPreview.updateTrophy(trophy);
			this.OnTrophyChanged.SafeInvoke(trophy);
		}

		private void OnDialogsListChanged(List<ChatDialogCustomisation> dialogs)
		{
			OnCustomChanged(dialogs, CustomisationDictionary.DIALOG_SLOTS);
		}

		private void OnEmotesListChanged(List<ChatEmoteCustomisation> emotes)
		{
			OnCustomChanged(emotes, CustomisationDictionary.EMOTE_SLOTS);
		}

		/// <summary>
		/// The i-th selected item goes into the i-th slot, and slots past the list's end are
		/// cleared. For example, 3 slots with 2 selected items leaves the third slot at NO_CUSTO;
		/// items beyond slots.Length are ignored.
		/// </summary>
		private void OnCustomChanged<T>(List<T> customs, CustomisationSlotType[] slots) where T : Customisation
		{
			for (int i = 0; i < slots.Length; i++)
			{
				T custo = ((i >= customs.Count) ? ((T)null) : customs[i]);
				setTempCustomisationSlot(slots[i], custo);
			}
		}

		private void OnReturnButtonClick()
		{
			// Return is raised only when the dialog and emote counts are exact; otherwise the
			// check shows the popup.
			if (checkDialogAndEmote())
			{
				this.OnReturnClick.SafeInvoke();
			}
		}

		private void OnWindowToggleChanged(bool value, CustoWindow window)
		{
			// Reacts only when a toggle turns on for a window other than the current one, and
			// never while the toggles are being forced.
			if (!m_forcingWindowsToggle && value && !(m_currentWindow == window))
			{
				// With wrong counts, any switch is undone and the dialog window stays shown; if it
				// is already current, setWindow does nothing and only the toggles are reset.
				if (!checkDialogAndEmote())
				{
					m_forcingWindowsToggle = true;
					m_dialogToggle.isOn = true;
					m_pedestalToggle.isOn = false;
					setWindow(m_dialogWindow);
					m_forcingWindowsToggle = false;
				}
				else
				{
					setWindow(window);
				}
			}
		}

		/// <summary>
		/// Shows an alert whose body is formatted with the required count; its OK button closes it.
		/// </summary>
		private static void PopupAlertCusto(i18nTextKey textKey, int expectedCount)
		{
			PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.CUSTO_WARNING_TITLE_DIAL_COUNT), GameSingleton.GetText(textKey, expectedCount), GameSingleton.GetText(i18nTextKey.OK));
			popup.setOnOkAction(delegate
			{
				popup.Close();
			});
		}

		/// <summary>
		/// Dialogs are checked before emotes, so at most one popup appears per call.
		/// </summary>
		private bool checkDialogAndEmote()
		{
			int dialogCount = CustomisationDictionary.DIALOGS_COUNT;
			if (m_dialogWindow.DialogsSelectedCount != dialogCount)
			{
				PopupAlertCusto(i18nTextKey.CUSTO_WARNING_NOT_ENOUGHT_DIALS, dialogCount);
				return false;
			}
			int emotesCount = CustomisationDictionary.EMOTES_COUNT;
			if (m_dialogWindow.EmotesSelectedCount != emotesCount)
			{
				PopupAlertCusto(i18nTextKey.CUSTO_WARNING_NOT_ENOUGHT_EMOTES, emotesCount);
				return false;
			}
			return true;
		}

		/// <summary>
		/// On the first change, the temporary dictionary is seeded from the saved selection for
		/// m_god, with 0 for slots missing from it; a null customisation stores NO_CUSTO.
		/// </summary>
		private void setTempCustomisationSlot(CustomisationSlotType type, Customisation custo)
		{
			if (m_customisationSlotTemp == null)
			{
				Dictionary<CustomisationSlotType, uint> customs = PlayerPreferences.GetSelectedCustos(m_god);
				m_customisationSlotTemp = Customisation.AllSlotsDico((CustomisationSlotType slotType) => customs.GetIfExists(slotType, 0u));
			}
			uint id = ((custo == null) ? Customisation.NO_CUSTO : ((uint)custo.Id));
			m_customisationSlotTemp[type] = id;
		}

		private void pushTempCustomisationSlotToPlayerPref()
		{
			if (m_customisationSlotTemp != null)
			{
				CustomisationDictionary.SlotsValidity validity = OmgMain.CustomisationDictionary.CheckSlotsValidity(m_customisationSlotTemp);
				// Any result other than the enum's zero value aborts the save and keeps the
				// temporary slots, so the next Close tries again.
				if (validity != 0)
				{
					UnityEngine.Debug.LogWarning("[CustoUI] Can't save custo slots : " + validity);
					return;
				}
				PlayerPreferences.SetSelectedCusto(m_god, m_customisationSlotTemp);
				// Cleared after saving so the next change seeds again from the freshly saved
				// preferences.
				m_customisationSlotTemp = null;
				UnityEngine.Debug.Log("[CustoUI] Selected customisations successfully saved");
			}
		}
	}
}
