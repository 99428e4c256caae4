// Stand-in for UnityEngine.Time (Unity engine): frame time advanced by EngineLoop (scaled and unscaled), frame count, real time.
namespace UnityEngine
{
    public static class Time
    {
        static float s_time, s_unscaledTime, s_deltaTime, s_unscaledDeltaTime, s_timeScale = 1f;
        static int s_frameCount;

        public static float time { get { return s_time; } }
        public static float timeSinceLevelLoad { get { return s_time; } }
        public static float deltaTime { get { return s_deltaTime; } }
        /// <summary>
        /// Unsmoothed here: returns the last deltaTime, where Unity smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return s_deltaTime; } }
        public static float unscaledTime { get { return s_unscaledTime; } }
        public static float unscaledDeltaTime { get { return s_unscaledDeltaTime; } }
        public static float fixedTime { get { return s_time; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedUnscaledDeltaTime { get { return fixedDeltaTime; } }
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value < 0f ? 0f : value; } }
        public static int frameCount { get { return s_frameCount; } }
        public static int renderedFrameCount { get { return s_frameCount; } }
        public static float realtimeSinceStartup { get { return EngineLoop.RealTime; } }
        public static int captureFramerate { get; set; }

        internal static void Advance(float dt)
        {
            s_unscaledDeltaTime = dt;
            s_unscaledTime += dt;
            // deltaTime is not capped at maximumDeltaTime here, unlike Unity.
            s_deltaTime = dt * s_timeScale;
            s_time += s_deltaTime;
        }

        internal static void EndFrame() { s_frameCount++; }

        internal static void Reset()
        {
            s_time = s_unscaledTime = s_deltaTime = s_unscaledDeltaTime = 0f;
            s_timeScale = 1f;
            s_frameCount = 0;
        }
    }
}
