/*
 * Plays the damage-reflected effect script between two fight objects. A context is built as long
 * as at least one of the source and destination objects still exists, and the missing one is
 * passed as null. Execute runs the script only when both the script and that context are found,
 * and base.Execute runs either way.
 */
using System.Collections;
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DamageReflectedExecutor : EventExecutor<DamageReflectedEvent>
    {
        private static readonly DamageReflectedExecutor m_instance = new DamageReflectedExecutor();

        public static DamageReflectedExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(DamageReflectedEvent evt)
        {
            var fightObjectFrom = OmgMain.GetFightObject<FightObject>(evt.FightObjectFrom);
            var fightObjectTo = OmgMain.GetFightObject<FightObject>(evt.FightObjectTo);
            // allow to create a ScriptContextBodyGuard if at least one fight object exists
            if (fightObjectFrom.HasValue || fightObjectTo.HasValue)
            {
                // The destination goes in the first slot and the source in the second, the reverse
                // of the lookup order above.
                return new ScriptContextBodyGuard(evt, fightObjectTo.HasValue ? (IsoObject)fightObjectTo.Value : null, fightObjectFrom.HasValue ? (IsoObject)fightObjectFrom.Value : null);
            }

            // Reached only when neither object is found.
            Debug.LogWarning("DamageReflectedExecutor: Could not find FightObjects" + evt.FightObjectFrom + " and " + evt.FightObjectTo + ".");
            return null;
        }

        protected override IEnumerator Execute(DamageReflectedEvent evt, GameEvent parent)
        {
            var script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventEffect.DamageReflected);
            if (null != script)
            {
                var context = ContextStack.Get<ScriptContextBodyGuard>(evt);
                if (null != context)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            yield return base.Execute(evt, parent);
        }
    }
}
