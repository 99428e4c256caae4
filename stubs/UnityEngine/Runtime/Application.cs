// Stand-in for UnityEngine.Application and its enums (Unity engine): folders on this machine (dataPath, streamingAssetsPath,
// persistentDataPath, temporaryCachePath - settable by a launcher, or from UNITY_DATA_PATH / UNITY_PERSISTENT_DATA_PATH),
// platform, language, OpenURL (logged only) and Quit (ends EngineLoop.RunUntilQuit).
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
        WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20, WP8Player = 21, TizenPlayer = 23,
        PSP2 = 24, PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown, Hungarian = 18
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum ApplicationInstallMode { Unknown, Store, DeveloperBuild, Adhoc, Enterprise, Editor }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public static class Application
    {
        internal static bool s_quitRequested;
        static string s_dataPath, s_persistentDataPath, s_temporaryCachePath, s_streamingAssetsPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            var h = logMessageReceived; if (h != null) h(condition, stackTrace, type);
            var t = logMessageReceivedThreaded; if (t != null) t(condition, stackTrace, type);
        }

        [Obsolete("Use logMessageReceived")]
        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }

        static string Folder(string path) { Directory.CreateDirectory(path); return path; }

        public static string dataPath
        {
            // Settable here, unlike Unity, where dataPath and the other folder properties are
            // read-only and set by the player. Reading persistentDataPath or temporaryCachePath
            // here also creates that folder.
            get { return s_dataPath ?? (s_dataPath = Environment.GetEnvironmentVariable("UNITY_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "Data")); }
            set { s_dataPath = value; }
        }

        public static string streamingAssetsPath
        {
            get { return s_streamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); }
            set { s_streamingAssetsPath = value; }
        }

        public static string persistentDataPath
        {
            get { return Folder(s_persistentDataPath ?? Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "Persistent")); }
            set { s_persistentDataPath = value; }
        }

        public static string temporaryCachePath
        {
            get { return Folder(s_temporaryCachePath ?? Path.Combine(Path.GetTempPath(), "unity-stand-in", productName)); }
            set { s_temporaryCachePath = value; }
        }

        /// <summary>
        /// Taken from the host OS and settable, so it starts only as a Windows, macOS or Linux
        /// player. Unity reports the real platform and does not let it be set.
        /// </summary>
        public static RuntimePlatform platform { get; set; } =
            RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
            : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        public static bool isMobilePlatform
        {
            get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.WP8Player; }
        }

        /// <summary>
        /// Always false here, even when platform is set to a console. Unity gives true on console
        /// players.
        /// </summary>
        public static bool isConsolePlatform { get { return false; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get; set; } = true;
        public static bool isWebPlayer { get { return false; } }
        public static bool runInBackground { get; set; } = true;
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "5.6.0f1"; } }
        public static string productName { get; set; } = "Game";
        public static string companyName { get; set; } = "Company";
        public static string identifier { get; set; } = "com.company.game";
        public static string bundleIdentifier { get { return identifier; } }
        public static string cloudProjectId { get { return string.Empty; } }
        public static string absoluteURL { get { return string.Empty; } }
        public static ApplicationInstallMode installMode { get { return ApplicationInstallMode.DeveloperBuild; } }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        static SystemLanguage? s_language;

        public static SystemLanguage systemLanguage
        {
            // Read from CurrentUICulture with only thirteen languages mapped, so a Swedish
            // culture, for example, gives English here where Unity would report Swedish.
            get { return s_language ?? (s_language = FromCulture(CultureInfo.CurrentUICulture)).Value; }
            set { s_language = value; }
        }

        static SystemLanguage FromCulture(CultureInfo c)
        {
            switch (c.TwoLetterISOLanguageName)
            {
                case "ar": return SystemLanguage.Arabic;
                case "zh": return SystemLanguage.Chinese;
                case "fr": return SystemLanguage.French;
                case "de": return SystemLanguage.German;
                case "it": return SystemLanguage.Italian;
                case "pt": return SystemLanguage.Portuguese;
                case "ru": return SystemLanguage.Russian;
                case "es": return SystemLanguage.Spanish;
                case "ja": return SystemLanguage.Japanese;
                case "ko": return SystemLanguage.Korean;
                case "nl": return SystemLanguage.Dutch;
                case "pl": return SystemLanguage.Polish;
                case "tr": return SystemLanguage.Turkish;
                default: return SystemLanguage.English;
            }
        }

        /// <summary>Logged, never opened.</summary>
        public static void OpenURL(string url) { Debug.Log("[Application] OpenURL " + url); }

        /// <summary>Asks EngineLoop.RunUntilQuit to stop after this frame.</summary>
        public static void Quit()
        {
            s_quitRequested = true;
            var q = quitting; if (q != null) q();
        }

        /// <summary>
        /// The exit code is ignored here, whereas in Unity it becomes the process exit code.
        /// </summary>
        public static void Quit(int exitCode) { Quit(); }

        /// <summary>
        /// Ignored here, and GetStackTraceLogType always answers ScriptOnly. Unity keeps the chosen
        /// setting for each log type.
        /// </summary>
        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) { }
        public static StackTraceLogType GetStackTraceLogType(LogType logType) { return StackTraceLogType.ScriptOnly; }

        public static void CancelQuit() { s_quitRequested = false; }
        public static void ExternalCall(string functionName, params object[] args) { }
        public static void ExternalEval(string script) { }
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool HasUserAuthorization(UserAuthorization mode) { return false; }
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return AsyncOperation.Done(); }
        public static int levelCount { get { return 1; } }
        public static int loadedLevel { get { return 0; } }
        public static string loadedLevelName { get { return string.Empty; } }
    }

    public enum UserAuthorization { WebCam = 1, Microphone = 2 }
}
