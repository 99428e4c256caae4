using System;
using System.Collections;
using System.Collections.Generic;

namespace Assets.Code.Game.UI.Defy
{
    /// <summary>
    /// Panel of the direct challenges between friends. It raises the player's own requests and
    /// cancellations, and holds each challenge received until the player accepts or refuses it
    /// (or the sender cancels it).
    /// </summary>
    public class DirectChallengeUI : MonoBehaviourUI
    {
        public event Action<string> OnChallengeRequested;
        public event Action<string> OnCancelChallengeRequested;

        /// <summary>Received challenges still waiting for an answer, by sender: true to accept.</summary>
        private readonly Dictionary<string, bool?> m_received = new Dictionary<string, bool?>();

        public void Active(bool active)
        {
            gameObject.SetActive(active);
        }

        public void RequestChallenge(string userName)
        {
            var handler = OnChallengeRequested;
            if (handler != null)
                handler(userName);
        }

        public void CancelChallenge(string userName)
        {
            var handler = OnCancelChallengeRequested;
            if (handler != null)
                handler(userName);
        }

        /// <summary>
        /// The sender gave up: the challenge is dropped unanswered.
        /// </summary>
        public void CancelChallengeWith(string userName)
        {
            m_received.Remove(userName);
        }

        public void Answer(string userName, bool accept)
        {
            if (m_received.ContainsKey(userName))
                m_received[userName] = accept;
        }

        /// <summary>
        /// Waits for the player's answer, then calls accept or refuse with the sender's name.
        /// </summary>
        public IEnumerator ChallengeReceived(string userName, Action<string> accept, Action<string> refuse)
        {
            m_received[userName] = null;
            bool? answer;
            while (m_received.TryGetValue(userName, out answer) && answer == null)
                yield return null;
            if (answer == null)
                yield break;

            m_received.Remove(userName);
            var action = answer.Value ? accept : refuse;
            if (action != null)
                action(userName);
        }
    }
}
