// Stand-in for assorted Unity engine APIs: RectTransformUtility (real rect math), Social/ILocalUser (never authenticated),
// AndroidJavaClass/Object (no Java VM: calls answer defaults), Caching (a folder of marks), Hash128, SceneManagement (one scene),
// UnityEngine.Assertions (log failures), UnityEngine.Video.VideoPlayer (inert).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// RectTransformUtility maps screen points to world and local rect points through a camera, or
    /// straight across when the camera is null, and the containment test checks the resulting local
    /// point against the rect. Social forwards to Active when one is set and otherwise answers each
    /// callback with failure or empty results, while the Android classes return defaults. Caching
    /// marks a URL and version as cached with an empty file named by the SHA-1 of the key.
    /// SceneManager serves one scene whose roots are all parentless objects, Assert logs failures
    /// unless raiseExceptions is set, and VideoPlayer ends as soon as it plays.
    /// </summary>
    public sealed class RectTransformUtility
    {
        static Vector3 ToWorld(Vector2 screenPoint, Camera cam, float z)
        {
            if (cam == null) return new Vector3(screenPoint.x, screenPoint.y, z);
            return cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, cam.nearClipPlane));
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            if (rect == null) return false;
            // With no camera this stub takes the screen point directly as world x and y at the
            // rect's own z, ignoring its rotation. Unity casts the ray from ScreenPointToRay onto
            // the rect's plane, which gives a different point for a tilted rect.
            if (cam == null) { worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z); return true; }
            var ray = cam.ScreenPointToRay(screenPoint);
            var plane = new Plane(rect.rotation * Vector3.back, rect.position);
            float d;
            if (!plane.Raycast(ray, out d)) return false;
            worldPoint = ray.GetPoint(d);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local) && rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            return cam != null ? cam.ScreenPointToRay(screenPos) : new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);
        }

        /// <summary>
        /// Both methods return their input unchanged. Unity snaps the point or rect to whole pixels
        /// when the canvas is pixel perfect.
        /// </summary>
        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas) { return point; }
        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas) { return rectTransform.rect; }

        /// <summary>
        /// Only the child's own four corners are measured here. Unity encloses every active
        /// RectTransform under the child as well, so nested elements that stick out are missed by
        /// this stub.
        /// </summary>
        public static Bounds CalculateRelativeRectTransformBounds(Transform root, Transform child)
        {
            var corners = new Vector3[4];
            var rt = child as RectTransform;
            if (rt == null) return new Bounds(Vector3.zero, Vector3.zero);
            rt.GetWorldCorners(corners);
            var b = new Bounds(root.InverseTransformPoint(corners[0]), Vector3.zero);
            for (int i = 1; i < 4; i++) b.Encapsulate(root.InverseTransformPoint(corners[i]));
            return b;
        }

        public static Bounds CalculateRelativeRectTransformBounds(Transform trans) { return CalculateRelativeRectTransformBounds(trans, trans); }
        /// <summary>
        /// Both flips do nothing in this stub. Unity mirrors the pivot, anchors and position on the
        /// given axis, or swaps the axes, optionally for the children too.
        /// </summary>
        public static void FlipLayoutOnAxis(RectTransform rect, int axis, bool keepPositioning, bool recursive) { }
        public static void FlipLayoutAxes(RectTransform rect, bool keepPositioning, bool recursive) { }
    }

    public static class Social
    {
        sealed class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
            public void Authenticate(Action<bool, string> callback) { if (callback != null) callback(false, "No social platform"); }
            public void LoadFriends(Action<bool> callback) { if (callback != null) callback(false); }
            public IUserProfile[] friends { get { return new IUserProfile[0]; } }
            public bool authenticated { get { return false; } }
            public bool underage { get { return false; } }
            public string userName { get { return string.Empty; } }
            public string id { get { return "0"; } }
            public bool isFriend { get { return false; } }
            public UserState state { get { return UserState.Offline; } }
            public Texture2D image { get { return null; } }
        }

        static readonly ILocalUser s_local = new LocalUser();
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser { get { return Active != null ? Active.localUser : s_local; } }
        public static void ShowAchievementsUI() { if (Active != null) Active.ShowAchievementsUI(); }
        public static void ShowLeaderboardUI() { if (Active != null) Active.ShowLeaderboardUI(); }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (Active != null) Active.ReportProgress(achievementID, progress, callback); else if (callback != null) callback(false); }
        public static void ReportScore(long score, string board, Action<bool> callback) { if (Active != null) Active.ReportScore(score, board, callback); else if (callback != null) callback(false); }
        public static void LoadAchievements(Action<IAchievement[]> callback) { if (Active != null) Active.LoadAchievements(callback); else if (callback != null) callback(new IAchievement[0]); }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { ClassName = className; }
        protected AndroidJavaObject() { }
        internal string ClassName { get; set; }
        public void Call(string methodName, params object[] args) { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public void CallStatic(string methodName, params object[] args) { }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return default(ReturnType); }
        public FieldType Get<FieldType>(string fieldName) { return default(FieldType); }
        public void Set<FieldType>(string fieldName, FieldType val) { }
        public FieldType GetStatic<FieldType>(string fieldName) { return default(FieldType); }
        public void SetStatic<FieldType>(string fieldName, FieldType val) { }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { ClassName = className; }
    }

    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = new AndroidJavaClass(javaInterface); }
        public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }
        public virtual AndroidJavaObject Invoke(string methodName, object[] args) { return null; }
    }

    public static class AndroidJNI
    {
        public static IntPtr FindClass(string name) { return IntPtr.Zero; }
        public static int AttachCurrentThread() { return 0; }
        public static int DetachCurrentThread() { return 0; }
    }

    public static class AndroidJNIHelper
    {
        public static bool debug { get; set; }
        public static IntPtr GetMethodID(IntPtr javaClass, string methodName, string signature, bool isStatic) { return IntPtr.Zero; }
    }

    [Serializable]
    public struct Hash128 : IComparable<Hash128>, IEquatable<Hash128>
    {
        uint m_u32_0, m_u32_1, m_u32_2, m_u32_3;

        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_u32_0 = u32_0; m_u32_1 = u32_1; m_u32_2 = u32_2; m_u32_3 = u32_3; }

        public bool isValid { get { return m_u32_0 != 0 || m_u32_1 != 0 || m_u32_2 != 0 || m_u32_3 != 0; } }

        public override string ToString() { return string.Format("{0:x8}{1:x8}{2:x8}{3:x8}", m_u32_0, m_u32_1, m_u32_2, m_u32_3); }

        public static Hash128 Parse(string hashString)
        {
            var s = (hashString ?? string.Empty).PadRight(32, '0');
            Func<int, uint> part = i => { uint v; uint.TryParse(s.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, null, out v); return v; };
            return new Hash128(part(0), part(1), part(2), part(3));
        }

        public int CompareTo(Hash128 rhs) { return string.CompareOrdinal(ToString(), rhs.ToString()); }
        public bool Equals(Hash128 other) { return m_u32_0 == other.m_u32_0 && m_u32_1 == other.m_u32_1 && m_u32_2 == other.m_u32_2 && m_u32_3 == other.m_u32_3; }
        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return (int)(m_u32_0 ^ m_u32_1 ^ m_u32_2 ^ m_u32_3); }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
    }

    /// <summary>The asset-bundle cache: a cached version (by URL) is an empty file in the cache folder, kept between runs.</summary>
    public sealed class Caching
    {
        /// <summary>The cache folder (Application.persistentDataPath/UnityCache).</summary>
        public static string folder { get { return System.IO.Path.Combine(Application.persistentDataPath, "UnityCache"); } }

        static string Entry(string key)
        {
            var hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(key));
            return System.IO.Path.Combine(folder, BitConverter.ToString(hash).Replace("-", string.Empty));
        }

        static void Mark(string key)
        {
            System.IO.Directory.CreateDirectory(folder);
            System.IO.File.WriteAllBytes(Entry(key), new byte[0]);
        }

        public static bool enabled { get; set; } = true;
        public static bool ready { get { return true; } }
        public static int expirationDelay { get; set; } = 12960000;
        public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;
        public static long spaceFree { get { return maximumAvailableDiskSpace - spaceOccupied; } }
        public static long spaceOccupied { get; internal set; }
        public static bool compressionEnabled { get; set; } = true;

        internal static void MarkCached(string url, Hash128 hash) { Mark(url + "#" + hash); }
        internal static void MarkCached(string url, uint version) { Mark(url + "#v" + version); }

        public static bool IsVersionCached(string url, Hash128 hash) { return System.IO.File.Exists(Entry(url + "#" + hash)); }
        public static bool IsVersionCached(string url, int version) { return System.IO.File.Exists(Entry(url + "#v" + version)); }

        /// <summary>Empties the cache folder.</summary>
        public static bool CleanCache()
        {
            if (System.IO.Directory.Exists(folder))
                foreach (var file in System.IO.Directory.GetFiles(folder)) System.IO.File.Delete(file);
            spaceOccupied = 0;
            return true;
        }
        /// <summary>
        /// Only reports whether the version's mark file exists. Unity also refreshes the entry's
        /// last-used time, which delays its expiry.
        /// </summary>
        public static bool MarkAsUsed(string url, Hash128 hash) { return IsVersionCached(url, hash); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public enum UserState { Online, OnlineAndAway, OnlineAndBusy, Offline, Playing }
    public enum UserScope { Global, FriendsOnly }
    public enum TimeScope { Today, Week, AllTime }

    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
        bool isFriend { get; }
        UserState state { get; }
        Texture2D image { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        void Authenticate(Action<bool, string> callback);
        void LoadFriends(Action<bool> callback);
        IUserProfile[] friends { get; }
        bool authenticated { get; }
        bool underage { get; }
    }

    public interface IAchievement
    {
        void ReportProgress(Action<bool> callback);
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
        bool hidden { get; }
        DateTime lastReportedDate { get; }
    }

    public interface IAchievementDescription
    {
        string id { get; set; }
        string title { get; }
        Texture2D image { get; }
        string achievedDescription { get; }
        string unachievedDescription { get; }
        bool hidden { get; }
        int points { get; }
    }

    public interface IScore
    {
        void ReportScore(Action<bool> callback);
        string leaderboardID { get; set; }
        long value { get; set; }
        DateTime date { get; }
        string formattedValue { get; }
        string userID { get; }
        int rank { get; }
    }

    public struct Range
    {
        public int from, count;
        public Range(int fromValue, int valueCount) { from = fromValue; count = valueCount; }
    }

    public interface ILeaderboard
    {
        void SetUserFilter(string[] userIDs);
        void LoadScores(Action<bool> callback);
        bool loading { get; }
        string id { get; set; }
        UserScope userScope { get; set; }
        Range range { get; set; }
        TimeScope timeScope { get; set; }
        IScore localUserScore { get; }
        uint maxRange { get; }
        IScore[] scores { get; }
        string title { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        IAchievement CreateAchievement();
        void ReportScore(long score, string board, Action<bool> callback);
        void LoadScores(string leaderboardID, Action<IScore[]> callback);
        ILeaderboard CreateLeaderboard();
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
        void Authenticate(ILocalUser user, Action<bool> callback);
        void Authenticate(ILocalUser user, Action<bool, string> callback);
        void LoadFriends(ILocalUser user, Action<bool> callback);
        void LoadScores(ILeaderboard board, Action<bool> callback);
        bool GetLoading(ILeaderboard board);
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get { return "Main"; } }
        public string path { get { return "Assets/Main.unity"; } }
        public int buildIndex { get { return 0; } }
        public bool isLoaded { get { return true; } }
        public bool IsValid() { return true; }
        public int rootCount { get { return GetRootGameObjects().Length; } }

        public GameObject[] GetRootGameObjects()
        {
            var list = new List<GameObject>();
            foreach (var go in EngineLoop.AllGameObjects()) if (go.transform.parent == null) list.Add(go);
            return list.ToArray();
        }
    }

    public static class SceneManager
    {
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }
        public static Scene GetActiveScene() { return new Scene(); }
        public static bool SetActiveScene(Scene scene) { return true; }
        public static Scene GetSceneAt(int index) { return new Scene(); }
        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityEngine.Events.UnityAction<Scene> sceneUnloaded;
        public static event UnityEngine.Events.UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>There is one scene: loading it again only reports sceneLoaded.</summary>
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(string.Empty, LoadSceneMode.Single); }
        /// <summary>
        /// sceneLoaded is raised synchronously inside the call, and Single mode destroys nothing.
        /// Unity finishes the load on a later frame and replaces the current scene's objects in
        /// Single mode.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) { var h = sceneLoaded; if (h != null) h(new Scene(), mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { LoadScene(sceneName); return AsyncOperation.Done(); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { LoadScene(sceneName, mode); return AsyncOperation.Done(); }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { var h = sceneUnloaded; if (h != null) h(new Scene()); return AsyncOperation.Done(); }
    }
}

namespace UnityEngine.Assertions
{
    public class AssertionException : Exception
    {
        public AssertionException(string message, string userMessage) : base(userMessage == null ? message : message + "\n" + userMessage) { }
    }

    /// <summary>Failures are logged as Unity does by default (raiseExceptions false).</summary>
    public static class Assert
    {
        public static bool raiseExceptions = false;

        static void Fail(string message, string userMessage)
        {
            if (raiseExceptions) throw new AssertionException(message, userMessage);
            Debug.LogAssertion(userMessage == null ? message : message + "\n" + userMessage);
        }

        /// <summary>
        /// These checks always run in this stub. Unity marks its Assert methods conditional on
        /// UNITY_ASSERTIONS, so the calls vanish from builds without that symbol.
        /// </summary>
        public static void IsTrue(bool condition) { IsTrue(condition, null); }
        public static void IsTrue(bool condition, string message) { if (!condition) Fail("Value was False", message); }
        public static void IsFalse(bool condition) { IsFalse(condition, null); }
        public static void IsFalse(bool condition, string message) { if (condition) Fail("Value was True", message); }
        public static void IsNull<T>(T value) where T : class { IsNull(value, null); }
        public static void IsNull<T>(T value, string message) where T : class { if (!IsNullValue(value)) Fail("Value was not Null", message); }
        public static void IsNotNull<T>(T value) where T : class { IsNotNull(value, null); }
        public static void IsNotNull<T>(T value, string message) where T : class { if (IsNullValue(value)) Fail("Value was Null", message); }
        public static void AreEqual<T>(T expected, T actual) { AreEqual(expected, actual, null); }
        public static void AreEqual<T>(T expected, T actual, string message) { if (!Equals(expected, actual)) Fail("Values are not equal. Expected: " + expected + " Actual: " + actual, message); }
        public static void AreNotEqual<T>(T expected, T actual) { AreNotEqual(expected, actual, null); }
        public static void AreNotEqual<T>(T expected, T actual, string message) { if (Equals(expected, actual)) Fail("Values are equal: " + actual, message); }
        public static void AreApproximatelyEqual(float expected, float actual) { if (!Mathf.Approximately(expected, actual)) Fail("Values are not close. Expected: " + expected + " Actual: " + actual, null); }
        public static void AreApproximatelyEqual(float expected, float actual, string message) { if (!Mathf.Approximately(expected, actual)) Fail("Values are not close. Expected: " + expected + " Actual: " + actual, message); }

        static bool IsNullValue(object value)
        {
            var o = value as Object;
            return o is Object ? o == null : value == null;
        }
    }
}

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip, Url }
    public enum VideoRenderMode { CameraFarPlane, CameraNearPlane, RenderTexture, MaterialOverride, APIOnly }
    public enum VideoAudioOutputMode { None, AudioSource, Direct }

    public sealed class VideoClip : Object
    {
        public double length { get; set; }
        public ulong frameCount { get; set; }
        public double frameRate { get; set; } = 30.0;
        public uint width { get; set; }
        public uint height { get; set; }
        public string originalPath { get; set; }
    }

    /// <summary>Plays nothing: Play marks it playing and reports loopPointReached at once (the video "ends" immediately).</summary>
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);

        public event EventHandler prepareCompleted;
        public event EventHandler loopPointReached;
        public event EventHandler started;
        public event ErrorEventHandler errorReceived;

        public VideoSource source { get; set; }
        public string url { get; set; }
        public VideoClip clip { get; set; }
        public VideoRenderMode renderMode { get; set; }
        public Camera targetCamera { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Texture texture { get { return targetTexture; } }
        public VideoAudioOutputMode audioOutputMode { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isLooping { get; set; }
        public bool waitForFirstFrame { get; set; } = true;
        public bool skipOnDrop { get; set; } = true;
        public bool isPrepared { get; private set; }
        public bool isPlaying { get; private set; }
        public double time { get; set; }
        public long frame { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool canSetTime { get { return true; } }

        public void Prepare() { isPrepared = true; var h = prepareCompleted; if (h != null) h(this); }

        public void Play()
        {
            if (!isPrepared) Prepare();
            isPlaying = true;
            var s = started; if (s != null) s(this);
            var l = loopPointReached; if (l != null) l(this);
            if (!isLooping) isPlaying = false;
        }

        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; isPrepared = false; time = 0; }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }
        public void SetDirectAudioMute(ushort trackIndex, bool mute) { }
        internal void RaiseError(string message) { var h = errorReceived; if (h != null) h(this, message); }
    }
}
