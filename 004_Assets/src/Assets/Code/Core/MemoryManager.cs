/*
 * Frees unused assets and runs a garbage collection at most once every three seconds of real time.
 * The last instance to run Awake becomes the one that static Trigger reaches. Each LateUpdate
 * attempts a cleanup unless a match is on, while Trigger ignores InMatch. Both paths are blocked
 * while the Pause count is above zero.
 */
namespace Assets.Code.Core
{
    using System;
    using System.Collections;
    using UnityEngine;

    public class MemoryManager : MonoBehaviour
    {
        /// <summary>
        /// Minimum delay before two memory cleaning in seconds
        /// </summary>
        private const int INTERVAL = 3;
        /// <summary>
        /// Nesting counter: every Pause must be matched by one Resume, or cleanups stay blocked for
        /// good.
        /// </summary>
        private static int s_pausingOperations = 0;
        private float m_lastClean;
        private static MemoryManager s_instance;

        public static bool InMatch
        {
            get; set;
        }

        private void Awake()
        {
            s_instance = this;
        }

        public static void Pause()
        {
            s_pausingOperations++;
        }

        public static void Resume()
        {
            s_pausingOperations--;
        }

        public static void Trigger()
        {
            if (s_instance != null)
            {
                s_instance.Check(false);
            }
        }

        private void Check(bool checkInMatch)
        {
            if (s_pausingOperations > 0 || (checkInMatch && InMatch))
            {
                return;
            }

            float elapsedTime = Time.realtimeSinceStartup - m_lastClean;

            if(elapsedTime < INTERVAL)
            {
                return;
            }

            StartCoroutine(CleanMemory());
        }

        private void LateUpdate()
        {
            Check(true);
        }

        private IEnumerator CleanMemory()
        {
            // Stamped before the unload starts, so the interval is measured from the start of a
            // cleanup. A Check during the unload sees less than three seconds elapsed and starts
            // no second one.
            m_lastClean = Time.realtimeSinceStartup;
            yield return Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }
}
