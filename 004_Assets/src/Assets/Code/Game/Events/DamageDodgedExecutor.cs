/*
 * Builds the script context for a dodged hit from the board's fight objects and leaves execution
 * to the base executor. The target must exist on the board, while a missing attacker is passed on
 * as null.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class DamageDodgedExecutor : EventExecutor<DamageDodgedEvent>
    {
        private static readonly DamageDodgedExecutor m_instance = new DamageDodgedExecutor();
        public static DamageDodgedExecutor Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// A missing target logs an error and returns null. A missing attacker only warns when the
        /// id is not a fighter either; in both attacker cases the context is built with a null
        /// attacker.
        /// </summary>
        protected override ScriptContext CreateScriptContext(DamageDodgedEvent evt)
        {
            Board board = OmgMain.Playground.Board;
            FightObject fightObject = board.GetFightObject(evt.ConcernedFightObject);
            if (null != fightObject)
            {
                FightObject attacker = board.GetFightObject(evt.Attacker);
                if (null == attacker)
                {
                    if (!OmgMain.GetFighter<Fighter>(evt.Attacker).HasValue)
                        Debug.LogWarning("DamageDodgedExecutor: Could not find attacker FightObject " + evt.Attacker + ".");
                }
                return new ScriptContextDamage(evt, fightObject, attacker);
            }
            else
            {
                Debug.LogError("DamageDodgedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
                return null;
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override IEnumerator Execute(DamageDodgedEvent evt, GameEvent parent)
        {
            yield return base.Execute(evt, parent);
        }
    }
}
