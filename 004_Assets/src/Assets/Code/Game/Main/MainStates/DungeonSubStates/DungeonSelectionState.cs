/*
 * Lets the player pick a dungeon. The panel is initialised with all dungeons, and the current one
 * is preselected by id. Each change of dungeon selects its first room in the model. Entering
 * repeats that choice and then moves to room selection.
 */
using System;
using System.Collections;

using Assets.Code.Game.Datas.Dungeons;

using UnityEngine;

namespace Assets.Code.Game.Main.MainStates.DungeonSubStates
{
    public class DungeonSelectionState : DungeonState.DungeonSubState
    {
        public override IEnumerator Enter()
        {
            var currencyCount = UICreator.Instance.TopUI.CurrencyCount;
            if (currencyCount.Hide)
            {
                currencyCount.Hide = false;
            }
            var ui = GetDungeonUI().DungeonSelection;

            ui.gameObject.SetActive(true);
            ui.OnDungeonChanged = OnDungeonChanged;
            ui.OnEnterClick = OnEnter;
            var stateModel = GetDungeonState().DungeonStateModel;
            ui.Initialize(stateModel.AllDungeons, stateModel.SelectedDungeon.Id, stateModel);

            yield return ui.OpenCoroutine();
        }

        private void OnEnter(DungeonConfigAsset dungeon)
        {
            // Repeats the first-room choice for the entered dungeon before the step changes.
            this.OnDungeonChanged(dungeon);
            GetDungeonState().GotoStep(DungeonStep.RoomSelection);
        }

        private void OnDungeonChanged(DungeonConfigAsset dungeon)
        {
            try
            {
                // A dungeon with no rooms makes Rooms[0] throw; the exception is logged and the
                // previous selection is kept.
                GetDungeonState().DungeonStateModel.SelectedRoom = dungeon.Data.Rooms[0].RoomId;
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<DungeonState.DungeonSubState> nextState)
        {
            var ui = GetDungeonUI().DungeonSelection;
            // Closes the same DungeonSelection panel that Enter opened.
            yield return ui.CloseCoroutine();
        }
    }
}
