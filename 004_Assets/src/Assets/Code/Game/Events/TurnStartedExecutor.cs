/*
 * Starts a fighter's turn. It awaits the OnBeforeStart handlers, updates the front UI for the
 * fighter's side and plays the turn feedback. It then clears summoning sickness and awaits the
 * OnAfterStart handlers and the base handling.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;

namespace Assets.Code.Game.Events
{
    public class TurnStartedExecutor : EventExecutor<TurnStartedEvent>
    {
        private static readonly TurnStartedExecutor m_instance = new TurnStartedExecutor();
        public static TurnStartedExecutor Instance { get { return m_instance; } }

        public event Func<TurnStartedEvent, IEnumerator> OnBeforeStart;
        public event Func<TurnStartedEvent, IEnumerator> OnAfterStart;

        protected override IEnumerator Execute(TurnStartedEvent evt, GameEvent parent)
        {
            if (OnBeforeStart != null)
                yield return RunHandlers(OnBeforeStart, evt);

            var fightInfo = OmgMain.FightInfo;
            var frontGameUI = OmgMain.FrontGameUI;
            var fighter = fightInfo.GetFighter(evt.ConcernedFighter);
            var side = fightInfo.GetSide(fighter.Index);

            frontGameUI.SetTurnStart(side);
            // Integer division truncates to whole seconds: 30000 ms starts a 30 s timer and 1500
            // ms a 1 s timer.
            frontGameUI.StartTimer(evt.TurnDurationMs / 1000);

            // Card play is enabled only for the local side; nothing here disables it for the other
            // side.
            if (side.IsMine())
                frontGameUI.SetPlayCardEnable(true);

            // Summoning sickness is cleared only after this feedback coroutine finishes.
            yield return frontGameUI.PlayTurnFeedback(side);
            RemoveSummonSickness(fighter);

            if (OnAfterStart != null)
                yield return RunHandlers(OnAfterStart, evt);

            yield return base.Execute(evt, parent);
        }

        private static void RemoveSummonSickness(Main.Fighter fighter)
        {
            OmgMain.Playground.Board.ClearSummoningSickness(fighter);
        }
    }
}
