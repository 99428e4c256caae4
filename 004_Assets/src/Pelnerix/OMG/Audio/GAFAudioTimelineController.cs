using System.Collections;
using UnityEngine;
using GAFInternal.Core;


namespace Pelnerix.OMG.Audio
{
    /// <summary>
    /// GAFAudioTimelineController runs an animation movieclip and calls
    /// to the audio events correspondingly to the current 
    /// position of the animation clock.
    /// Audio events for that animation wont't be declared on code neither 
    /// on the GAF animation but on data objects assigned to this timeline container
    /// and loaded in runtime on demand.
    /// </summary>
    /// <remarks>
    /// The callbacks won't be run via MovieClip script to differentiate 
    /// the purpose of those scripts and because that should not prevent
    /// the Designers from editing callbacks or replacing graphic assets.
    /// </remarks>
    public class GAFAudioTimelineController : AudioTimelineController
    {
        [SerializeField]
        protected GAFBaseClip m_movieClip;

        protected uint m_movieClipLastFrame;
        protected int m_currentTimelineId = -1;

        public GAFBaseClip movieClip
        {
            get { return m_movieClip; }
            set { m_movieClip = value; }
        }


        /// <summary>
        /// Unity calls Reset when the component is added or reset in the editor; here it fills the
        /// clip automatically.
        /// </summary>
        private void Reset()
        {
            m_movieClip = GetComponent<GAFBaseClip>();
        }

        protected override void Initialize()
        {
            StartCoroutine(InitializationCoroutine());
        }

        private IEnumerator InitializationCoroutine()
        {
            if (null == m_movieClip)
            {
                m_movieClip = GetComponent<GAFBaseClip>();
            }

            if (null != m_movieClip)
            {
                // Waits across frames until the GAF clip is ready, so m_initialized is still false
                // during the wait.
                while (!m_movieClip.isInitialized || !m_movieClip.isLoaded)
                {
                    yield return null;
                }

                int timelineId = m_movieClip.timelineID;
                LoadTrackData(timelineId);

                m_initialized = true;
            }
            else
            {
                enabled = false;
            }
        }

        public override void Run()
        {
            // Switching timelines reloads the events and rewinds the last-frame marker to 0.
            int timelineID = m_movieClip.timelineID;
            if (timelineID != m_currentTimelineId)
            {
                LoadTrackData(timelineID);
            }

            // If there are no track events, we don't even do a run.
            if (null == m_currentTrackData ||
                m_currentTrackData.Length == 0)
            {
                return;
            }

            // If the current frame has changed we must run the track.
            uint currentFrame = m_movieClip.GetCurrentFrame() - 1;
            // GetCurrentFrame is 1-based, so subtracting 1 gives a 0-based frame. Example: frame 6
            // of 11 becomes 5/10 = 0.5.
            if(currentFrame != m_movieClipLastFrame)
            {
                // A single-frame clip makes frameCount 0, and the division gives NaN or infinity.
                uint frameCount = m_movieClip.GetFramesCount() - 1;

                // Convert the previous and current frames to percentage.
                float previousPosition = (float)m_movieClipLastFrame / (float)frameCount;
                float currentPosition = (float)currentFrame / (float)frameCount;
                
                Run(previousPosition, currentPosition);

                m_movieClipLastFrame = currentFrame;
            }
        }


        protected void LoadTrackData(int timelineId)
        {
            m_movieClipLastFrame = 0;
            m_currentTimelineId = timelineId;
            // Track data is keyed by the symbol name, while timelineId only detects changes.
            string symbolName = m_movieClip.GetSymbolName();
            LoadTrackData(symbolName);
        }
    }
}
