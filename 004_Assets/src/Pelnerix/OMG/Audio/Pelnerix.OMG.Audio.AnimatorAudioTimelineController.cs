/*
 * Drives an audio timeline from layer 0 of an Animator. Whenever the current state changes, it
 * loads the track data named after the state's first clip. Each Run then passes the span of
 * normalized time elapsed since the previous call to the base Run. m_currentStateNameHash detects
 * state changes, and m_previousNormalizedTime marks where the next span starts.
 */
using UnityEngine;
using System.Collections;

namespace Pelnerix.OMG.Audio
{
    public class AnimatorAudioTimelineController : AudioTimelineController
    {
        [SerializeField]
        protected Animator m_animator;

        protected float m_previousNormalizedTime = 0.0f;
        protected int m_currentStateNameHash = 0;
        protected bool m_currentStateLoops = false;

        public Animator animator { get { return m_animator; } set { m_animator = value; } }

        protected override void Restore()
        {
            base.Restore();

            if (null == m_animator || !m_animator.isInitialized)
                return;

            var info = m_animator.GetCurrentAnimatorStateInfo(0);
            int animationName = info.shortNameHash;

            var clipsInfo = m_animator.GetCurrentAnimatorClipInfo(0);
            if (clipsInfo.Length > 0)
            {
                m_currentStateNameHash = animationName;
                // Loading at the current normalized time makes the next span start here instead of
                // at 0.
                LoadTrackData(clipsInfo[0].clip.name, info.normalizedTime);
            }
            else
            {
                m_currentStateNameHash = 0;
                m_previousNormalizedTime = 0.0f;
            }
        }

        protected override void Initialize()
        {
            StartCoroutine(InitializationCoroutine());
        }

        private IEnumerator InitializationCoroutine()
        {
            if (null == m_animator)
                m_animator = GetComponent<Animator>();

            if (null != m_animator)
            {
                while (!m_animator.isInitialized)
                    yield return null;

                var currentStateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
                m_currentStateNameHash = currentStateInfo.shortNameHash;

                // Polls every frame until the state reports at least one clip, since the track is
                // looked up by clip name.
                while (true)
                {
                    var clipInfos = m_animator.GetCurrentAnimatorClipInfo(0);

                    if (clipInfos.Length > 0)
                    {
                        LoadTrackData(clipInfos[0].clip.name, currentStateInfo.normalizedTime);
                        break;
                    }

                    yield return null;
                }
                m_initialized = true;
            }
            else
            {
                // Without an Animator the component disables itself, and m_initialized is never
                // set.
                enabled = false;
            }
        }

        public override void Run()
        {
            var stateInfo = m_animator.GetCurrentAnimatorStateInfo(0);
            var stateNameHash = stateInfo.shortNameHash;

            if (stateNameHash != m_currentStateNameHash)
            {
                var clipsInfo = m_animator.GetCurrentAnimatorClipInfo(0);

                // If no clip is reported yet, the hash stays unchanged, so the state change is
                // retried on the next Run.
                if (clipsInfo.Length > 0)
                {
                    m_currentStateNameHash = stateNameHash;
                    LoadTrackData(clipsInfo[0].clip.name, 0.0f);
                }
            }

            if (null == m_currentTrackData || 0 == m_currentTrackData.Length)
                return;

            var normalizedTime = stateInfo.normalizedTime;

            // This also skips the frame where a new state restarts at a time below the old one; a
            // state re-entered that way plays its track again from the start.
            if (normalizedTime <= m_previousNormalizedTime)
            {
                if (normalizedTime < m_previousNormalizedTime)
                {
                    m_previousNormalizedTime = 0.0f;
                    m_trackDataIndex = 0;
                }
                return;
            }

            if (stateInfo.loop)
            {
                // Wraps both ends to the fraction of one loop: going from 1.9 to 2.1 passes 0.9
                // and 0.1, so the span's end lies below its start.
                Run((m_previousNormalizedTime % 1.0f), normalizedTime % 1.0f);
            }
            else
            {
                // Clamps a finished state at 1: going from 0.8 to 1.3 passes 0.8 and 1.0, and
                // every later call passes 1.0 and 1.0.
                m_previousNormalizedTime = Mathf.Min(m_previousNormalizedTime, 1.0f);
                normalizedTime = Mathf.Min(normalizedTime, 1.0f);
                Run(m_previousNormalizedTime, normalizedTime);
            }

            // For a non-looping state this stores the clamped value; for a looping one it stores
            // the unwrapped value.
            m_previousNormalizedTime = normalizedTime;
        }

        protected void LoadTrackData(string trackName, float normalizedTime)
        {
            // Sets the span start before the base loads the named track.
            m_previousNormalizedTime = normalizedTime;
            base.LoadTrackData(trackName);
        }
    }
}
