// Stand-in for Unity's rendering types (Unity engine): Camera, Canvas, CanvasGroup, CanvasRenderer, Renderer family,
// Material/MaterialPropertyBlock/Shader, Texture/Texture2D/RenderTexture, Sprite, Mesh, Light, Gizmos. All inert: they keep
// the values set and draw nothing; Camera converts between screen, viewport and world with plain projection math.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGBFloat = 11, R8 = 16 }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14, ETC_RGB4 = 34 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum SpriteMeshType { FullRect, Tight }
    public enum MeshTopology { Triangles = 0, Quads = 2, Lines = 3, LineStrip = 4, Points = 5 }
    public enum LightType { Spot, Directional, Point, Area }

    public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

    public sealed class Camera : Behaviour
    {
        static readonly List<Camera> s_all = new List<Camera>();

        public Camera() { s_all.Add(this); }

        /// <summary>The first enabled camera tagged MainCamera, else the first camera.</summary>
        public static Camera main
        {
            get
            {
                s_all.RemoveAll(c => c.m_destroyed);
                Camera first = null;
                foreach (var c in s_all)
                {
                    if (!c.isActiveAndEnabled) continue;
                    if (c.tag == "MainCamera") return c;
                    if (first == null) first = c;
                }
                // When no enabled camera is tagged MainCamera, this stub still answers the first
                // enabled camera, where Unity's Camera.main gives null; with no enabled camera at
                // all it gives null.
                return first;
            }
        }

        /// <summary>
        /// Unity's Camera.current is the camera rendering at that moment and null outside
        /// rendering; this stub always answers Camera.main.
        /// </summary>
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { s_all.RemoveAll(c => c.m_destroyed); return s_all.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        /// <summary>
        /// The setter ignores its value, so aspect always follows pixelRect; in Unity, setting
        /// aspect overrides it until ResetAspect. For a full-screen 1920x1080 rect this reads
        /// 1.777…, and a zero-height rect reads 1.
        /// </summary>
        public float aspect { get { var r = pixelRect; return r.height <= 0f ? 1f : r.width / r.height; } set { } }
        public int cullingMask { get; set; } = -1;
        public int eventMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public DepthTextureMode depthTextureMode { get; set; }
        public bool hdr { get; set; }
        public bool allowHDR { get { return hdr; } set { hdr = value; } }
        public bool allowMSAA { get; set; } = true;
        public bool useOcclusionCulling { get; set; } = true;
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public RenderTexture targetTexture { get; set; }
        public int targetDisplay { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect
        {
            get { var r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        public Matrix4x4 worldToCameraMatrix { get { return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * transform.worldToLocalMatrix; } }
        public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

        /// <summary>
        /// In Unity, Render draws the view into the target; here it does nothing.
        /// </summary>
        public void Render() { }
        public void ResetAspect() { }
        public void SetReplacementShader(Shader shader, string replacementTag) { }
        public void ResetReplacementShader() { }

        Vector3 ViewportOffset(Vector3 viewport)
        {
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * viewport.z;
            float halfW = halfH * aspect;
            return new Vector3((viewport.x * 2f - 1f) * halfW, (viewport.y * 2f - 1f) * halfH, viewport.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position) { return transform.TransformPoint(ViewportOffset(position)); }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var local = transform.InverseTransformPoint(position);
            float halfH = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * local.z;
            float halfW = halfH * aspect;
            if (halfH == 0f || halfW == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / halfW * 0.5f + 0.5f, local.y / halfH * 0.5f + 0.5f, local.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position) { var r = pixelRect; return new Vector3((position.x - r.x) / r.width, (position.y - r.y) / r.height, position.z); }
        public Vector3 ViewportToScreenPoint(Vector3 position) { var r = pixelRect; return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }

        public Ray ViewportPointToRay(Vector3 position)
        {
            if (orthographic)
            {
                var origin = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
                return new Ray(origin, transform.forward);
            }
            var far = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
            // Unity starts a perspective ray on the near clip plane; this stub starts it at the
            // camera's position. It aims at the viewport point one unit in front of the camera.
            return new Ray(transform.position, far - transform.position);
        }

        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public bool pixelPerfect { get; set; }
        public bool overridePixelPerfect { get; set; }
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        public int targetDisplay { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public int renderOrder { get { return 0; } }
        public int cachedSortingLayerValue { get { return sortingLayerID; } }
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (var t = transform.parent; t != null; t = t.parent)
                {
                    var c = t.GetComponent<Canvas>();
                    if (c != null) root = c;
                }
                return root;
            }
        }

        public static event WillRenderCanvases willRenderCanvases;
        public delegate void WillRenderCanvases();
        public static void ForceUpdateCanvases() { var h = willRenderCanvases; if (h != null) h(); }
        public static Material GetDefaultCanvasMaterial() { return UI.Graphic.defaultGraphicMaterial; }
    }

    public sealed class CanvasGroup : Behaviour, ICanvasRaycastFilter
    {
        bool m_interactable = true;
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }

        public bool interactable
        {
            get { return m_interactable; }
            set
            {
                if (m_interactable == value) return;
                m_interactable = value;
                foreach (var s in GetComponentsInChildren<UI.Selectable>(true)) Messages.Call(s, "OnCanvasGroupChanged", null);
            }
        }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) { return blocksRaycasts; }
    }

    public sealed class CanvasRenderer : Component
    {
        Color m_color = Color.white;
        public bool cull { get; set; }
        public bool hasMoved { get { return false; } }
        public int materialCount { get; set; }
        public int absoluteDepth { get { return 0; } }
        public void SetColor(Color color) { m_color = color; }
        public Color GetColor() { return m_color; }
        public void SetAlpha(float alpha) { m_color.a = alpha; }
        public float GetAlpha() { return m_color.a; }
        public void SetMesh(Mesh mesh) { }
        public void SetMaterial(Material material, int index) { }
        public void SetMaterial(Material material, Texture texture) { }
        public void SetTexture(Texture texture) { }
        public void Clear() { }
        public void EnableRectClipping(Rect rect) { }
        public void DisableRectClipping() { }
    }

    public class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        MaterialPropertyBlock m_block;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// Unity's isVisible is true only when some camera actually sees the renderer; this stub
        /// only checks enabled and whether the object is active in the hierarchy.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        public int sortingOrder { get; set; }
        public int sortingGroupOrder { get { return sortingOrder; } }
        public bool receiveShadows { get; set; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
        /// <summary>
        /// Unity gives the world-space box around the rendered geometry; here it is always a
        /// zero-size box at the transform's position.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { m_materials = value == null ? new Material[0] : new[] { value }; } }
        public Material[] sharedMaterials { get { return (Material[])m_materials.Clone(); } set { m_materials = value ?? new Material[0]; } }

        /// <summary>As in Unity, reading material gives this renderer its own copy.</summary>
        public Material material
        {
            get
            {
                if (m_materials.Length == 0) m_materials = new[] { new Material(Shader.Find("Standard")) };
                else if (!m_ownMaterial) { m_materials[0] = new Material(m_materials[0]); m_ownMaterial = true; }
                return m_materials[0];
            }
            set { sharedMaterial = value; m_ownMaterial = true; }
        }

        bool m_ownMaterial;

        /// <summary>
        /// Unity's materials gives this renderer its own copies of all its materials; this stub
        /// hands back the shared array's contents, with no copying, so edits reach every renderer
        /// using them.
        /// </summary>
        public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }

        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.CopyFrom(m_block); }
        public void SetPropertyBlock(MaterialPropertyBlock properties) { if (properties == null) m_block = null; else { m_block = new MaterialPropertyBlock(); m_block.CopyFrom(properties); } }
    }

    public class MeshRenderer : Renderer { public Mesh additionalVertexStreams { get; set; } }
    public sealed class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        public Vector2 size { get; set; }
    }

    public sealed class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool autodestruct { get; set; }
        public bool emitting { get; set; } = true;
        public void Clear() { }
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_positions = new Vector3[0];
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public int positionCount { get { return m_positions.Length; } set { Array.Resize(ref m_positions, value); } }
        public int numPositions { get { return positionCount; } set { positionCount = value; } }
        public void SetPosition(int index, Vector3 position) { m_positions[index] = position; }
        public Vector3 GetPosition(int index) { return m_positions[index]; }
        public void SetPositions(Vector3[] positions) { m_positions = (Vector3[])positions.Clone(); }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetVertexCount(int count) { positionCount = count; }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();
        static readonly HashSet<string> s_keywords = new HashSet<string>();

        Shader(string name) { this.name = name; }

        /// <summary>
        /// Unity answers the loaded shader of that name, or null when none exists; this stub never
        /// gives null and makes a new Shader on each call, so two finds of one name are different
        /// objects.
        /// </summary>
        public static Shader Find(string name) { return new Shader(name); }
        public static int PropertyToID(string name)
        {
            lock (s_ids)
            {
                int id;
                if (!s_ids.TryGetValue(name, out id)) { id = s_ids.Count + 1; s_ids[name] = id; }
                return id;
            }
        }
        internal static string IDToName(int id) { lock (s_ids) foreach (var kv in s_ids) if (kv.Value == id) return kv.Key; return "#" + id; }
        public static void EnableKeyword(string keyword) { s_keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_keywords.Contains(keyword); }
        /// <summary>
        /// These global setters drop their values, where Unity stores them for all shaders; nothing
        /// can read a global value back here.
        /// </summary>
        public static void SetGlobalFloat(string name, float value) { }
        public static void SetGlobalColor(string name, Color value) { }
        public static void SetGlobalVector(string name, Vector4 value) { }
        public static void SetGlobalTexture(string name, Texture value) { }
        public bool isSupported { get { return true; } }
        public int maximumLOD { get; set; }
        /// <summary>
        /// A fixed value; Unity reads the queue from the shader's own tags.
        /// </summary>
        public int renderQueue { get { return 2000; } }
    }

    /// <summary>Property values by name (colours, floats, vectors, textures, matrices).</summary>
    internal class PropertyStore
    {
        internal readonly Dictionary<string, object> m_values = new Dictionary<string, object>();
        internal void Set(string name, object v) { m_values[name] = v; }
        internal T Get<T>(string name, T fallback) { object v; return m_values.TryGetValue(name, out v) && v is T ? (T)v : fallback; }
        internal bool Has(string name) { return m_values.ContainsKey(name); }
    }

    public class Material : Object, ICloneState
    {
        readonly PropertyStore m_props = new PropertyStore();
        readonly HashSet<string> m_keywords = new HashSet<string>();

        public Material() : this((Shader)null) { }
        public Material(Shader shader) { this.shader = shader ?? Shader.Find("Standard"); name = this.shader.name; }
        public Material(Material source) { shader = source.shader; name = source.name; source.CopyStateTo(this); }
        public Material(string contents) { shader = Shader.Find(contents); }

        void ICloneState.CopyStateTo(Object copy) { CopyStateTo(copy); }
        void CopyStateTo(Object copy)
        {
            var m = (Material)copy;
            m.shader = shader;
            foreach (var kv in m_props.m_values) m.m_props.Set(kv.Key, kv.Value);
            foreach (var k in m_keywords) m.m_keywords.Add(k);
            m.renderQueue = renderQueue;
        }

        static string N(int id) { return Shader.IDToName(id); }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;
        public int passCount { get { return 1; } }
        public string[] shaderKeywords { get { return new List<string>(m_keywords).ToArray(); } set { m_keywords.Clear(); foreach (var k in value) m_keywords.Add(k); } }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        /// <summary>
        /// Both overloads answer true for any name, where Unity answers true only for properties
        /// the shader declares, so code that checks before setting always takes the setting branch
        /// here.
        /// </summary>
        public bool HasProperty(string name) { return true; }
        public bool HasProperty(int nameID) { return true; }
        public void EnableKeyword(string keyword) { m_keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_keywords.Contains(keyword); }
        public void CopyPropertiesFromMaterial(Material mat) { mat.CopyStateTo(this); }
        public void SetPass(int pass) { }
        /// <summary>
        /// This stub looks up no shader tags: this overload always gives an empty string and the
        /// next gives the default it is passed, where Unity gives the tag's value when the shader
        /// has one.
        /// </summary>
        public string GetTag(string tag, bool searchFallbacks) { return string.Empty; }
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) { return defaultValue; }

        public void SetColor(string name, Color value) { m_props.Set(name, value); }
        public void SetColor(int nameID, Color value) { SetColor(N(nameID), value); }
        public Color GetColor(string name) { return m_props.Get(name, Color.white); }
        public Color GetColor(int nameID) { return GetColor(N(nameID)); }
        public void SetFloat(string name, float value) { m_props.Set(name, value); }
        public void SetFloat(int nameID, float value) { SetFloat(N(nameID), value); }
        public float GetFloat(string name) { return m_props.Get(name, 0f); }
        public float GetFloat(int nameID) { return GetFloat(N(nameID)); }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public int GetInt(int nameID) { return (int)GetFloat(nameID); }
        public void SetVector(string name, Vector4 value) { m_props.Set(name, value); }
        public void SetVector(int nameID, Vector4 value) { SetVector(N(nameID), value); }
        public Vector4 GetVector(string name) { return m_props.Get(name, Vector4.zero); }
        public Vector4 GetVector(int nameID) { return GetVector(N(nameID)); }
        public void SetMatrix(string name, Matrix4x4 value) { m_props.Set(name, value); }
        public void SetMatrix(int nameID, Matrix4x4 value) { SetMatrix(N(nameID), value); }
        public Matrix4x4 GetMatrix(string name) { return m_props.Get(name, Matrix4x4.identity); }
        public void SetTexture(string name, Texture value) { m_props.Set(name, value); }
        public void SetTexture(int nameID, Texture value) { SetTexture(N(nameID), value); }
        public Texture GetTexture(string name) { return m_props.Get<Texture>(name, null); }
        public Texture GetTexture(int nameID) { return GetTexture(N(nameID)); }
        public void SetTextureOffset(string name, Vector2 value) { m_props.Set(name + "_ST.offset", value); }
        public Vector2 GetTextureOffset(string name) { return m_props.Get(name + "_ST.offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 value) { m_props.Set(name + "_ST.scale", value); }
        public Vector2 GetTextureScale(string name) { return m_props.Get(name + "_ST.scale", Vector2.one); }
        public void SetFloatArray(string name, float[] values) { m_props.Set(name, values); }
        public void SetVectorArray(string name, Vector4[] values) { m_props.Set(name, values); }
        public void SetColorArray(string name, Color[] values) { m_props.Set(name, values); }
    }

    public sealed class MaterialPropertyBlock
    {
        readonly PropertyStore m_props = new PropertyStore();

        public bool isEmpty { get { return m_props.m_values.Count == 0; } }
        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_props.m_values.Clear();
            if (other != null) foreach (var kv in other.m_props.m_values) m_props.m_values[kv.Key] = kv.Value;
        }

        static string N(int id) { return Shader.IDToName(id); }
        public void Clear() { m_props.m_values.Clear(); }
        public void SetColor(string name, Color value) { m_props.Set(name, value); }
        public void SetColor(int nameID, Color value) { SetColor(N(nameID), value); }
        public Color GetColor(string name) { return m_props.Get(name, Color.white); }
        public Color GetColor(int nameID) { return GetColor(N(nameID)); }
        public void SetFloat(string name, float value) { m_props.Set(name, value); }
        public void SetFloat(int nameID, float value) { SetFloat(N(nameID), value); }
        public float GetFloat(string name) { return m_props.Get(name, 0f); }
        public float GetFloat(int nameID) { return GetFloat(N(nameID)); }
        public void SetVector(string name, Vector4 value) { m_props.Set(name, value); }
        public void SetVector(int nameID, Vector4 value) { SetVector(N(nameID), value); }
        public Vector4 GetVector(string name) { return m_props.Get(name, Vector4.zero); }
        public Vector4 GetVector(int nameID) { return GetVector(N(nameID)); }
        public void SetTexture(string name, Texture value) { m_props.Set(name, value); }
        public void SetTexture(int nameID, Texture value) { SetTexture(N(nameID), value); }
        public Texture GetTexture(string name) { return m_props.Get<Texture>(name, null); }
        public Texture GetTexture(int nameID) { return GetTexture(N(nameID)); }
        public void SetMatrix(string name, Matrix4x4 value) { m_props.Set(name, value); }
        public void SetMatrix(int nameID, Matrix4x4 value) { SetMatrix(N(nameID), value); }
        public void SetFloatArray(string name, float[] values) { m_props.Set(name, values); }
        public void SetVectorArray(string name, Vector4[] values) { m_props.Set(name, values); }
    }

    public class Texture : Object
    {
        protected int m_width, m_height;
        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
        public Vector2 texelSize { get { return new Vector2(m_width == 0 ? 0f : 1f / m_width, m_height == 0 ? 0f : 1f / m_height); } }
        public static int masterTextureLimit { get; set; }
        /// <summary>
        /// Always IntPtr.Zero here, since no GPU texture exists; Unity answers the native handle.
        /// </summary>
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public sealed class Texture2D : Texture
    {
        static Texture2D s_white, s_black;
        Color[] m_pixels;
        byte[] m_encoded;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
        {
            m_width = width; m_height = height; this.format = format;
            m_pixels = new Color[Math.Max(0, width * height)];
        }
        internal Texture2D() : this(2, 2) { }

        public static Texture2D whiteTexture { get { return s_white ?? (s_white = Filled(Color.white, "UnityWhite")); } }
        public static Texture2D blackTexture { get { return s_black ?? (s_black = Filled(Color.black, "UnityBlack")); } }

        static Texture2D Filled(Color c, string name)
        {
            var t = new Texture2D(4, 4) { name = name };
            for (int i = 0; i < t.m_pixels.Length; i++) t.m_pixels[i] = c;
            return t;
        }

        public TextureFormat format { get; private set; }
        public int mipmapCount { get { return 1; } }
        public bool alphaIsTransparency { get; set; }

        public Color GetPixel(int x, int y)
        {
            if (m_width == 0 || m_height == 0) return Color.clear;
            x = Mathf.Clamp(x, 0, m_width - 1); y = Mathf.Clamp(y, 0, m_height - 1);
            return m_pixels[y * m_width + x];
        }

        /// <summary>
        /// Unity interpolates between the four nearest texels and honours wrapMode; this stub
        /// returns one clamped texel. On a 4x4 texture, u = 0.6 and v = 0.9 read pixel (2, 3), and
        /// u = 1.5 clamps x to 3.
        /// </summary>
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * m_width), (int)(v * m_height)); }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < m_width && y < m_height) m_pixels[y * m_width + x] = color; }
        public Color[] GetPixels() { return (Color[])m_pixels.Clone(); }
        public Color32[] GetPixels32() { var r = new Color32[m_pixels.Length]; for (int i = 0; i < r.Length; i++) r[i] = m_pixels[i]; return r; }
        public void SetPixels(Color[] colors) { if (colors.Length == m_pixels.Length) m_pixels = (Color[])colors.Clone(); }
        public void SetPixels32(Color32[] colors) { if (colors.Length == m_pixels.Length) for (int i = 0; i < colors.Length; i++) m_pixels[i] = colors[i]; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int width, int height) { m_width = width; m_height = height; m_pixels = new Color[width * height]; return true; }
        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap) { this.format = format; return Resize(width, height); }
        /// <summary>
        /// Unity copies pixels from the active render target into the texture; both overloads leave
        /// the pixels untouched here.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Compress(bool highQuality) { }

        /// <summary>Keeps the bytes; reads the size from a PNG or JPEG header.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length < 24) return false;
            m_encoded = (byte[])data.Clone();
            int w, h;
            if (ImageSize.TryRead(data, out w, out h)) { m_width = w; m_height = h; }
            else { m_width = 8; m_height = 8; }
            // Only the header size is taken: the pixels become a fresh array with every channel at
            // zero, where Unity decodes the image into them. Data in neither recognised header
            // gives an 8x8 texture with the call still answering true.
            m_pixels = new Color[m_width * m_height];
            return true;
        }

        public void LoadRawTextureData(byte[] data) { }
        /// <summary>
        /// Always zeros, four bytes per pixel, whatever the pixels hold; Unity returns the
        /// texture's actual data.
        /// </summary>
        public byte[] GetRawTextureData() { return new byte[m_pixels.Length * 4]; }
        /// <summary>
        /// Unity encodes the current pixels; this stub returns a copy of the bytes last given to
        /// LoadImage unchanged, or an empty array when none were given, so SetPixel changes never
        /// reach the result.
        /// </summary>
        public byte[] EncodeToPNG() { return m_encoded != null ? (byte[])m_encoded.Clone() : new byte[0]; }
        /// <summary>
        /// Same bytes as EncodeToPNG, with no JPEG encoding and quality ignored.
        /// </summary>
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        public byte[] EncodeToJPG(int quality) { return EncodeToPNG(); }
    }

    internal static class ImageSize
    {
        internal static bool TryRead(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length > 24 && d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
            {
                w = d[16] << 24 | d[17] << 16 | d[18] << 8 | d[19];
                h = d[20] << 24 | d[21] << 16 | d[22] << 8 | d[23];
                return w > 0 && h > 0;
            }
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte marker = d[i + 1];
                    int len = d[i + 2] << 8 | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        h = d[i + 5] << 8 | d[i + 6];
                        w = d[i + 7] << 8 | d[i + 8];
                        return w > 0 && h > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }

    public sealed class RenderTexture : Texture
    {
        bool m_created;
        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_width = width; m_height = height; this.depth = depth; this.format = format;
        }
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }
        public bool generateMips { get; set; }
        public bool autoGenerateMips { get { return generateMips; } set { generateMips = value; } }
        public int antiAliasing { get; set; } = 1;
        public bool Create() { m_created = true; return true; }
        public void Release() { m_created = false; }
        public bool IsCreated() { return m_created; }
        public void DiscardContents() { }
        public void DiscardContents(bool discardColor, bool discardDepth) { }
        /// <summary>
        /// Unity reuses textures from a pool and ReleaseTemporary returns them to it; this stub
        /// makes a new RenderTexture on every call and ReleaseTemporary does nothing.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format) { return new RenderTexture(width, height, depthBuffer, format); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void Blit(Texture source, Material mat) { }
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer) { }
        public static void DrawTexture(Rect screenRect, Texture texture) { }
        public static RenderTexture activeTexture { get { return RenderTexture.active; } }
    }

    public sealed class Sprite : Object
    {
        Texture2D m_texture;
        Rect m_rect;
        Vector2 m_pivot;
        Vector4 m_border;
        float m_pixelsPerUnit = 100f;

        public Sprite() { m_texture = null; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }

        /// <summary>pivot is normalized (0..1) as in Unity; Sprite.pivot answers it in pixels.</summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            return new Sprite
            {
                m_texture = texture, m_rect = rect, m_pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height),
                m_pixelsPerUnit = pixelsPerUnit, m_border = border, name = texture == null ? "Sprite" : texture.name
            };
        }

        public Texture2D texture { get { return m_texture; } }
        public Texture2D associatedAlphaSplitTexture { get { return null; } }
        public Rect rect { get { return m_rect; } }
        public Rect textureRect { get { return m_rect; } }
        public Vector2 textureRectOffset { get { return Vector2.zero; } }
        public Vector2 pivot { get { return m_pivot; } }
        public Vector4 border { get { return m_border; } }
        public float pixelsPerUnit { get { return m_pixelsPerUnit; } }
        public bool packed { get { return false; } }
        public SpritePackingMode packingMode { get { return SpritePackingMode.Rectangle; } }

        public Bounds bounds
        {
            get
            {
                var size = new Vector3(m_rect.width / m_pixelsPerUnit, m_rect.height / m_pixelsPerUnit, 0f);
                var center = new Vector3((m_rect.width * 0.5f - m_pivot.x) / m_pixelsPerUnit, (m_rect.height * 0.5f - m_pivot.y) / m_pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }

        public Vector2[] vertices
        {
            get
            {
                var b = bounds;
                return new[] { new Vector2(b.min.x, b.min.y), new Vector2(b.min.x, b.max.y), new Vector2(b.max.x, b.max.y), new Vector2(b.max.x, b.min.y) };
            }
        }

        /// <summary>
        /// Always two triangles over the rect's corners, whatever meshType was given; Unity's Tight
        /// sprites follow the image's outline.
        /// </summary>
        public ushort[] triangles { get { return new ushort[] { 0, 1, 2, 2, 3, 0 }; } }

        public Vector2[] uv
        {
            get
            {
                float tw = m_texture == null || m_texture.width == 0 ? 1f : m_texture.width, th = m_texture == null || m_texture.height == 0 ? 1f : m_texture.height;
                float x0 = m_rect.xMin / tw, x1 = m_rect.xMax / tw, y0 = m_rect.yMin / th, y1 = m_rect.yMax / th;
                return new[] { new Vector2(x0, y0), new Vector2(x0, y1), new Vector2(x1, y1), new Vector2(x1, y0) };
            }
        }

        /// <summary>
        /// The geometry passed is ignored, so vertices and triangles keep giving the quad; in
        /// Unity, this replaces the sprite's mesh.
        /// </summary>
        public void OverrideGeometry(Vector2[] vertices, ushort[] triangles) { }
    }

    public enum SpritePackingMode { Tight, Rectangle }

    public sealed class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];
        Vector3[] m_normals = new Vector3[0];
        Vector4[] m_tangents = new Vector4[0];
        Vector2[] m_uv = new Vector2[0], m_uv2 = new Vector2[0];
        Color[] m_colors = new Color[0];
        int[] m_triangles = new int[0];

        public Vector3[] vertices { get { return (Vector3[])m_vertices.Clone(); } set { m_vertices = value ?? new Vector3[0]; } }
        public Vector3[] normals { get { return (Vector3[])m_normals.Clone(); } set { m_normals = value ?? new Vector3[0]; } }
        public Vector4[] tangents { get { return (Vector4[])m_tangents.Clone(); } set { m_tangents = value ?? new Vector4[0]; } }
        public Vector2[] uv { get { return (Vector2[])m_uv.Clone(); } set { m_uv = value ?? new Vector2[0]; } }
        public Vector2[] uv2 { get { return (Vector2[])m_uv2.Clone(); } set { m_uv2 = value ?? new Vector2[0]; } }
        public Color[] colors { get { return (Color[])m_colors.Clone(); } set { m_colors = value ?? new Color[0]; } }
        public Color32[] colors32
        {
            get { var r = new Color32[m_colors.Length]; for (int i = 0; i < r.Length; i++) r[i] = m_colors[i]; return r; }
            set { m_colors = new Color[value == null ? 0 : value.Length]; for (int i = 0; i < m_colors.Length; i++) m_colors[i] = value[i]; }
        }
        public int[] triangles { get { return (int[])m_triangles.Clone(); } set { m_triangles = value ?? new int[0]; } }
        public int vertexCount { get { return m_vertices.Length; } }
        public int subMeshCount { get; set; } = 1;
        public Bounds bounds { get; set; }
        public bool isReadable { get { return true; } }

        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_vertices = new Vector3[0]; m_normals = new Vector3[0]; m_tangents = new Vector4[0];
            m_uv = new Vector2[0]; m_uv2 = new Vector2[0]; m_colors = new Color[0]; m_triangles = new int[0];
        }
        public void MarkDynamic() { }
        public void UploadMeshData(bool markNoLogerReadable) { }
        /// <summary>
        /// Neither recalculation runs here, so normals and tangents stay as last set; Unity
        /// computes them from the triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateTangents() { }
        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { bounds = new Bounds(); return; }
            Vector3 min = m_vertices[0], max = m_vertices[0];
            foreach (var v in m_vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            var b = new Bounds(); b.SetMinMax(min, max); bounds = b;
        }
        public void SetVertices(List<Vector3> inVertices) { m_vertices = inVertices.ToArray(); }
        public void GetVertices(List<Vector3> vertices) { vertices.Clear(); vertices.AddRange(m_vertices); }
        public void SetNormals(List<Vector3> inNormals) { m_normals = inNormals.ToArray(); }
        public void SetTangents(List<Vector4> inTangents) { m_tangents = inTangents.ToArray(); }
        public void SetColors(List<Color> inColors) { m_colors = inColors.ToArray(); }
        public void SetColors(List<Color32> inColors) { colors32 = inColors.ToArray(); }
        /// <summary>
        /// Only channels 0 and 1 keep values; any other channel is dropped here. Unity has further
        /// UV channels.
        /// </summary>
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) m_uv = uvs.ToArray(); else if (channel == 1) m_uv2 = uvs.ToArray(); }
        /// <summary>
        /// Three- and four-component UVs are dropped here, where Unity stores them.
        /// </summary>
        public void SetUVs(int channel, List<Vector3> uvs) { }
        public void SetUVs(int channel, List<Vector4> uvs) { }
        /// <summary>
        /// Any channel but 0 reads the second set of UVs here.
        /// </summary>
        public void GetUVs(int channel, List<Vector2> uvs) { uvs.Clear(); uvs.AddRange(channel == 0 ? m_uv : m_uv2); }
        /// <summary>
        /// The submesh index is ignored: each call replaces the one index array, and GetTriangles
        /// answers it for every submesh, where Unity keeps separate triangles per submesh.
        /// </summary>
        public void SetTriangles(int[] triangles, int submesh) { m_triangles = triangles ?? new int[0]; }
        public void SetTriangles(int[] triangles, int submesh, bool calculateBounds) { SetTriangles(triangles, submesh); if (calculateBounds) RecalculateBounds(); }
        public void SetTriangles(List<int> triangles, int submesh) { m_triangles = triangles.ToArray(); }
        public void SetTriangles(List<int> triangles, int submesh, bool calculateBounds) { SetTriangles(triangles, submesh); if (calculateBounds) RecalculateBounds(); }
        public int[] GetTriangles(int submesh) { return triangles; }
        public void GetTriangles(List<int> triangles, int submesh) { triangles.Clear(); triangles.AddRange(m_triangles); }
        /// <summary>
        /// Topology and submesh are ignored: the indices become the triangle array, and
        /// calculateBounds in the next overload is ignored too.
        /// </summary>
        public void SetIndices(int[] indices, MeshTopology topology, int submesh) { m_triangles = indices ?? new int[0]; }
        public void SetIndices(int[] indices, MeshTopology topology, int submesh, bool calculateBounds) { SetIndices(indices, topology, submesh); }
        public int[] GetIndices(int submesh) { return triangles; }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }

    public struct LayerMask
    {
        int m_Mask;
        public int value { get { return m_Mask; } set { m_Mask = value; } }
        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        /// <summary>
        /// Only Unity's built-in layer names are known. The empty entry stands for layer 3, so it
        /// is never matched, because an empty name gives -1. Layers a project defines in its
        /// settings give -1 from NameToLayer here, and an empty name from LayerToName, unlike
        /// Unity.
        /// </summary>
        static readonly string[] s_names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static int NameToLayer(string layerName)
        {
            int i = Array.IndexOf(s_names, layerName);
            return string.IsNullOrEmpty(layerName) ? -1 : i;
        }

        public static string LayerToName(int layer) { return layer >= 0 && layer < s_names.Length ? s_names[layer] : string.Empty; }

        public static int GetMask(params string[] layerNames)
        {
            int m = 0;
            foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
            return m;
        }
    }

    public struct SortingLayer
    {
        static readonly List<string> s_names = new List<string> { "Default" };

        public int id { get; private set; }
        public string name { get { return IDToName(id); } }
        public int value { get { return id; } }

        public static SortingLayer[] layers
        {
            get { var r = new SortingLayer[s_names.Count]; for (int i = 0; i < r.Length; i++) r[i] = new SortingLayer { id = i }; return r; }
        }

        /// <summary>
        /// Indices in s_names serve as ids and as layer values here. In Unity, a sorting layer's id
        /// is a separate unique number, and its value is its order, so the two differ.
        /// </summary>
        public static string IDToName(int id) { return id >= 0 && id < s_names.Count ? s_names[id] : string.Empty; }

        /// <summary>Unknown names are added (the project defines its sorting layers in settings this stand-in has not).</summary>
        public static int NameToID(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            int i = s_names.IndexOf(name);
            if (i < 0) { s_names.Add(name); i = s_names.Count - 1; }
            return i;
        }

        public static int GetLayerValueFromID(int id) { return id; }
        public static int GetLayerValueFromName(string name) { return NameToID(name); }
        public static bool IsValid(int id) { return id >= 0 && id < s_names.Count; }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
    public enum BlendMode { Zero, One, DstColor, SrcColor, OneMinusDstColor, SrcAlpha, OneMinusSrcColor, DstAlpha, OneMinusDstAlpha, SrcAlphaSaturate, OneMinusSrcAlpha }
    public enum CompareFunction { Disabled, Never, Less, Equal, LessEqual, Greater, NotEqual, GreaterEqual, Always }
    public enum StencilOp { Keep, Zero, Replace, IncrementSaturate, DecrementSaturate, Invert, IncrementWrap, DecrementWrap }
    public enum ColorWriteMask { Alpha = 1, Blue = 2, Green = 4, Red = 8, All = 15 }
    public enum CullMode { Off, Front, Back }
    public enum RenderQueue { Background = 1000, Geometry = 2000, AlphaTest = 2450, GeometryLast = 2500, Transparent = 3000, Overlay = 4000 }
    public sealed class SortingGroup : Behaviour
    {
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        public int sortingOrder { get; set; }
    }
}
