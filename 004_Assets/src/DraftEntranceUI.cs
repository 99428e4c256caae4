/*
 * Drives a two-screen, slot-machine-style menu: an entrance screen where the player pays a price
 * in Kamas, and a god-choice screen where gods are drawn into slots. Outside code runs the
 * GotoEntrance or GotoGodChoice coroutine. It hears button presses through the
 * OnEntranceRequested, OnGodChoiceRequested, OnGodValidationRequested and OnExitRequested actions,
 * and answers with SetChosenGods, Jackpot, OnDraftOpenedStateChanged or the error popups. m_screen
 * stops a Goto call from running again for the screen already shown. m_jackpot makes the next draw
 * press reset every slot before a new draw is requested. The UnityEvent fields report animation
 * moments to listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DraftEntranceUI : AnimatedMenu
{
	/// <summary>
	/// Records which screen has finished opening. It stays None until a Goto coroutine completes,
	/// and GotoGodChoice uses None to open the whole menu directly instead of transitioning from
	/// the entrance.
	/// </summary>
	private enum Screen
	{
		None,
		Entrance,
		GodChoice
	}

	[SerializeField]
	[Header("Common")]
	protected GameObject m_waitServerBlocker;

	[SerializeField]
	protected Button[] m_exitButton;

	[SerializeField]
	protected Button[] m_exitMobileButton;

	[SerializeField]
	[Header("Entrance")]
	protected AnimatedMenu m_entrance;

	[SerializeField]
	protected Button m_payEntranceButton;

	[SerializeField]
	protected BetterText m_payEntranceText;

	[SerializeField]
	protected GameObject m_payEntranceKamaFx;

	[SerializeField]
	protected GameObject m_closed;

	[SerializeField]
	protected BetterText m_nextOpeningDate;

	[SerializeField]
	[Header("God Choice")]
	protected AnimatedMenu m_godChoice;

	[SerializeField]
	protected AnimatedMenu m_retryObject;

	[SerializeField]
	protected Animator m_armAnimator;

	[SerializeField]
	protected ParticleSystem m_armFxInteractable;

	[SerializeField]
	protected Text m_retryText;

	[SerializeField]
	protected DraftGodSlot[] m_godSlots;

	[SerializeField]
	protected Button m_godChoiceButton;

	[SerializeField]
	protected Button m_godValidationButton;

	public Action OnEntranceRequested;

	public Action OnGodChoiceRequested;

	public Action OnGodValidationRequested;

	public Action OnExitRequested;

	[HideInInspector]
	public UnityEvent OnSlotMachineAppear;

	[HideInInspector]
	public UnityEvent OnSlotMachineActivate;

	[HideInInspector]
	public UnityEvent OnSlotMachineCharge;

	[HideInInspector]
	public UnityEvent OnSlotMachineJackpot;

	[HideInInspector]
	public UnityEvent OnSlotMachineRetry;

	[HideInInspector]
	public UnityEvent OnSlotMachineCloseAll;

	[HideInInspector]
	public UnityEvent OnSlotMachineCloseAndCancel;

	/// <summary>
	/// Set by an exit button press, so CloseCoroutine raises OnSlotMachineCloseAndCancel instead of
	/// OnSlotMachineCloseAll.
	/// </summary>
	private bool m_usedExitButton;

	private Screen m_screen;

	/// <summary>
	/// True from Jackpot until ResetGodChoices finishes. While it is set, the draw button resets
	/// the slots instead of requesting a draw.
	/// </summary>
	private bool m_jackpot;

	protected override void Awake()
	{
		base.Awake();
		m_usedExitButton = false;
		m_armFxInteractable.gameObject.SetActive(false);
		// The retry object is hidden when opening starts and shown again only after the open
		// completes, and only if the draw button is usable.
		m_godChoice.OnOpen += delegate
		{
            m_retryObject.gameObject.SetActive(false);
        };
		m_godChoice.OnOpenComplete += delegate
		{
			if (m_godChoiceButton.interactable)
			{
				m_retryObject.Open();
				OnSlotMachineCharge.SafeInvoke();
				m_armFxInteractable.gameObject.SetActive(true);
				m_armFxInteractable.Play();
			}
        };
		// Every slot gets the same array of playable gods, read once here.
		God[] source = PlayerProfile.PlayableGods().ToArray();
		for (int i = 0; i < m_godSlots.Length; i++)
		{
			m_godSlots[i].initGodList(source);
		}
    }

	public IEnumerator GotoEntrance(uint price, bool opened, string nextOpeningText, bool firstTime = false)
	{
		if (m_screen == Screen.Entrance)
		{
			yield break;
		}
		m_entrance.gameObject.SetActive(true);
		m_godChoice.gameObject.SetActive(false);
		ConfigureExitButtons();
		SetWaitServerBlockerVisibility(value: false);
		m_payEntranceKamaFx.SetActive(value: false);
		// On a first draft the free-entry text replaces the price. The interactable check below
		// still compares Kamas with price.
		m_payEntranceText.text = (OmgMain.PlayerProfile.FirstDraft ? GameSingleton.GetText(i18nTextKey.DRAFT_FIRST_ENTRANCE_FREE) : price.ToString());
		// Example: with price 100 and 80 Kamas, the button stays disabled even when the draft is
		// open.
		m_payEntranceButton.interactable = opened && OmgMain.PlayerProfile.Kamas >= price;
		m_closed.SetActive(!opened);
		m_nextOpeningDate.text = nextOpeningText;
		yield return null;
		// With firstTime, the whole menu opens first and the entrance follows half a second later.
		// Otherwise both open together.
		m_animator.SetBool("FirstTime", firstTime);
		if (!firstTime)
		{
			m_entrance.Open();
		}
		yield return OpenCoroutine();
		if (firstTime)
		{
            yield return new WaitForSeconds(0.5f);
			m_entrance.Open();
		}
		// The pay listener is attached only after the open finishes and is removed again in
		// TransitionEntranceToGodChoice.
		m_payEntranceButton.onClick.AddListener(OnPayEntranceButtonClicked);
		m_screen = Screen.Entrance;
	}

	/// <summary>
	/// This hook and OnOpenAnimStart both raise the same appear event.
	/// </summary>
	public void OnFirstTimeOpenAnimStart()
	{
		OnSlotMachineAppear.SafeInvoke();
	}

	public void OnOpenAnimStart()
	{
		OnSlotMachineAppear.SafeInvoke();
	}

	/// <summary>
	/// The god-choice menu starts opening before the entrance closes, so the two animations
	/// overlap.
	/// </summary>
	private IEnumerator TransitionEntranceToGodChoice()
	{
		m_payEntranceButton.onClick.RemoveListener(OnPayEntranceButtonClicked);
		yield return null;
		m_godChoice.Open();
		yield return m_entrance.CloseCoroutine();
	}

	public IEnumerator GotoGodChoice()
	{
		if (m_screen == Screen.GodChoice)
		{
			yield break;
		}
		// Arriving with no screen shown opens the menu straight onto god choice. Otherwise the
		// view moves over from the entrance.
		if (m_screen == Screen.None)
		{
			m_entrance.gameObject.SetActive(false);
			m_godChoice.gameObject.SetActive(true);
			ConfigureExitButtons();
			SetWaitServerBlockerVisibility(value: false);
			yield return null;
			m_godChoice.Open();
			yield return OpenCoroutine();
		}
		else
		{
			yield return TransitionEntranceToGodChoice();
		}
		// The draw, validation and slot-click handlers are attached only after opening completes,
		// so clicks during the animation reach none of them.
		m_godChoiceButton.onClick.AddListener(OnGodChoiceButtonClicked);
		m_godValidationButton.onClick.AddListener(OnGodValidationButtonClicked);
		for (int i = 0; i < m_godSlots.Length; i++)
		{
			m_godSlots[i].OnClick += OnGodChoiceButtonClicked;
		}
		m_screen = Screen.GodChoice;
	}

	private void SetWaitServerBlockerVisibility(bool value)
	{
		m_waitServerBlocker.gameObject.SetActive(value);
	}

	/// <summary>
	/// Shows only the exit buttons for the current UI mode (mobile or not), hides the others and
	/// attaches the exit handler to the visible ones.
	/// </summary>
	private void ConfigureExitButtons()
	{
		if (PlayerPreferences.UseMobileUI)
		{
			for (int i = 0; i < m_exitButton.Length; i++)
			{
				m_exitButton[i].gameObject.SetActive(value: false);
			}
			for (int j = 0; j < m_exitMobileButton.Length; j++)
			{
				m_exitMobileButton[j].gameObject.SetActive(value: true);
				m_exitMobileButton[j].onClick.AddListener(OnExitButtonClicked);
			}
		}
		else
		{
			for (int k = 0; k < m_exitMobileButton.Length; k++)
			{
				m_exitMobileButton[k].gameObject.SetActive(value: false);
			}
			for (int l = 0; l < m_exitButton.Length; l++)
			{
				m_exitButton[l].gameObject.SetActive(value: true);
				m_exitButton[l].onClick.AddListener(OnExitButtonClicked);
			}
		}
	}

	private void OnExitButtonClicked()
	{
		m_usedExitButton = true;
		OnExitRequested.SafeInvoke();
	}

	/// <summary>
	/// The button is disabled immediately so a second click cannot send another entrance request.
	/// The outside code decides what happens next.
	/// </summary>
	private void OnPayEntranceButtonClicked()
	{
		m_payEntranceKamaFx.SetActive(value: true);
		m_payEntranceButton.interactable = false;
		OnEntranceRequested.SafeInvoke();
	}

    /// <summary>
    /// Both buttons lock while the arm animation plays. With a jackpot pending, the slots are reset
    /// first and ResetGodChoices sends the draw request itself.
    /// </summary>
    private void OnGodChoiceButtonClicked()
	{
		m_godValidationButton.interactable = false;
		setGodChoiceButtonInteractable(value: false);
		m_armAnimator.SetTrigger("Down");
        if (m_jackpot)
		{
			StartCoroutine(ResetGodChoices());
        }
        else
        {
			OnGodChoiceRequested.SafeInvoke();
		}
	}

	private void OnGodValidationButtonClicked()
	{
		OnGodValidationRequested.SafeInvoke();
		setGodChoiceButtonInteractable(value: false);
		m_godValidationButton.interactable = false;
	}

	public void DisplayNotEnoughCurrencyErrorMessage()
	{
		// The OK action closes the same popup it captured.
		PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.ERROR), GameSingleton.GetText(i18nTextKey.DRAFT_ENTRANCE_ERROR_NO_ENOUGHT_CURRENCY), GameSingleton.GetText(i18nTextKey.OK));
		popup.setOnOkAction(delegate
		{
			popup.Close();
		});
	}

	public void DisplayDraftClosedErrorMessage()
	{
		PopupInfoUI popup = PopupInfoUI.DisplayAlert(GameSingleton.GetText(i18nTextKey.ERROR), GameSingleton.GetText(i18nTextKey.DRAFT_ENTRANCE_ERROR_DRAFT_CLOSED), GameSingleton.GetText(i18nTextKey.OK));
		popup.setOnOkAction(delegate
		{
			popup.Close();
		});
	}

	/// <summary>
	/// Applies the same open-and-affordable rule as GotoEntrance, for when the opening status
	/// changes while the entrance is shown.
	/// </summary>
	public void OnDraftOpenedStateChanged(uint price, bool opened, string nextOpeningText)
	{
		m_closed.SetActive(!opened);
		m_nextOpeningDate.text = nextOpeningText;
		m_payEntranceButton.interactable = opened && OmgMain.PlayerProfile.Kamas >= price;
	}

	/// <summary>
	/// Fills the slots from left to right. Indices below discardedGods.Count show discarded gods,
	/// the next slot shows currentGod if there is one, and the rest stay closed and clickable.
	/// Example: two discards plus a current god gives discarded slots 0 and 1, selected slot 2,
	/// closed slots 3 onward.
	/// </summary>
	public IEnumerator SetChosenGods(List<God> discardedGods, God currentGod, bool immediate)
	{
		// God.None means no god is currently drawn.
		bool hasCurrentGod = currentGod != God.None;
		int currentGodSlotIndex = discardedGods.Count;
		bool selectionAnimationFinished = true;
		// On the animated path, the button update waits for the selected slot's animation
		// callback, and the exit buttons stay locked until then.
		if (immediate || !hasCurrentGod)
		{
			UpdateButtonsState(discardedGods, currentGod);
        }
        else
		{
			selectionAnimationFinished = false;
			Button[] lockedExitButtons = PlayerPreferences.UseMobileUI ? m_exitMobileButton : m_exitButton;
			foreach (Button exitButton in lockedExitButtons)
			{
				exitButton.interactable = false;
			}
			m_godSlots[currentGodSlotIndex].OnSelectedAnimFinished = delegate
			{
				UpdateButtonsState(discardedGods, currentGod);
				selectionAnimationFinished = true;
			};
		}
		for (int i = 0; i < m_godSlots.Length; i++)
		{
			if (i < currentGodSlotIndex)
			{
				m_godSlots[i].setState(discardedGods[i], DraftGodSlot.State.Discarded, immediate);
				m_godSlots[i].AllowClick = false;
			}
			else if (hasCurrentGod && i == currentGodSlotIndex)
			{
				m_godSlots[i].setState(currentGod, DraftGodSlot.State.Selected, immediate);
				m_godSlots[i].AllowClick = false;
			}
			else
			{
				m_godSlots[i].setState(God.None, DraftGodSlot.State.Closed, immediate);
				m_godSlots[i].AllowClick = true;
			}
		}
		// Always yields at least one frame, then keeps waiting until the selection callback has
		// run.
		do
		{
			yield return null;
		}
		while (!selectionAnimationFinished);
		// Exit buttons are re-enabled on both paths, including the immediate one that never locked
		// them.
		Button[] exitButtons = PlayerPreferences.UseMobileUI ? m_exitMobileButton : m_exitButton;
		foreach (Button exitButton in exitButtons)
		{
			exitButton.interactable = true;
		}
	}

	/// <summary>
	/// Unless immediate, plays the jackpot animation on each slot from last to first. Afterwards
	/// the retry text switches to the restart prompt and the draw button becomes usable as a
	/// restart.
	/// </summary>
	public IEnumerator Jackpot(bool immediate)
	{
		OnSlotMachineJackpot.SafeInvoke();
		m_jackpot = true;
		if (!immediate)
		{
			Button[] lockedExitButtons = PlayerPreferences.UseMobileUI ? m_exitMobileButton : m_exitButton;
			foreach (Button exitButton in lockedExitButtons)
			{
				exitButton.interactable = false;
			}
            bool jackpotAnimationFinished = false;
			// All slots share one flag, so the wait ends as soon as any single slot reports its
			// jackpot animation finished.
			for (int i = m_godSlots.Length - 1; i >= 0; i--)
			{
				m_godSlots[i].gotoState(DraftGodSlot.State.Jackpot);
				m_godSlots[i].OnJackpotAnimFinished = delegate
				{
					jackpotAnimationFinished = true;
				};
			}
			do
			{
				yield return null;
			}
			while (!jackpotAnimationFinished);
		}
        m_retryText.text = GameSingleton.GetText(i18nTextKey.DRAFT_GOD_CHOICE_RESTART);
		setGodChoiceButtonInteractable(value: true);
		Button[] exitButtons = PlayerPreferences.UseMobileUI ? m_exitMobileButton : m_exitButton;
		foreach (Button exitButton in exitButtons)
		{
			exitButton.interactable = true;
		}
    }

    /// <summary>
    /// Closes slots one at a time from last to first, waiting for each close animation. It then
    /// clears the jackpot flag and requests a fresh draw.
    /// </summary>
    private IEnumerator ResetGodChoices()
    {
        OnSlotMachineRetry.SafeInvoke();
        for (int i = m_godSlots.Length - 1; i >= 0; i--)
        {
            bool closingAnimationFinished = false;
            m_godSlots[i].gotoState(DraftGodSlot.State.Closed);
            m_godSlots[i].OnClosedAnimFinished = delegate { closingAnimationFinished = true; };

            do
            {
                yield return null;
            }while (!closingAnimationFinished);
        }
        m_jackpot = false;
        OnGodChoiceRequested.SafeInvoke();
    }

	/// <summary>
	/// Validation needs a drawn god. The retry text follows the attempt: no god gives TRY1, a god
	/// with no discards gives TRY2, otherwise TRY3. Drawing stays possible while fewer than two
	/// gods are discarded, so with two discards and a drawn god only validation remains.
	/// </summary>
	private void UpdateButtonsState(List<God> discardedGods, God currentGod)
	{
		bool godDrawn = currentGod != God.None;
		m_godValidationButton.interactable = godDrawn;
		if (!godDrawn)
		{
			m_retryText.text = GameSingleton.GetText(i18nTextKey.DRAFT_GOD_CHOICE_TRY1);
		}
		else
		{
			m_retryText.text = GameSingleton.GetText((discardedGods.Count != 0) ? i18nTextKey.DRAFT_GOD_CHOICE_TRY3 : i18nTextKey.DRAFT_GOD_CHOICE_TRY2);
		}
		setGodChoiceButtonInteractable(!godDrawn || discardedGods.Count < 2);
        // Drops the selected-animation callback on the current god's slot once this update has
        // run.
        m_godSlots[discardedGods.Count].OnSelectedAnimFinished = null;
    }

	/// <summary>
	/// Sets the draw button and every slot together. The retry prompt and arm effect start only
	/// when value is true and the retry object's parent is active in the hierarchy. Otherwise the
	/// retry object closes and the effect stops.
	/// </summary>
	private void setGodChoiceButtonInteractable(bool value)
	{
		m_godChoiceButton.interactable = value;
		for (int i = 0; i < m_godSlots.Length; i++)
		{
			m_godSlots[i].Interactable = value;
		}
		if (value && m_retryObject.transform.parent.gameObject.activeInHierarchy)
		{
			OnSlotMachineCharge.SafeInvoke();
			m_retryObject.Open();
			m_armFxInteractable.Play();
		}
		else
		{
			m_retryObject.Close();
			m_armFxInteractable.Stop();
		}
	}

	/// <summary>
	/// Raises either the cancel event or the close-all event, depending on whether exit was used.
	/// Only slots showing a god (selected, discarded or jackpot) are animated closed. With none of
	/// those, the flag stays true and the wait lasts a single frame before both sub-menus and the
	/// menu close.
	/// </summary>
	public override IEnumerator CloseCoroutine()
	{
		m_armFxInteractable.Stop();
		if (m_usedExitButton)
		{
			OnSlotMachineCloseAndCancel.SafeInvoke();
		}
		else
		{
			OnSlotMachineCloseAll.SafeInvoke();
		}
		bool closingAnimationFinished = true;
		int i = m_godSlots.Length - 1;
		for (; i >= 0; i--)
		{
            switch (m_godSlots[i].CurrentState)
			{
				case DraftGodSlot.State.Selected:
				case DraftGodSlot.State.Discarded:
				case DraftGodSlot.State.Jackpot:
					break;
				default:
					continue;
			}
            closingAnimationFinished = false;
			m_godSlots[i].gotoState(DraftGodSlot.State.Closed);
			m_godSlots[i].OnClosedAnimFinished = delegate
			{
				closingAnimationFinished = true;
			};
		}
		do
		{
			yield return null;
		}
		while (!closingAnimationFinished);
		m_entrance.Close();
		m_godChoice.Close();
		yield return base.CloseCoroutine();
	}
}
