/*
 * Ends a fighter's turn. It awaits the OnBeforeEnd handlers, clears summoning sickness on the
 * board for that fighter, awaits the OnAfterEnd handlers, then runs the base handling.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;

namespace Assets.Code.Game.Events
{
    public class TurnEndedExecutor : EventExecutor<TurnEndedEvent>
    {
        private static readonly TurnEndedExecutor m_instance = new TurnEndedExecutor();
        public static TurnEndedExecutor Instance { get { return m_instance; } }

        /// <summary>
        /// Subscribers return coroutines. The before-handlers run while sickness is still set, and
        /// the after-handlers see it already cleared.
        /// </summary>
        public event Func<TurnEndedEvent, IEnumerator> OnBeforeEnd;
        public event Func<TurnEndedEvent, IEnumerator> OnAfterEnd;

        protected override IEnumerator Execute(TurnEndedEvent evt, GameEvent parent)
        {
            if (OnBeforeEnd != null)
                yield return RunHandlers(OnBeforeEnd, evt);

            var fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);

            // Runs synchronously between the two handler groups, with no yield.
            RemoveSummonSickness(fighter);

            if (OnAfterEnd != null)
                yield return RunHandlers(OnAfterEnd, evt);

            yield return base.Execute(evt, parent);
        }

        private static void RemoveSummonSickness(Fighter fighter)
        {
            OmgMain.Playground.Board.ClearSummoningSickness(fighter);
        }
    }
}
