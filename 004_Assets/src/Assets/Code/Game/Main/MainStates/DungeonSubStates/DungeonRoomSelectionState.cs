/*
 * Shows the list of rooms for the selected dungeon. It fills the panel from the model and keeps
 * card counts refreshed on card-collection changes, re-attaching after each profile load. When the
 * panel opens after a match, the match-result tooltip is shown at the end of the opening. On a
 * plain visit, the dungeon's entry sound plays instead. Terminate clears the match summary, so the
 * result is shown only once.
 */
using System.Collections;
using Assets.Code.Core;
using Assets.Code.Game.UI.Dungeon.Tooltip;

namespace Assets.Code.Game.Main.MainStates.DungeonSubStates
{
    public class DungeonRoomSelectionState : DungeonState.DungeonSubState
    {
        private DungeonRoomSelectionUI m_ui;

        public override IEnumerator Enter()
        {
            var currencyCount = UICreator.Instance.TopUI.CurrencyCount;
            if (currencyCount.Hide)
            {
                currencyCount.Hide = false;
            }
            var model = GetDungeonState().DungeonStateModel;
            m_ui = GetDungeonUI().RoomSelection;
            m_ui.gameObject.SetActive(true);
            m_ui.SetRoomsFrom(model);
            OmgMain.OnPlayerProfileLoaded += RegisterGlobalEvents;
            RegisterEvents();
            RegisterGlobalEvents();

            yield return m_ui.OpenCoroutine();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<DungeonState.DungeonSubState> nextState)
        {
            UnregisterEvents();
            UnregisterGlobalEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterGlobalEvents;

            yield return m_ui.CloseCoroutine();

            m_ui = null;
            // Clearing the summary also changes a later Return from this screen to go to dungeon
            // selection, since DungeonState.OnReturnClick checks it.
            GetDungeonState().DungeonStateModel.LastMatchSummary = null;
        }

        private void RegisterEvents()
        {
            // Guards against use when Enter has not set m_ui yet or Terminate has already cleared
            // it.
            if (m_ui == null)
            {
                return;
            }

            m_ui.OnOpen += OnOpen;
            m_ui.OnOpenComplete += OnOpenComplete;
            OmgMain.PlayerProfile.OnCardCollectionUpdate += m_ui.UpdateCardCounts;
        }

        private void UnregisterEvents()
        {
            if (m_ui == null)
            {
                return;
            }

            m_ui.OnOpen -= OnOpen;
            m_ui.OnOpenComplete -= OnOpenComplete;
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= m_ui.UpdateCardCounts;
        }

        private void RegisterGlobalEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate += m_ui.UpdateCardCounts;
        }

        private void UnregisterGlobalEvents()
        {
            OmgMain.PlayerProfile.OnCardCollectionUpdate -= m_ui.UpdateCardCounts;
        }

        /// <summary>
        /// The sound is skipped after a match. It is also skipped quietly when no dungeon is
        /// selected or the dungeon has no entry sound.
        /// </summary>
        private void OnOpen()
        {
            var dungeonState = GetDungeonState();
            if (dungeonState.DungeonStateModel.LastMatchSummary == null)
            {
                var dungeonAsset = GetDungeonState().DungeonStateModel.SelectedDungeon;

                if (dungeonAsset == null)
                {
                    return;
                }

                var sound = dungeonAsset.MenuEnterSound;

                if (sound == null)
                {
                    return;
                }

                // The sound is played on the panel's transform.
                OmgMain.AudioManager.PlayAsset(sound, m_ui.transform, true);
            }
        }

        private void OnOpenComplete()
        {
            var dungeonState = GetDungeonState();
            if (dungeonState.DungeonStateModel.LastMatchSummary != null)
            {
                // The tooltip is triggered at OnOpenComplete, after the panel has finished
                // opening.
                dungeonState.TriggerTooltip(DungeonTooltipType.MatchResult);
            }
        }
    }
}
