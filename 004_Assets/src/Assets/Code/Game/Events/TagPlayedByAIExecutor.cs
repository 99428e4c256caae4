/*
 * Gives tag-played-by-AI events a plain script context that holds only the event, with no board
 * object attached. All other handling comes from the base executor.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class TagPlayedByAIExecutor : EventExecutor<TagPlayedByAIEvent>
    {
        private static readonly TagPlayedByAIExecutor m_instance = new TagPlayedByAIExecutor();

        public static TagPlayedByAIExecutor Instance
        {
            get { return m_instance; }
        }

        protected override ScriptContext CreateScriptContext(TagPlayedByAIEvent evt)
        {
            return new ScriptContext(evt);
        }
    }
}
