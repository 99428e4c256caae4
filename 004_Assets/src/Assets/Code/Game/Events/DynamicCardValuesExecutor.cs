/*
 * Records changed card statistics for one card instance in OmgMain's DynamicCardValuesDictionary
 * during the immediate pass. The script context carries only the event, and no Execute coroutine
 * is defined.
 */
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;

using Assets.Code.Game.Cards;


namespace Assets.Code.Game.Events
{
    public class DynamicCardValuesExecutor : EventExecutor<DynamicCardValuesEvent>
    {
        private static readonly DynamicCardValuesExecutor m_instance = new DynamicCardValuesExecutor();

        public static DynamicCardValuesExecutor Instance { get { return m_instance; } }

        protected override ScriptContext CreateScriptContext(DynamicCardValuesEvent evt)
        {
            return new ScriptContext(evt);
        }

        protected override void ExecuteImmediate(DynamicCardValuesEvent evt, GameEvent parent)
        {
            // Cost in AP, life, attack and movement points are packed, in that order, into a
            // CardCharac.
            var cardCharac = new CardCharac(evt.CostAP, evt.Life, evt.Attack, evt.MovementPoint);
            OmgMain.DynamicCardValuesDictionary.AddModification((CardInstanceId)evt.CardInstanceId, cardCharac);
            base.ExecuteImmediate(evt, parent);
        }
    }
}
