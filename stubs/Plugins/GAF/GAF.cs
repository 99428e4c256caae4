// Stand-in for the GAF animation plug-in (Flash animations converted for Unity): clips are MonoBehaviours that keep their
// settings, colour and current sequence, and play frames with the frame loop (a clip with no converted asset data has one
// frame per sequence, so it "completes" at once); nothing is drawn.
using System;
using UnityEngine;

namespace GAFInternal.Core
{
    public enum GAFWrapMode { Once, Loop }

    [Serializable]
    public class GAFSettings
    {
        public bool playAutomatically = true;
        public GAFWrapMode wrapMode = GAFWrapMode.Loop;
        public float targetFPS = 30f;
        public int spriteLayerID;
        public string spriteLayerName = "Default";
        public int spriteLayerValue;
        public float pixelsPerUnit = 100f;
        public float scale = 1f;
        public bool ignoreTimeScale;
        public bool perfectTiming;
    }

    public interface IGAFMovieClip
    {
        void play();
        void pause();
        void stop();
        void gotoAndPlay(uint frameNumber);
        void gotoAndStop(uint frameNumber);
        bool isPlaying();
        float duration();
        void setAnimationWrapMode(GAFWrapMode mode);
        uint getCurrentFrameNumber();
        uint getFramesCount();
    }

    public class GAFBaseClip : MonoBehaviour, IGAFMovieClip
    {
        [SerializeField] GAF.Assets.GAFAnimationAsset m_asset;
        [SerializeField] GAFSettings m_settings = new GAFSettings();
        [SerializeField] int m_timelineID;
        [SerializeField] bool m_usePlaceholder;
        [SerializeField] Color m_color = Color.white;
        string m_symbolName = "rootTimeline";
        uint m_currentFrame = 1;
        uint m_framesCount = 1;
        float m_frameTime;
        bool m_playing;
        bool m_initialized;

        public GAF.Assets.GAFAnimationAsset asset { get { return m_asset; } set { m_asset = value; } }
        public GAFSettings settings { get { return m_settings; } set { m_settings = value; } }
        public int timelineID { get { return m_timelineID; } set { m_timelineID = value; } }
        public bool usePlaceholder { get { return m_usePlaceholder; } set { m_usePlaceholder = value; } }
        public bool isInitialized { get { return m_initialized; } }
        public bool isLoaded { get { return m_initialized; } }

        /// <summary>Frames in the current sequence (1 when the converted data is not shipped).</summary>
        public uint framesCount { get { return m_framesCount; } set { m_framesCount = Math.Max(1u, value); } }

        public virtual void initialize() { m_initialized = true; if (m_settings.playAutomatically) play(); }
        public virtual void initialize(GAF.Assets.GAFAnimationAsset asset, int timelineID) { m_asset = asset; m_timelineID = timelineID; initialize(); }
        public virtual void reload() { m_currentFrame = 1; m_frameTime = 0f; initialize(); }
        public virtual void clear() { m_initialized = false; m_playing = false; }

        protected virtual void Awake() { if (!m_initialized) initialize(); }

        protected virtual void Update()
        {
            if (!m_playing || m_settings.targetFPS <= 0f) return;
            m_frameTime += m_settings.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            float step = 1f / m_settings.targetFPS;
            while (m_frameTime >= step && m_playing)
            {
                m_frameTime -= step;
                if (m_currentFrame < m_framesCount) m_currentFrame++;
                else if (m_settings.wrapMode == GAFWrapMode.Loop) m_currentFrame = 1;
                else m_playing = false;
            }
        }

        public string GetSymbolName() { return m_symbolName; }

        /// <summary>Switches to a sequence and plays it from its first frame.</summary>
        public bool SetSymbolName(string symbolName, GAFWrapMode wrapMode)
        {
            m_symbolName = symbolName;
            m_settings.wrapMode = wrapMode;
            m_currentFrame = 1;
            m_frameTime = 0f;
            m_playing = true;
            return true;
        }

        public IGAFMovieClip MovieClip() { return this; }
        public bool ReachedLastFrame() { return m_currentFrame >= m_framesCount; }
        public bool ReachedLabel(string label) { return ReachedLastFrame(); }
        public Color GetColor() { return m_color; }
        public void SetColor(Color color) { m_color = color; }
        public uint GetCurrentFrame() { return m_currentFrame; }
        public uint GetFramesCount() { return m_framesCount; }
        public float GetDurationInSeconds() { return duration(); }

        public void play() { m_playing = true; }
        public void pause() { m_playing = false; }
        public void stop() { m_playing = false; m_currentFrame = 1; m_frameTime = 0f; }
        public void gotoAndPlay(uint frameNumber) { m_currentFrame = Math.Min(Math.Max(1u, frameNumber), m_framesCount); m_frameTime = 0f; m_playing = true; }
        public void gotoAndStop(uint frameNumber) { m_currentFrame = Math.Min(Math.Max(1u, frameNumber), m_framesCount); m_playing = false; }
        public bool isPlaying() { return m_playing; }
        public float duration() { return m_settings.targetFPS <= 0f ? 0f : m_framesCount / m_settings.targetFPS; }
        public void setAnimationWrapMode(GAFWrapMode mode) { m_settings.wrapMode = mode; }
        public uint getCurrentFrameNumber() { return m_currentFrame; }
        public uint getFramesCount() { return m_framesCount; }
    }
}

namespace GAF.Assets
{
    public class GAFAnimationAsset : ScriptableObject
    {
        [SerializeField] int m_assetVersion;
        public int assetVersion { get { return m_assetVersion; } }
        public bool isLoaded { get { return true; } }
    }
}

namespace GAF.Core
{
    public class GAFMovieClip : GAFInternal.Core.GAFBaseClip { }
    public class GAFBakedMovieClip : GAFInternal.Core.GAFBaseClip { }
}

namespace GAF.Custom
{
    /// <summary>Names the asset bundle and asset a clip's animation comes from (the data itself is not shipped).</summary>
    public class GAFAssetBundleResourceLoader : MonoBehaviour
    {
        public string assetBundleName;
        public string assetName;
        public string defaultTimelineName;
    }
}
