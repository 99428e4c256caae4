/*
 * Exposes a shared executor for EffectStoppedEvent that adds no behavior of its own to
 * EventExecutor.
 */
using UnityEngine;

using Pelnerix.OMG.Games.Data.Events;


namespace Assets.Code.Game.Events
{
    public class EffectStoppedExecutor : EventExecutor<EffectStoppedEvent>
    {
        private static readonly EffectStoppedExecutor m_instance = new EffectStoppedExecutor();

        public static EffectStoppedExecutor Instance { get { return m_instance; } }
    }
}
