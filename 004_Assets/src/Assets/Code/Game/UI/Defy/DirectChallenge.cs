/*
 * Sits between challenge logic and an optional DirectChallengeUI. It relays the UI's challenge and
 * cancel requests as its own events and forwards calls to the UI once one is attached. The active
 * flag is stored, so a UI attached later starts in the current state.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Common;
using UnityEngine;


namespace Assets.Code.Game.UI.Defy
{
    public class DirectChallenge
    {
        public event Action<string> OnChallengeRequested;
        public event Action<string> OnCancelChallengeRequested;

        private bool m_active;
        private DirectChallengeUI m_ui;

        public void AddUI(DirectChallengeUI ui)
        {
            m_ui = ui;
            m_ui.OnChallengeRequested += ChallengeRequested;
            m_ui.OnCancelChallengeRequested += CancelChallengeRequested;
            m_ui.Active(m_active);
        }

        public void CancelChallengeWith(string userName)
        {
            if (m_ui != null)
            {
                m_ui.CancelChallengeWith(userName);
            }
        }

        /// <summary>
        /// Ends at once when no UI is attached; otherwise it waits for the UI's routine and passes
        /// both callbacks through unchanged.
        /// </summary>
        public IEnumerator ChallengeReceived(string userName, Action<string> a, Action<string> r)
        {
            if (m_ui != null)
            {
                yield return m_ui.ChallengeReceived(userName, a, r);
            }
        }

        /// <summary>
        /// The flag is stored even without a UI and is applied later in AddUI.
        /// </summary>
        public void Active(bool allowChallengeUI)
        {
            m_active = allowChallengeUI;
            if (m_ui != null)
            {
                m_ui.Active(m_active);
            }
        }

        public void ChallengeRequested(string name)
        {
            OnChallengeRequested.SafeInvoke(name);
        }

        private void CancelChallengeRequested(string name)
        {
            OnCancelChallengeRequested.SafeInvoke(name);
        }
    }
}
