// Stand-in for UnityEngine.Input, KeyCode, Touch, Screen, Display, Resolution, QualitySettings, SystemInfo, SleepTimeout,
// TouchScreenKeyboard (Unity engine). No input device: keys and buttons read as up unless a launcher/test presses them
// (Input.SetKey / SetMouseButton), the screen is a fixed-size window.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Input keeps held keys in a set and records the frame of each key's latest press and release.
    /// GetKey reads the set, and GetKeyDown or GetKeyUp is true only while Time.frameCount still
    /// equals that recorded frame. Mouse buttons are the keys counted on from Mouse0. Screen holds
    /// one size, 1280 by 720 until SetResolution, and Display and safeArea read that size back.
    /// SystemInfo and the other classes give fixed values.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Delete = 127, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Keypad0 = 256, Keypad1 = 257, Keypad2 = 258, Keypad3 = 259, Keypad4 = 260, Keypad5 = 261, Keypad6 = 262, Keypad7 = 263,
        Keypad8 = 264, Keypad9 = 265, KeypadPeriod = 266, KeypadDivide = 267, KeypadMultiply = 268, KeypadMinus = 269,
        KeypadPlus = 270, KeypadEnter = 271, KeypadEquals = 272, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281, F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286,
        F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293, Alpha0 = 48, Alpha1 = 49, Alpha2 = 50,
        Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57, Exclaim = 33, DoubleQuote = 34,
        Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41, Asterisk = 42, Plus = 43, Comma = 44,
        Minus = 45, Period = 46, Slash = 47, Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63,
        At = 64, LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109,
        N = 110, O = 111, P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122,
        Numlock = 300, CapsLock = 301, ScrollLock = 302, RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306,
        RightAlt = 307, LeftAlt = 308, LeftCommand = 310, LeftApple = 310, LeftWindows = 311, RightCommand = 309, RightApple = 309,
        RightWindows = 312, AltGr = 313, Help = 315, Print = 316, SysReq = 317, Break = 318, Menu = 319,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325, Mouse3 = 326, Mouse4 = 327, Mouse5 = 328, Mouse6 = 329
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }
    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public enum IMECompositionMode { Auto, On, Off }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public TouchType type { get; set; }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        static readonly Dictionary<KeyCode, int> s_downFrame = new Dictionary<KeyCode, int>();
        static readonly Dictionary<KeyCode, int> s_upFrame = new Dictionary<KeyCode, int>();
        static readonly List<Touch> s_touches = new List<Touch>();

        /// <summary>Presses or releases a key (for a launcher or test); GetKeyDown/Up answer true during the next frame.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down == s_held.Contains(key)) return;
            if (down) { s_held.Add(key); s_downFrame[key] = Time.frameCount; }
            else { s_held.Remove(key); s_upFrame[key] = Time.frameCount; }
        }

        /// <summary>A new start (EngineLoop.Reset) holds no key: a press recorded at a frame number is not seen again once frames count from 0.</summary>
        internal static void Reset() { s_held.Clear(); s_downFrame.Clear(); s_upFrame.Clear(); }

        public static void SetMouseButton(int button, bool down) { SetKey(KeyCode.Mouse0 + button, down); }

        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static bool mousePresent { get { return true; } }
        public static bool anyKey { get { return s_held.Count > 0; } }
        public static bool anyKeyDown { get { foreach (var k in s_held) if (GetKeyDown(k)) return true; return false; } }
        public static string inputString { get; set; } = string.Empty;
        public static bool touchSupported { get { return false; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static int touchCount { get { return s_touches.Count; } }
        public static Touch[] touches { get { return s_touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_touches[index]; }
        public static Vector3 acceleration { get { return Vector3.zero; } }
        public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.Unknown; } }
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string compositionString { get { return string.Empty; } }
        public static Vector2 compositionCursorPos { get; set; }

        static bool JustChanged(Dictionary<KeyCode, int> frames, KeyCode key)
        {
            int f;
            return frames.TryGetValue(key, out f) && f == Time.frameCount;
        }

        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return JustChanged(s_downFrame, key); }
        public static bool GetKeyUp(KeyCode key) { return JustChanged(s_upFrame, key); }
        public static bool GetKey(string name) { return GetKey(Parse(name)); }
        public static bool GetKeyDown(string name) { return GetKeyDown(Parse(name)); }
        public static bool GetKeyUp(string name) { return GetKeyUp(Parse(name)); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        /// <summary>
        /// Buttons and axes always read as released or 0 in this stub, whatever the name. Unity
        /// reads them from the Input Manager and throws for a name not set up there.
        /// </summary>
        public static bool GetButton(string buttonName) { return false; }
        public static bool GetButtonDown(string buttonName) { return false; }
        public static bool GetButtonUp(string buttonName) { return false; }
        public static float GetAxis(string axisName) { return 0f; }
        public static float GetAxisRaw(string axisName) { return 0f; }
        public static void ResetInputAxes() { s_held.Clear(); }

        /// <summary>
        /// An unknown key name gives KeyCode.None here, so the string overloads just answer false.
        /// Unity throws an ArgumentException for a key name it does not know.
        /// </summary>
        static KeyCode Parse(string name)
        {
            KeyCode k;
            var n = name.Replace(" ", "");
            if (n.Length == 1 && char.IsLetter(n[0])) n = n.ToUpperInvariant();
            return Enum.TryParse(n, true, out k) ? k : KeyCode.None;
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    public static class Screen
    {
        static int s_width = 1280, s_height = 720;

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
        public static float dpi { get; set; } = 96f;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Landscape;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static bool showCursor { get; set; } = true;
        public static Rect safeArea { get { return new Rect(0f, 0f, s_width, s_height); } }
        public static Resolution currentResolution { get { return new Resolution { width = s_width, height = s_height, refreshRate = 60 }; } }

        public static Resolution[] resolutions
        {
            get
            {
                return new[]
                {
                    new Resolution { width = 1024, height = 768, refreshRate = 60 }, new Resolution { width = 1280, height = 720, refreshRate = 60 },
                    new Resolution { width = 1600, height = 900, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 }
                };
            }
        }

        public static void SetResolution(int width, int height, bool fullscreen) { SetResolution(width, height, fullscreen, 0); }
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            // The new size takes effect at once and preferredRefreshRate is ignored. In Unity the
            // switch happens at the end of the current frame.
            s_width = width; s_height = height; fullScreen = fullscreen;
        }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public class Display
    {
        public static Display[] displays { get; } = { new Display() };
        public static Display main { get { return displays[0]; } }
        public int renderingWidth { get { return Screen.width; } }
        public int renderingHeight { get { return Screen.height; } }
        public int systemWidth { get { return 1920; } }
        public int systemHeight { get { return 1080; } }
        public bool active { get { return true; } }
        public void Activate() { }
        public void SetRenderingResolution(int w, int h) { }
    }

    public sealed class QualitySettings
    {
        static int s_level = 1;
        /// <summary>The project's quality levels (its option texts OPTION_QUALITY_0 and _1).</summary>
        public static string[] names { get; } = { "Low", "High" };
        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { s_level = Mathf.Clamp(index, 0, names.Length - 1); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { SetQualityLevel(index); }
        public static int vSyncCount { get; set; } = 1;
        public static int masterTextureLimit { get; set; }
        public static int antiAliasing { get; set; }
        public static int pixelLightCount { get; set; } = 1;
        public static float shadowDistance { get; set; } = 40f;
        public static ColorSpace activeColorSpace { get { return ColorSpace.Gamma; } }
    }

    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }
    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public enum OperatingSystemFamily { Other, MacOSX, Windows, Linux }

    public sealed class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";
        static string s_deviceId;

        /// <summary>Stable for this machine and user (a SHA-1 in hex, as Unity gives on desktop).</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_deviceId != null) return s_deviceId;
                using (var sha = System.Security.Cryptography.SHA1.Create())
                {
                    var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
                    return s_deviceId = BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }
        }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceModel { get { return "PC"; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        /// <summary>
        /// Always reports Linux whatever the host is, while operatingSystem gives the real host
        /// string. Unity reports the family of the running system.
        /// </summary>
        public static OperatingSystemFamily operatingSystemFamily { get { return OperatingSystemFamily.Linux; } }
        public static int systemMemorySize { get { return 8192; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "None"; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsShaderLevel { get { return 50; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return "CPU"; } }
        public static int processorFrequency { get { return 0; } }
        public static int maxTextureSize { get { return 8192; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsShadows { get { return false; } }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
        public static bool SupportsTextureFormat(TextureFormat format) { return true; }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress, NintendoNetworkAccount, Social, Search }

    public class TouchScreenKeyboard
    {
        public static bool visible { get { return false; } }
        public static bool isSupported { get { return false; } }
        public static bool hideInput { get; set; }
        public string text { get; set; } = string.Empty;
        public bool active { get; set; }
        public bool done { get { return true; } }
        public bool wasCanceled { get { return false; } }
        public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard { text = text }; }
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "") { return new TouchScreenKeyboard { text = text }; }
    }
}
