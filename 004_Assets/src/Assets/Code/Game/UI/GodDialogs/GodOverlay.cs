/*
 * GodOverlay sits on an instantiated reaction overlay. When OnAnimationEnd is called, it raises
 * OnAnimEnd and destroys itself. GodOverlayController reaches callers before the overlay has
 * loaded and covers that gap. A DestroyOverlay that arrives early is remembered, and a missing
 * overlay counts as already finished.
 */
using Pelnerix.Framework.Helpers.Extensions;
using System;
using UnityEngine;

namespace Assets.Code.Game.UI.GodDialogs
{
    public class GodOverlay : MonoBehaviour {
        [SerializeField] private Animator m_animator;
        [SerializeField] private GameObject m_parent;

        public event Action OnAnimEnd;

        public void OnAnimationEnd() {
            OnAnimEnd.SafeInvoke();
            Clean();
        }

        /// <summary>
        /// Destroys m_parent when set, so the whole instantiated prefab goes, and otherwise only
        /// this object.
        /// </summary>
        public void Clean() {
            if (m_parent != null)
                Destroy(m_parent);
            else
                Destroy(gameObject);
        }
    }

    public class GodOverlayController {
        private GodOverlay m_overlay;
        /// <summary>
        /// Set when DestroyOverlay arrives before any overlay, so the overlay is cleaned as soon as
        /// it is handed in.
        /// </summary>
        private bool m_destroy = false;
        private bool m_animationIsFinished = false;

        public bool AnimationFinished { get { return m_animationIsFinished; } }

        /// <summary>
        /// A null overlay marks the animation finished at once, which releases callers that poll or
        /// listen. An overlay cleaned because of m_destroy never raises onAnimEnd.
        /// </summary>
        public void SetGodOverlay(GodOverlay overlay) {
            if (overlay == null) {
                m_animationIsFinished = true;
                onAnimEnd.SafeInvoke();
                return;
            }
            if (m_destroy)
                overlay.Clean();
            else {
                m_overlay = overlay;
                m_overlay.OnAnimEnd += FinishAnim;
            }
        }

        public event Action onAnimEnd;

        /// <summary>
        /// The event is raised before the flag is set, so handlers still read AnimationFinished as
        /// false.
        /// </summary>
        private void FinishAnim() {
            onAnimEnd.SafeInvoke();
            m_animationIsFinished = true;
        }

        /// <summary>
        /// Cleans the overlay now if it exists, and otherwise defers the cleanup to SetGodOverlay.
        /// </summary>
        public void DestroyOverlay() {
            if (m_overlay != null) {
                m_overlay.Clean();
                m_overlay = null;
            }
            else
                m_destroy = true;
        }
    }
}
