/*
 * Plays a staggered deal animation for a list of cards, moving each one off screen, re-parenting
 * it under its destination and then dropping it into place. TweenCards starts one Begin → Outside
 * → End coroutine chain per card, spaced by m_delayBetweenEachCard, and only waits on the last
 * card's chain. Each chain fires BeginSound before the outgoing move and EndSound before the
 * incoming move. Only the Y axis is tweened by LeanTween, and the X/Z jump to the destination
 * happens while the card sits at the outside position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Game.UI.Mulligan
{
    public class CardDisplayTween : MonoBehaviour
    { 
        [SerializeField] private float m_delayBetweenEachCard = 0.1f;
        [SerializeField] private float m_beginDuration = 0.2f;
        [SerializeField] private AnimationCurve m_beginCurve = AnimationCurve.Linear(0.0f, 0.0f, 1f, 1f);
        [SerializeField][Space(10)] private Transform m_beginTransform;
        [SerializeField][Space(10)] private Transform m_outsidePosition;
        [SerializeField] private float m_waitingOutsideScreenDuration = 0.2f;
        [SerializeField][Space(10)] private Transform m_endTransform;
        [SerializeField] private float m_endDuration = 0.2f;
        [SerializeField] private AnimationCurve m_endCurve = AnimationCurve.Linear(0.0f, 0.0f, 1f, 1f);
        [HideInInspector] public UnityEvent BeginSound;
        [HideInInspector] public UnityEvent EndSound;
        public float BeginDuration { get { return m_beginDuration; } }
        public float WaitingOutsideScreenDuration { get { return m_waitingOutsideScreenDuration; } }
        public float EndDuration { get { return m_endDuration; } }
        public Transform BeginTransform { get { return m_beginTransform; } set { m_beginTransform = value; } }
        public Transform EndTransform { get { return m_endTransform; } set { m_endTransform = value; } }

        /// <summary>
        /// The returned Coroutine finishes when the last card's chain finishes; endTransforms must
        /// have at least as many entries as cards, since each index i is used in both lists.
        /// </summary>
        public Coroutine StartTweenCards(IList<CardView> cards, IList<Transform> endTransforms)
        {
            return StartCoroutine(this.TweenCards(cards, endTransforms));
        }

        /// <summary>
        /// With the default timings and 3 cards, chains start at 0, 0.1 and 0.2 s, and the last one
        /// ends at 0.2 + 0.2 + 0.2 + 0.2 = 0.8 s. An empty list ends at once.
        /// </summary>
        private IEnumerator TweenCards(IList<CardView> cards, IList<Transform> endTransforms)
        {
            int size = cards.Count;
            for (int i = 0; i < size; i++)
            {
                // Earlier cards are fired and left running so the next one can start after the
                // delay; only the final card is yielded on.
                if (i < (size - 1))
                {
                    Tween(cards[i], endTransforms[i]);
                    yield return new WaitForSeconds(m_delayBetweenEachCard);
                }
                else
                {
                    yield return Tween(cards[i], endTransforms[i]);
                }
            }
        }

        private Coroutine Tween(CardView card, Transform endTransform)
        {
            return StartCoroutine(this.Begin(card, endTransform));
        }

        private IEnumerator Begin(CardView card, Transform endTransform)
        {
            BeginSound.SafeInvoke();

            // Moves only Y toward the outside marker, keeping the card's current X and Z.
            LeanTween.moveY(card.gameObject, m_outsidePosition.position.y, m_beginDuration).setEase(m_beginCurve);
            yield return new WaitForSeconds(m_beginDuration);
            yield return StartCoroutine(this.Outside(card, endTransform));
        }

        private IEnumerator Outside(CardView card, Transform endTransform)
        {
            Vector3 pos = card.transform.position;
            Vector3 endPos = endTransform.position;

            // Passing false keeps the card's local values under the new parent, so the world
            // position is overwritten right after.
            card.transform.SetParent(endTransform, false);
            card.gameObject.layer = endTransform.gameObject.layer;
            // Snaps X/Z to the destination but keeps the off-screen Y, so the later End move is
            // purely vertical.
            card.transform.position = new Vector3(endPos.x, pos.y, endPos.z);
            
            yield return new WaitForSeconds(m_waitingOutsideScreenDuration);
            yield return StartCoroutine(this.End(card, endTransform));
        }

        private IEnumerator End(CardView card, Transform endTransform)
        {
            EndSound.SafeInvoke();

            LeanTween.moveY(card.gameObject, endTransform.position.y, m_endDuration).setEase(m_endCurve);
            yield return new WaitForSeconds(m_endDuration);
        }
    }
}
