/*
 * Queues actions until StopDelaying is called, then runs the queued ones in insertion order; after
 * that, each new action runs immediately inside Execute. Both methods lock the action list, so an
 * action cannot be added during the flush and then skipped.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Core
{
    public class ActionsDelaying
    {
        public static readonly ActionsDelaying WhenDataLoaded = new ActionsDelaying();
        private readonly IList<Action> m_actions = new List<Action>();
        private bool m_delaying = true;

        public bool IsDelaying
        {
            get { return m_delaying; }
        }

        public void Execute(Action action)
        {
            lock (m_actions)
            {
                if (m_delaying)
                {
                    m_actions.Add(action);
                }
                else
                {
                    action.SafeInvoke();
                }
            }
        }

        public void StopDelaying()
        {
            lock (m_actions)
            {
                // Only the first call flushes; later calls find delaying already off and do
                // nothing.
                if (m_delaying)
                {
                    m_delaying = false;
                    m_actions.ForEach(a => a.SafeInvoke());
                    m_actions.Clear();
                }
            }
        }
    }
}
