/*
 * Shows the panel for a room the player already has. Enter unhides the currency count, fills the
 * panel from the dungeon model, and keeps its room info refreshed on card-collection changes,
 * re-attaching after each profile load. The panel's Enter click moves the dungeon to deck
 * selection.
 */
using System.Collections;

namespace Assets.Code.Game.Main.MainStates.DungeonSubStates
{
    public class DungeonRoomSelectedState : DungeonState.DungeonSubState
    {
        private DungeonRoomSelectedUI m_ui;

        public override IEnumerator Enter()
        {
            var currencyCount = UICreator.Instance.TopUI.CurrencyCount;
            if (currencyCount.Hide)
            {
                currencyCount.Hide = false;
            }
            var model = GetDungeonState().DungeonStateModel;
            m_ui = GetDungeonUI().RoomSelected;
            m_ui.OnEnterClick += OnEnterClick;
            m_ui.gameObject.SetActive(true);
            m_ui.SetSelectedRoom(model);
            // Re-attaches the refresh handler to each newly loaded profile, and also attaches it
            // to the current profile now.
            OmgMain.OnPlayerProfileLoaded += RegisterEvents;
            RegisterEvents();

            yield return m_ui.OpenCoroutine();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<DungeonState.DungeonSubState> nextState)
        {
            // The click handler is removed before the close animation. The collection handler
            // stays attached until the close ends, then m_ui is cleared.
            m_ui.OnEnterClick -= OnEnterClick;
            yield return m_ui.CloseCoroutine();
            UnregisterEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterEvents;

            m_ui = null;
        }

        private void RegisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate += m_ui.UpdateRoomInfos;
        }

        private void UnregisterEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= m_ui.UpdateRoomInfos;
        }

        private void OnEnterClick()
        {
            GetDungeonState().GotoStep(DungeonStep.DeckSelection);
        }
    }
}
