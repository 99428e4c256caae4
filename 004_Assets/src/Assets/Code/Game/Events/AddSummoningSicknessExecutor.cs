using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    /// <summary>
    /// Sets summoning sickness on a summon as the event plays and clears it again when the event is
    /// rewound.
    /// </summary>
    public class AddSummoningSicknessExecutor : EventExecutor<AddSummoningSicknessEvent>
    {
        private static readonly AddSummoningSicknessExecutor m_instance = new AddSummoningSicknessExecutor();
        public static AddSummoningSicknessExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override ScriptContext CreateScriptContext(AddSummoningSicknessEvent evt)
        {
            // The board lookup may give back any fight object; only summons are changed later.
            FightObject fo = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
            if (null != fo)
            {
                return new ScriptContextIsoObject(evt, fo);
            }
            Debug.LogError("SummonFamiliesModifiedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(AddSummoningSicknessEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                // Other fight objects fail this cast and are left unchanged.
                SummonController ctrl = context.isoObject as SummonController;
                if (null != ctrl)
                {
                    ctrl.HasSummoningSickness = true;
                }
            }
            return base.Execute(evt, parent);
        }

        /// <summary>
        /// Rewinding sets the flag to false, so a summon already sick before this event ends up
        /// without sickness.
        /// </summary>
        protected override IEnumerator Stop(AddSummoningSicknessEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (context != null)
            {
                SummonController ctrl = context.isoObject as SummonController;
                if (null != ctrl)
                {
                    ctrl.HasSummoningSickness = false;
                }
            }
            return base.Stop(evt, parent);
        }
    }
}
