/*
 * Links a protecting summon with the object it protects, and undoes the link when the event stops.
 * The link is kept in two places: ExecuteImmediate and StopImmediate set or clear it on the
 * synchronized board state, while the Execute and Stop coroutines mirror it on the view objects
 * and then play the BodyGuardAdded or BodyGuardRemoved script. Each side stores the other's id in
 * an Option: the protector in FightObjectProtected and the protected object in
 * FightObjectProtecting. Each side is updated independently, so a missing side never blocks the
 * other.
 */
using System.Collections;
using UnityEngine;

using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;


using static Assets.Code.Game.Events.GameEventLogicExecutor;
namespace Assets.Code.Game.Events
{
    public class DamageReflectionRegistrationExecutor : EventExecutor<DamageReflectionRegistrationEvent>
    {
        private static readonly DamageReflectionRegistrationExecutor m_instance = new DamageReflectionRegistrationExecutor();

        public static DamageReflectionRegistrationExecutor Instance { get { return m_instance; } }

        protected override void ExecuteImmediate(DamageReflectionRegistrationEvent evt, GameEvent parent)
        {
            var boardSynchronizedState = OmgMain.BoardSynchronizedState;

            // sync the information on the SummonSynchronizedState
            SummonSynchronizedState guardSync = boardSynchronizedState.Get<SummonSynchronizedState>(evt.FightObjectProtecting);
            // A missing protector state only writes a plain log entry, not a warning or error, and
            // the protected side is still processed.
            if (null != guardSync)
            {
                // Option.Some wraps the protected id, and any previous link held by the protector
                // is overwritten.
                guardSync.FightObjectProtected = Option.Some(evt.FightObjectProtected);
            }
            else
            {
                Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtecting);
            }

            // sync the information on the WithProtectable
            var protectedSync = boardSynchronizedState.Get(evt.FightObjectProtected) as WithProtectable;
            // The protected state can be any state implementing WithProtectable, not only a
            // summon. The as-cast leaves it null for other types, which then take the log branch.
            if (null != protectedSync)
            {
                protectedSync.FightObjectProtecting = Option.Some(evt.FightObjectProtecting);
            }
            else
            {
                Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtected);
            }

            // base.ExecuteImmediate runs even if neither side was found.
            base.ExecuteImmediate(evt, parent);
        }

        protected override void StopImmediate(DamageReflectionRegistrationEvent evt, GameEvent parent)
        {
            var boardSynchronizedState = OmgMain.BoardSynchronizedState;

            // sync the information on the SummonSynchronizedState
            SummonSynchronizedState guardSync = boardSynchronizedState.Get<SummonSynchronizedState>(evt.FightObjectProtecting);
            if (null != guardSync)
            {
                // Both sides are reset to Option.None<int>() without checking which id they
                // currently hold.
                guardSync.FightObjectProtected = Option.None<int>();
            }
            else
            {
                Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtecting);
            }

            // sync the information on the WithProtectable
            var protectedSync = boardSynchronizedState.Get(evt.FightObjectProtected) as WithProtectable;
            if (null != protectedSync)
            {
                protectedSync.FightObjectProtecting = Option.None<int>();
            }
            else
            {
                Debug.Log("DamageReflectionRegistrationExecutor: Could not find SummonSynchronizedState #" + evt.FightObjectProtected);
            }

            base.StopImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(DamageReflectionRegistrationEvent evt)
        {
            // The protector is looked up as a SummonController and the protected object as any
            // IsoObject.
            var fightObjectProt = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
            var fightObjectProted = OmgMain.GetFightObject<IsoObject>(evt.FightObjectProtected);
            // allow to create a ScriptContextBodyGuard if at least one fight object exists
            if (fightObjectProt.HasValue || fightObjectProted.HasValue)
            {
                // The protector is passed first and the protected object second. Either may be
                // null, but not both, because of the check above.
                return new ScriptContextBodyGuard(evt, fightObjectProt.HasValue ? (IsoObject)fightObjectProt.Value : null, fightObjectProted.HasValue ? fightObjectProted.Value : null);
            }

            Debug.LogWarning("DamageReflectionRegistrationExecutor: Could not find SummonControllers " + evt.FightObjectProtecting + " and " + evt.FightObjectProtected + ".");
            return null;
        }

        protected override IEnumerator Execute(DamageReflectionRegistrationEvent evt, GameEvent parent)
        {
            // set protected and protecting status
            var optProtecting = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
            // Unlike the synchronized-state pass, missing view objects are skipped silently here.
            if (optProtecting.HasValue)
            {
                optProtecting.Value.FightObjectProtected = Option.Some(evt.FightObjectProtected);
            }

            // The protected view is found through the board and cast to WithProtectable, so an
            // object that does not implement it is skipped.
            var optProtected = OmgMain.Playground.Board.GetFightObject(evt.FightObjectProtected) as WithProtectable;
            if (optProtected != null)
            {
                optProtected.FightObjectProtecting = Option.Some(evt.FightObjectProtecting);
            }

            var script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.BodyGuardAdded);
            if (null != script)
            {
                // The BodyGuardAdded script plays only after both view links are set, and only if
                // both the script and the stored ScriptContextBodyGuard exist.
                var context = ContextStack.Get<ScriptContextBodyGuard>(evt);
                if (null != context)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected override IEnumerator Stop(DamageReflectionRegistrationEvent evt, GameEvent parent)
        {
            // remove protected and protecting status
            var optProtecting = OmgMain.GetFightObject<SummonController>(evt.FightObjectProtecting);
            if (optProtecting.HasValue)
            {
                optProtecting.Value.FightObjectProtected = Option.None<int>();
            }

            // On removal the protected object is found as any board object implementing WithProtectable,
            // not only as a summon.
            var optProtected = OmgMain.Playground.Board.GetFightObject(evt.FightObjectProtected) as WithProtectable;
            if (optProtected != null)
            {
                optProtected.FightObjectProtecting = Option.None<int>();
            }

            // Removal clears both view links before the BodyGuardRemoved script plays.
            var script = OmgMain.FightObjectScriptDictionary.Get(FightObjectCapacityEffect.BodyGuardRemoved);
            if (null != script)
            {
                var context = ContextStack.Get<ScriptContextBodyGuard>(evt);
                if (null != context)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }

            // base.Stop runs whether or not the script was played.
            yield return base.Stop(evt, parent);
        }
    }
}
