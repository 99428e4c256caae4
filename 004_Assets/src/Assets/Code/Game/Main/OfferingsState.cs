/*
 * Shows the offerings screen as a collection sub-state. Enter loads collection menu 2, creates the
 * offering UI, subscribes to offering state changes, then opens the menu and the UI. Terminate
 * undoes these steps after the base teardown, forwarding nothing more once it has unsubscribed.
 */
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
  public class OfferingsState : BaseCollectionState
  {
    private OfferingUI m_ui;

    public override System.Collections.IEnumerator Enter()
    {
      yield return base.Enter();
      yield return LoadCollectionMenu(2);
      OfferingsManager offeringsManager = OmgMain.OfferingsManager;
      UICreator uiCreator = UICreator.Instance;
      yield return uiCreator.CreateUIAsync<OfferingUI>(ResourcesLoader.UIMenu.OfferingUI);
      m_ui = uiCreator.GetUI<OfferingUI>(ResourcesLoader.UIMenu.OfferingUI);
      offeringsManager.OnOfferingStateChanged += new System.Action<OfferingId, OfferingStatus>(RefreshUI);
      yield return null;
      OpenCollectionMenuUI();
      // Runs after the collection menu is open, so the offering UI opens on top of it.
      m_ui.OpenOnNewlyOwned();
    }

    protected override System.Collections.IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
    {
      yield return base.Terminate(transition, nextState);
      yield return UnloadCollectionMenu(transition, nextState);
      // This unsubscribes before m_ui is cleared, so RefreshUI is never reached with a null UI.
      OmgMain.OfferingsManager.OnOfferingStateChanged -= new System.Action<OfferingId, OfferingStatus>(RefreshUI);
      // This Unity null check skips closing when the UI was never created or is already destroyed.
      if (!(m_ui != null))
        yield break;
      yield return CloseUI(m_ui, transition);
      m_ui = null;
    }

    private void RefreshUI(OfferingId id, OfferingStatus status)
    {
      m_ui.Refresh(id, status);
    }
  }
}
