/*
 * Gives tag-played-by-human events a bare ScriptContext around the event, so scripts run without
 * any board object. Every other step is left to the base executor.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class TagPlayedByHumanExecutor : EventExecutor<TagPlayedByHumanEvent>
    {
        private static readonly TagPlayedByHumanExecutor m_instance = new TagPlayedByHumanExecutor();

        public static TagPlayedByHumanExecutor Instance
        {
            get { return m_instance; }
        }

        protected override ScriptContext CreateScriptContext(TagPlayedByHumanEvent evt)
        {
            return new ScriptContext(evt);
        }
    }
}
