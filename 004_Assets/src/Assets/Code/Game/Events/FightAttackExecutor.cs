/*
 * Animates an attack between two fight objects, with the attacker as the context object. Execute
 * plays the attacker's single-fight script unless the attack belongs to a FightStartedEvent with
 * simultaneous attacks. If the defender is a summon or a Dofus, it then plays that defender's hit
 * script, using a context that DamageExecutor builds from the damage event the attack triggered on
 * the defender. Base execution follows in every case.
 */
using System.Collections;
using Pelnerix.OMG.Games.Data;
using Pelnerix.OMG.Games.Data.Events;

namespace Assets.Code.Game.Events
{
    public class FightAttackExecutor : EventExecutor<FightAttackEvent>
    {
        private static readonly FightAttackExecutor m_instance = new FightAttackExecutor();
        public static FightAttackExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(FightAttackEvent evt)
        {
            var attackerObj = OmgMain.Playground.Board.GetFightObject(evt.Attacker);
            if (null != attackerObj)
                return new ScriptContextIsoObject(evt, attackerObj);
            else
                UnityEngine.Debug.LogError("FightAttackExecutor: Could not find FightObject " + evt.Attacker + ".");

            // When the attacker isn't on the board, the error is logged and the base executor's
            // context is returned in place of an attacker context.
            return base.CreateScriptContext(evt);
        }

        protected override IEnumerator Execute(FightAttackEvent evt, GameEvent parent)
        {
            var parentFightStartedEvent = parent as FightStartedEvent;
            var scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                // With no FightStartedEvent parent, or one whose attacks are not simultaneous,
                // each attack plays its own SummonFightSingle animation. Simultaneous attacks skip
                // it here.
                if (parentFightStartedEvent == null || !parentFightStartedEvent.SimultaneousAttacks)
                {
                    var scriptImmediate = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonFightSingle);
                    yield return OmgMain.ScriptManager.ExecuteScript(scriptImmediate, scriptContext);
                }

                var defenderObject = OmgMain.Playground.Board.GetFightObject(evt.Defender);

                // If a monster attacks another monster, the defender reacts
                if (defenderObject is SummonController)
                {
                    var scriptImmediate = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonHit);
                    if (null != scriptImmediate)
                    {
                        var damageEvent = GetChildDamageEvent(evt);
                        if (damageEvent != null)
                        {
                            // The hit script runs in the context DamageExecutor builds for the
                            // damage event, not in the attacker's context. Without a matching
                            // damage event, no hit reaction plays.
                            var damageContext = DamageExecutor.Instance.CreateScriptContext(damageEvent);
                            yield return OmgMain.ScriptManager.ExecuteScript(scriptImmediate, damageContext);
                        }
                    }
                }

                // If a monster attacks a dofus, the dofus reacts
                else if (defenderObject is DofusView)
                {
                    var scriptImmediate = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusHit);
                    if (null != scriptImmediate)
                    {
                        var damageEvent = GetChildDamageEvent(evt);
                        if (damageEvent != null)
                        {
                            var damageContext = DamageExecutor.Instance.CreateScriptContext(damageEvent);
                            yield return OmgMain.ScriptManager.ExecuteScript(scriptImmediate, damageContext);
                        }
                    }
                }
            }
            yield return base.Execute(evt, parent);
        }

        /// <summary>
        /// Returns the first triggered DamageEvent aimed at the defender. It returns null when the
        /// attack triggered no events or none of them hit the defender, and damage to other objects
        /// is ignored.
        /// </summary>
        protected DamageEvent GetChildDamageEvent(FightAttackEvent evt)
        {
            if (evt.HasTriggeredEvents())
            {
                var children = evt.TriggeredEvents;
                for (int i = 0, len = children.Count; i < len; i++)
                {
                    var damageEvent = children[i] as DamageEvent;
                    if (damageEvent != null && damageEvent.ConcernedFightObject == evt.Defender)
                    {
                        return damageEvent;
                    }
                }
            }
            return null;
        }
    }
}
