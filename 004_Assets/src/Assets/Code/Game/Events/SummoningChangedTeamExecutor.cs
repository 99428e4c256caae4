/*
 * Moves a summon to a new owner's team, updating both the synchronized state and the summon on the
 * board. Both immediate overrides set the synchronized isMine flag from the new owner's side. Both
 * coroutine overrides call SetTeam with the event's new owner, which adjusts the dofus attacker
 * display and switches the summon's team. Execute then yields to the base coroutine, while Stop
 * ends without calling it.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class SummoningChangedTeamExecutor : EventExecutor<SummoningChangedTeamEvent>
    {
        private static readonly SummoningChangedTeamExecutor m_instance = new SummoningChangedTeamExecutor();

        public static SummoningChangedTeamExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(SummoningChangedTeamEvent evt, GameEvent parent)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                synchronizedState.isMine = OmgMain.FightInfo.GetSide(evt.NewOwnerFighter).IsMine();
            }
            else
            {
                Debug.Log("SummoningChangedTeamExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(SummoningChangedTeamEvent evt, GameEvent parent)
        {
            SummonSynchronizedState synchronizedState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);
            if (synchronizedState != null)
            {
                synchronizedState.isMine = OmgMain.FightInfo.GetSide(evt.NewOwnerFighter).IsMine();
            }
            else
            {
                Debug.Log("SummoningChangedTeamExecutor: Could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.StopImmediate(evt, parent);
        }

        /// <summary>
        /// Returns null when the id is not a SummonController. SetTeam looks the summon up itself
        /// and does not use this context.
        /// </summary>
        protected override ScriptContext CreateScriptContext(SummoningChangedTeamEvent evt)
        {
            Option<SummonController> summon = OmgMain.GetFightObject<SummonController>(evt.ConcernedFightObject);
            if (summon.HasValue)
            {
                return new ScriptContextIsoObject(evt, summon.Value);
            }

            Debug.LogWarning("SummoningChangedTeamExecutor: Could not find SummonController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(SummoningChangedTeamEvent evt, GameEvent parent)
        {
            SetTeam(evt.ConcernedFightObject, evt.NewOwnerFighter);
            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(SummoningChangedTeamEvent evt, GameEvent parent)
        {
            SetTeam(evt.ConcernedFightObject, evt.NewOwnerFighter);
            yield break;
        }

        protected void SetTeam(int fightObjectId, int newOwnerId)
        {
            Option<SummonController> summonControllerOpt = OmgMain.GetFightObject<SummonController>(fightObjectId);
            // A missing summon is logged and leaves the board untouched.
            if (summonControllerOpt.IsEmpty)
            {
                Debug.LogError("SummoningChangedTeamExecutor: summon " + fightObjectId + " not found.");
                return;
            }

            Board board = OmgMain.Playground.Board;
            SummonController summon = summonControllerOpt.Value;
            // The x of the local iso position is truncated to an int and used as the summon's
            // column.
            int dofusColumn = (int)summon.LocalIsoPosition.x;

            bool newIsMine = OmgMain.FightInfo.GetSide(newOwnerId).IsMine();
            // summon.IsMine still reflects the old team here, because ChangeTeam runs only at the
            // end, so this gives the column in front of the old side's dofus.
            int indexColumnFront = BoardHelper.GetInFrontOfDofusColumn(summon.IsMine);

            // A summon in front of its old side's dofus has its attacker hidden. Otherwise the
            // attacker is shown only if the summon stands in front of the new side's dofus; a
            // summon in neither column changes no attacker display.
            if (dofusColumn == indexColumnFront)
            {
                board.HideDofusAttacker(summon.Parent);
            }
            else
            {
                indexColumnFront = BoardHelper.GetInFrontOfDofusColumn(newIsMine);
                if (dofusColumn == indexColumnFront)
                {
                    board.ShowDofusAttacker(summon.Parent);
                }
            }

            // Must come after the column checks, which depend on the old IsMine value.
            summon.ChangeTeam(newIsMine);
        }
    }
}
