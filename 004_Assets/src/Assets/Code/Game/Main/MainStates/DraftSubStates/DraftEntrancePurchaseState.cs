/*
 * Shows the paid entry step. The entrance UI is created or reused, given the price, the open state
 * and the next-opening text from DraftState, and kept current as OnDraftOpenedStateChanged fires.
 * Asking to enter sends a purchase command; DraftState handles the reply, moving on to god choice
 * or calling OnDraftPurchaseError here. When god choice follows, the entrance UI is left loaded
 * instead of closed.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;
using UnityEngine;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
  public class DraftEntrancePurchaseState : DraftState.DraftSubState
  {
    protected DraftEntranceUI m_ui;
    private uint m_entrancePrice;

    /// <summary>
    /// Zero while the profile marks the player's first draft, otherwise the server's price; it is
    /// evaluated on each display, so it follows that flag.
    /// </summary>
    private uint EntrancePriceForPlayer
    {
      get
      {
        return (uint)(OmgMain.PlayerProfile.FirstDraft ? 0 : m_entrancePrice);
      }
    }

    public override IEnumerator Initialize(DraftStateEvent msg)
    {
      // A message without a price keeps the stored one, which is zero before any price arrives.
      if (msg.HasEntrancePrice)
      {
        m_entrancePrice = msg.EntrancePrice;
      }
      yield break;
    }

    /// <summary>
    /// Later state messages change nothing on this screen.
    /// </summary>
    public override IEnumerator UpdateState(DraftStateEvent msg)
    {
      yield break;
    }

    public void OnDraftPurchaseError(DraftPurchasedEvent.Types.PurchaseError error)
    {
      switch (error)
      {
        case DraftPurchasedEvent.Types.PurchaseError.NOT_ENOUGH_CURRENCY:
          m_ui.DisplayNotEnoughCurrencyErrorMessage();
          break;

        case DraftPurchasedEvent.Types.PurchaseError.DRAFT_CLOSED:
          m_ui.DisplayDraftClosedErrorMessage();
          break;

        case DraftPurchasedEvent.Types.PurchaseError.DRAFT_OPENED:
          // This should not happened since we encountered a DraftPurchasedEvent as draft is not opened anymore
          break;

        default:
          UnityEngine.Debug.LogErrorFormat("[DraftEntrancePurchaseState] Unhandled PurchaseError {0}.", error);
          break;
      }
    }

    public override IEnumerator Enter()
    {
      var uiCreator = UICreator.Instance;
      uiCreator.TopUI.CurrencyCount.Hide = false;
      uiCreator.SetChatActive(true);
      // The UI may still be loaded, since Terminate leaves it in place when handing over to god
      // choice; it is then reused instead of created again.
      if (uiCreator.HasUI(ResourcesLoader.UIMenu.Draft_EntranceUI))
      {
        m_ui = uiCreator.GetUI<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI);
      }
      else
      {
        yield return uiCreator.CreateUIAsync<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI, UICreator.CanvasLevel.Standard);
        m_ui = uiCreator.GetUI<DraftEntranceUI>(ResourcesLoader.UIMenu.Draft_EntranceUI);
      }
      m_ui.OnExitRequested += OnExitRequested;
      m_ui.OnEntranceRequested += OnEntranceRequested;
      // FirstTime is read here and cleared only after the entrance screen has been shown.
      yield return m_ui.GotoEntrance(EntrancePriceForPlayer, MainState.Opened, MainState.GetNextOpeningText(), DraftModel.FirstTime);
      // Subscribed after the screen is shown, so open-state updates reach a UI that is already set
      // up.
      MainState.OnDraftOpenedStateChanged += OnDraftOpenedStateChanged;
      DraftModel.FirstTime = false;
    }

    protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
    {
      if (null != m_ui)
      {
        MainState.OnDraftOpenedStateChanged -= OnDraftOpenedStateChanged;
        m_ui.OnExitRequested -= OnExitRequested;
        m_ui.OnEntranceRequested -= OnEntranceRequested;
        // When god choice follows, only the handlers are removed and the UI stays loaded.
        if (null == nextState || !(nextState is DraftGodChoiceState))
        {
          yield return m_ui.CloseCoroutine();
          UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_EntranceUI);
        }
      }
    }

    private void OnExitRequested()
    {
      MainState.ExitDraft();
    }

    private void OnEntranceRequested()
    {
      // The first-draft flag is cleared before the command is sent, so any later price display
      // shows the full price.
      OmgMain.PlayerProfile.FirstDraft = false;
      Frame.PurchaseDraftEntranceCmd();
    }

    private void OnDraftOpenedStateChanged(bool opened)
    {
      // Guards against a change arriving before Enter has assigned the UI.
      if (null != m_ui)
      {
        m_ui.OnDraftOpenedStateChanged(EntrancePriceForPlayer, opened, MainState.GetNextOpeningText());
      }
    }
  }
}
