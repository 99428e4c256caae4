using UnityEngine;

namespace Pelnerix.Core.UI.VideoPlayer
{
    /// <summary>
    /// Plays a movie full screen over the game. This client has no video output: the request is
    /// logged and nothing plays, so IsRunning stays false.
    /// </summary>
    public static class VideoPlayer
    {
        public static bool IsRunning { get; private set; }

        public static void PlayFullScreenMovie(string path)
        {
            Debug.LogFormat("[VideoPlayer] No video output, '{0}' is not played.", path);
            IsRunning = false;
        }
    }
}
