// Stand-in for UnityEngine.UI's graphics (Unity UI): Graphic, MaskableGraphic, Image, RawImage, Text, VertexHelper,
// BaseMeshEffect/Shadow/Outline, plus UIVertex, Font, TextGenerator/TextGenerationSettings. They keep every value set
// (text, colour, sprite...) and draw nothing; mesh building only fills lists when called.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    [Serializable]
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Color32 color;
        public Vector2 uv0, uv1, uv2, uv3;
        public Vector4 tangent;

        public static UIVertex simpleVert = new UIVertex
        {
            position = Vector3.zero, normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = Color.white,
            uv0 = Vector2.zero, uv1 = Vector2.zero
        };
    }

    public struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance { get; set; }
        public int glyphWidth { get; set; }
        public int glyphHeight { get; set; }
        public int minX { get; set; }
        public int maxX { get; set; }
        public int minY { get; set; }
        public int maxY { get; set; }
    }

    public struct UICharInfo { public Vector2 cursorPos; public float charWidth; }
    public struct UILineInfo { public int startCharIdx; public int height; public float topY; public float leading; }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public static event Action<Font> textureRebuilt;
        public Material material { get; set; }
        public string[] fontNames { get; set; } = new string[0];
        /// <summary>
        /// Always true here, where Unity reports whether the font is dynamic.
        /// </summary>
        public bool dynamic { get { return true; } }
        public int ascent { get { return fontSize; } }
        public int fontSize { get; set; } = 16;
        /// <summary>
        /// Made-up metrics: ascent equals the font size and line height adds a quarter, so size 16
        /// gives 20.
        /// </summary>
        public int lineHeight { get { return fontSize + fontSize / 4; } }
        public CharacterInfo[] characterInfo { get; set; } = new CharacterInfo[0];
        /// <summary>
        /// Every character counts as present, and the RequestCharactersInTexture overloads do
        /// nothing, so no glyph texture is ever built.
        /// </summary>
        public bool HasCharacter(char c) { return true; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, fontSize, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        /// <summary>
        /// Always succeeds with synthetic metrics: half the size wide and the size high, so size 20
        /// gives advance 10. Unity returns false for characters not yet requested into the font
        /// texture.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int s = size <= 0 ? fontSize : size;
            info = new CharacterInfo { index = ch, size = s, style = style, advance = s / 2, glyphWidth = s / 2, glyphHeight = s, maxX = s / 2, maxY = s };
            return true;
        }
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname) { fontSize = size }; }
        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size) { return new Font(fontnames.Length > 0 ? fontnames[0] : "Font") { fontSize = size }; }
        /// <summary>
        /// Empty here, where Unity returns the fonts installed on the system.
        /// </summary>
        public static string[] GetOSInstalledFontNames() { return new string[0]; }
        internal static void RaiseRebuilt(Font f) { var h = textureRebuilt; if (h != null) h(f); }
    }

    public struct TextGenerationSettings
    {
        public Font font;
        public Color color;
        public int fontSize;
        public float lineSpacing;
        public bool richText;
        public float scaleFactor;
        public FontStyle fontStyle;
        public TextAnchor textAnchor;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize;
        public int resizeTextMaxSize;
        public bool updateBounds;
        public VerticalWrapMode verticalOverflow;
        public HorizontalWrapMode horizontalOverflow;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool generateOutOfBounds;
    }

    /// <summary>Lays text out as fixed-width glyphs (half the font size wide, one line per '\n').</summary>
    public sealed class TextGenerator : IDisposable
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<UICharInfo> m_Chars = new List<UICharInfo>();
        readonly List<UILineInfo> m_Lines = new List<UILineInfo>();

        public TextGenerator() { }
        public TextGenerator(int initialCapacity) { }

        public IList<UIVertex> verts { get { return m_Verts; } }
        public IList<UICharInfo> characters { get { return m_Chars; } }
        public IList<UILineInfo> lines { get { return m_Lines; } }
        public int vertexCount { get { return m_Verts.Count; } }
        public int characterCount { get { return m_Chars.Count; } }
        public int characterCountVisible { get { return m_Chars.Count; } }
        public int lineCount { get { return m_Lines.Count; } }
        public int fontSizeUsedForBestFit { get; private set; }
        public Rect rectExtents { get; private set; }

        static int Size(TextGenerationSettings s) { return s.fontSize > 0 ? s.fontSize : 14; }

        /// <summary>
        /// With rich text on, every span from '&lt;' to '&gt;' is dropped, even text that is not a
        /// tag. Unity strips only tags it recognises.
        /// </summary>
        static string Plain(string str, bool rich)
        {
            if (!rich || str == null || str.IndexOf('<') < 0) return str ?? string.Empty;
            var sb = new System.Text.StringBuilder();
            bool inTag = false;
            foreach (var c in str) { if (c == '<') inTag = true; else if (c == '>') inTag = false; else if (!inTag) sb.Append(c); }
            return sb.ToString();
        }

        /// <summary>
        /// Width is the longest line's character count times half the size, not measured from
        /// glyphs as in Unity: "ab\ncde" at size 20 gives 3 × 10 = 30.
        /// </summary>
        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            int longest = 0;
            foreach (var line in Plain(str, settings.richText).Split('\n')) longest = Math.Max(longest, line.Length);
            return longest * Size(settings) * 0.5f;
        }

        /// <summary>
        /// Line count times size times lineSpacing (1 when zero or less), where Unity takes line
        /// height from the font: "a\nb" at size 14 with spacing 1 gives 28.
        /// </summary>
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            int lines = Plain(str, settings.richText).Split('\n').Length;
            return lines * Size(settings) * (settings.lineSpacing <= 0f ? 1f : settings.lineSpacing);
        }

        /// <summary>
        /// The context object is ignored and nothing is logged, whereas Unity reports generation
        /// problems against that object.
        /// </summary>
        public bool PopulateWithErrors(string str, TextGenerationSettings settings, GameObject context) { return Populate(str, settings); }

        /// <summary>
        /// Ignores extents, wrap modes, alignment, pivot and best fit, all of which Unity applies,
        /// and reports the plain size as the best-fit size. Each non-newline character adds one
        /// four-vertex quad: "ab" at size 10 gives 8 vertices, 2 characters, 1 line and rectExtents
        /// from (0, −10), 10 by 10.
        /// </summary>
        public bool Populate(string str, TextGenerationSettings settings)
        {
            m_Verts.Clear(); m_Chars.Clear(); m_Lines.Clear();
            float size = Size(settings), w = size * 0.5f;
            fontSizeUsedForBestFit = (int)size;
            var text = Plain(str, settings.richText);
            float x = 0f, y = 0f;
            m_Lines.Add(new UILineInfo { startCharIdx = 0, height = (int)size, topY = 0f });
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                m_Chars.Add(new UICharInfo { cursorPos = new Vector2(x, y), charWidth = c == '\n' ? 0f : w });
                if (c == '\n') { x = 0f; y -= size; m_Lines.Add(new UILineInfo { startCharIdx = i + 1, height = (int)size, topY = y }); continue; }
                var col = (Color32)settings.color;
                var v = UIVertex.simpleVert; v.color = col;
                v.position = new Vector3(x, y, 0f); m_Verts.Add(v);
                v.position = new Vector3(x + w, y, 0f); m_Verts.Add(v);
                v.position = new Vector3(x + w, y - size, 0f); m_Verts.Add(v);
                v.position = new Vector3(x, y - size, 0f); m_Verts.Add(v);
                x += w;
            }
            rectExtents = new Rect(0f, y - size, GetPreferredWidth(str, settings), -y + size);
            return true;
        }

        public void Invalidate() { m_Verts.Clear(); m_Chars.Clear(); m_Lines.Clear(); }
        public void GetCharacters(List<UICharInfo> characters) { characters.Clear(); characters.AddRange(m_Chars); }
        public void GetLines(List<UILineInfo> lines) { lines.Clear(); lines.AddRange(m_Lines); }
        public void GetVertices(List<UIVertex> vertices) { vertices.Clear(); vertices.AddRange(m_Verts); }
        public UIVertex[] GetVerticesArray() { return m_Verts.ToArray(); }
        public UICharInfo[] GetCharactersArray() { return m_Chars.ToArray(); }
        public UILineInfo[] GetLinesArray() { return m_Lines.ToArray(); }
        public void Dispose() { }
    }
}

namespace UnityEngine.UI
{
    public enum CanvasUpdate { Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5 }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        Transform transform { get; }
        void LayoutComplete();
        void GraphicUpdateComplete();
        bool IsDestroyed();
    }

    public class CanvasUpdateRegistry
    {
        static readonly CanvasUpdateRegistry s_instance = new CanvasUpdateRegistry();
        public static CanvasUpdateRegistry instance { get { return s_instance; } }
        /// <summary>
        /// Registering does nothing and both IsRebuilding queries return false. No graphic is
        /// rebuilt through this registry as Unity's canvas update does each frame, so a mesh is
        /// built only when Rebuild is called directly.
        /// </summary>
        public static void RegisterCanvasElementForLayoutRebuild(ICanvasElement element) { }
        public static bool TryRegisterCanvasElementForLayoutRebuild(ICanvasElement element) { return true; }
        public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element) { }
        public static bool TryRegisterCanvasElementForGraphicRebuild(ICanvasElement element) { return true; }
        public static void UnRegisterCanvasElementForRebuild(ICanvasElement element) { }
        public static bool IsRebuildingLayout() { return false; }
        public static bool IsRebuildingGraphics() { return false; }
    }

    public interface IMaskable { void RecalculateMasking(); }
    public interface IClippable
    {
        GameObject gameObject { get; }
        void RecalculateClipping();
        RectTransform rectTransform { get; }
        void Cull(Rect clipRect, bool validRect);
        void SetClipRect(Rect value, bool validRect);
    }
    public interface IMaterialModifier { Material GetModifiedMaterial(Material baseMaterial); }
    public interface IMeshModifier
    {
        [Obsolete("use IMeshModifier.ModifyMesh (VertexHelper verts) instead", false)]
        void ModifyMesh(Mesh mesh);
        void ModifyMesh(VertexHelper verts);
    }

    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }
        /// <summary>
        /// Copies only positions, colours, the first UVs and triangles. Unity also reads the other
        /// UV sets, normals and tangents, which here keep simpleVert's values.
        /// </summary>
        public VertexHelper(Mesh m)
        {
            var vs = m.vertices; var cs = m.colors32; var uv = m.uv;
            for (int i = 0; i < vs.Length; i++)
            {
                var v = UIVertex.simpleVert;
                v.position = vs[i];
                if (i < cs.Length) v.color = cs[i];
                if (i < uv.Length) v.uv0 = uv[i];
                m_Verts.Add(v);
            }
            m_Indices.AddRange(m.triangles);
        }

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        /// <summary>
        /// Writes back only positions, colours, UV set 0 and triangles, unlike Unity, which also
        /// fills the other UV sets, normals and tangents.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            mesh.Clear();
            var pos = new List<Vector3>(); var col = new List<Color32>(); var uv = new List<Vector2>();
            foreach (var v in m_Verts) { pos.Add(v.position); col.Add(v.color); uv.Add(v.uv0); }
            mesh.SetVertices(pos);
            mesh.SetColors(col);
            mesh.SetUVs(0, uv);
            mesh.SetTriangles(m_Indices, 0);
            mesh.RecalculateBounds();
        }

        public void Dispose() { Clear(); }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
        {
            m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0, uv1 = uv1, normal = normal, tangent = tangent });
        }

        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { AddVert(position, color, uv0, Vector2.zero, Vector3.back, new Vector4(1f, 0f, 0f, -1f)); }
        public void AddVert(UIVertex v) { m_Verts.Add(v); }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }

        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = currentVertCount;
            for (int i = 0; i < 4; i++) AddVert(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            if (verts != null) m_Verts.AddRange(verts);
            if (indices != null) m_Indices.AddRange(indices);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            if (verts == null) return;
            int start = currentVertCount;
            m_Verts.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) m_Indices.Add(start + i);
        }

        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (var i in m_Indices) stream.Add(m_Verts[i]);
        }
    }

    [DisallowMultipleComponent]
    [RequireComponent(typeof(CanvasRenderer))]
    public abstract class Graphic : UIBehaviour, ICanvasElement
    {
        static Material s_DefaultUI;
        static Texture2D s_WhiteTexture;

        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;
        [NonSerialized] CanvasRenderer m_CanvasRenderer;
        [NonSerialized] Canvas m_Canvas;
        [NonSerialized] protected static Mesh s_Mesh;
        [NonSerialized] protected static readonly VertexHelper s_VertexHelper = new VertexHelper();
        [NonSerialized] protected UnityAction m_OnDirtyLayoutCallback, m_OnDirtyVertsCallback, m_OnDirtyMaterialCallback;

        protected Graphic() { }

        public static Material defaultGraphicMaterial { get { return s_DefaultUI ?? (s_DefaultUI = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        public virtual Color color { get { return m_Color; } set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        /// <summary>
        /// Always 0 here, where Unity gives the depth the canvas assigned to the graphic.
        /// </summary>
        public int depth { get { return 0; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public Canvas canvas
        {
            get { if (m_Canvas == null) m_Canvas = GetComponentInParent<Canvas>(); return m_Canvas; }
        }

        public CanvasRenderer canvasRenderer
        {
            get { if (m_CanvasRenderer == null) m_CanvasRenderer = GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>(); return m_CanvasRenderer; }
        }

        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { m_Material = value; SetMaterialDirty(); } }
        public virtual Material materialForRendering { get { return material; } }
        public virtual Texture mainTexture { get { return s_WhiteTexture ?? (s_WhiteTexture = Texture2D.whiteTexture); } }
        protected static Mesh workerMesh { get { return s_Mesh ?? (s_Mesh = new Mesh { name = "Shared UI Mesh" }); } }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// These only invoke the registered callbacks, whereas Unity also queues the graphic for a
        /// layout or graphic rebuild.
        /// </summary>
        public virtual void SetLayoutDirty() { if (m_OnDirtyLayoutCallback != null) m_OnDirtyLayoutCallback(); }
        public virtual void SetVerticesDirty() { if (m_OnDirtyVertsCallback != null) m_OnDirtyVertsCallback(); }
        public virtual void SetMaterialDirty() { if (m_OnDirtyMaterialCallback != null) m_OnDirtyMaterialCallback(); }

        public void RegisterDirtyLayoutCallback(UnityAction action) { m_OnDirtyLayoutCallback += action; }
        public void UnregisterDirtyLayoutCallback(UnityAction action) { m_OnDirtyLayoutCallback -= action; }
        public void RegisterDirtyVerticesCallback(UnityAction action) { m_OnDirtyVertsCallback += action; }
        public void UnregisterDirtyVerticesCallback(UnityAction action) { m_OnDirtyVertsCallback -= action; }
        public void RegisterDirtyMaterialCallback(UnityAction action) { m_OnDirtyMaterialCallback += action; }
        public void UnregisterDirtyMaterialCallback(UnityAction action) { m_OnDirtyMaterialCallback -= action; }

        /// <summary>
        /// Empty here, where Unity marks vertices and layout dirty when the rect's size changes.
        /// </summary>
        protected override void OnRectTransformDimensionsChange() { }
        protected override void OnTransformParentChanged() { m_Canvas = null; }
        protected override void OnCanvasHierarchyChanged() { m_Canvas = null; }

        /// <summary>
        /// Rebuilds geometry and material on every PreRender call, not only when they are marked
        /// dirty as in Unity.
        /// </summary>
        public virtual void Rebuild(CanvasUpdate update)
        {
            if (update == CanvasUpdate.PreRender) { UpdateGeometry(); UpdateMaterial(); }
        }

        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }

        /// <summary>
        /// Empty here, where Unity passes the material and main texture to the CanvasRenderer.
        /// </summary>
        protected virtual void UpdateMaterial() { }

        /// <summary>Builds the mesh: OnPopulateMesh, then every IMeshModifier on the object (nothing is drawn).</summary>
        protected virtual void UpdateGeometry()
        {
            var r = rectTransform;
            if (r == null || r.rect.width < 0f || r.rect.height < 0f) s_VertexHelper.Clear();
            else OnPopulateMesh(s_VertexHelper);
            foreach (var m in GetComponents<IMeshModifier>()) m.ModifyMesh(s_VertexHelper);
            // The result stays in the shared workerMesh, where Unity also hands it to the
            // CanvasRenderer.
            s_VertexHelper.FillMesh(workerMesh);
        }

        [Obsolete("Use OnPopulateMesh(VertexHelper vh) instead.", false)]
        protected virtual void OnPopulateMesh(Mesh m) { OnPopulateMesh(s_VertexHelper); s_VertexHelper.FillMesh(m); }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            var r = GetPixelAdjustedRect();
            var v = new Vector4(r.x, r.y, r.x + r.width, r.y + r.height);
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(v.x, v.y), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(v.x, v.w), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(v.z, v.w), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(v.z, v.y), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        protected override void OnDidApplyAnimationProperties() { SetAllDirty(); }

        public virtual void SetNativeSize() { }

        /// <summary>
        /// Tests only the rect. Unity also consults ICanvasRaycastFilter components, such as
        /// Image's alpha test, and CanvasGroups up the hierarchy.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            return isActiveAndEnabled && RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }

        /// <summary>
        /// Returns the point unchanged, where Unity snaps it to pixels on a pixel-perfect canvas.
        /// </summary>
        public Vector2 PixelAdjustPoint(Vector2 point) { return point; }
        public Rect GetPixelAdjustedRect() { var r = rectTransform; return r == null ? new Rect() : r.rect; }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha) { CrossFadeColor(targetColor, duration, ignoreTimeScale, useAlpha, true); }
        /// <summary>
        /// Sets the colour at once, ignoring duration and ignoreTimeScale, where Unity tweens over
        /// the duration. CrossFadeAlpha below does the same.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha, bool useRGB)
        {
            var c = canvasRenderer.GetColor();
            if (useRGB) { c.r = targetColor.r; c.g = targetColor.g; c.b = targetColor.b; }
            if (useAlpha) c.a = targetColor.a;
            canvasRenderer.SetColor(c);
        }

        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha(alpha); }

        public virtual void OnRebuildRequested() { SetAllDirty(); }

        Transform ICanvasElement.transform { get { return transform; } }
    }

    public abstract class MaskableGraphic : Graphic, IClippable, IMaskable, IMaterialModifier
    {
        [Serializable] public class CullStateChangedEvent : UnityEvent<bool> { }

        [SerializeField] bool m_Maskable = true;
        [SerializeField] CullStateChangedEvent m_OnCullStateChanged = new CullStateChangedEvent();
        [NonSerialized] protected bool m_ShouldRecalculateStencil = true;
        [NonSerialized] protected Material m_MaskMaterial;
        [NonSerialized] protected int m_StencilValue;

        public CullStateChangedEvent onCullStateChanged { get { return m_OnCullStateChanged; } set { m_OnCullStateChanged = value; } }
        public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }

        /// <summary>
        /// The material is returned unchanged and the clip and cull calls do nothing, so masks have
        /// no effect. Unity builds a stencil material when masked, sets the renderer's clip rect
        /// and cull state, and raises onCullStateChanged.
        /// </summary>
        public virtual Material GetModifiedMaterial(Material baseMaterial) { return baseMaterial; }
        public virtual void Cull(Rect clipRect, bool validRect) { }
        public virtual void SetClipRect(Rect clipRect, bool validRect) { }
        public virtual void RecalculateClipping() { }
        public virtual void RecalculateMasking() { m_ShouldRecalculateStencil = true; }
    }

    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    /// <summary>
    /// Has no OnPopulateMesh of its own, so every type and fill draws Graphic's plain rectangle.
    /// Unity slices, tiles and fills it from the sprite.
    /// </summary>
    public class Image : MaskableGraphic, ISerializationCallbackReceiver, ILayoutElement, ICanvasRaycastFilter
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin90 { BottomLeft, TopLeft, TopRight, BottomRight }
        public enum Origin180 { Bottom, Left, Top, Right }
        public enum Origin360 { Bottom, Right, Top, Left }

        [SerializeField] Sprite m_Sprite;
        [NonSerialized] Sprite m_OverrideSprite;
        [SerializeField] Type m_Type = Type.Simple;
        [SerializeField] bool m_PreserveAspect;
        [SerializeField] bool m_FillCenter = true;
        [SerializeField] FillMethod m_FillMethod = FillMethod.Radial360;
        [SerializeField] float m_FillAmount = 1f;
        [SerializeField] bool m_FillClockwise = true;
        [SerializeField] int m_FillOrigin;
        float m_AlphaHitTestMinimumThreshold;

        protected Image() { }

        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; } set { m_OverrideSprite = value; SetAllDirty(); } }
        public Type type { get { return m_Type; } set { m_Type = value; SetVerticesDirty(); } }
        public bool preserveAspect { get { return m_PreserveAspect; } set { m_PreserveAspect = value; } }
        public bool fillCenter { get { return m_FillCenter; } set { m_FillCenter = value; } }
        public FillMethod fillMethod { get { return m_FillMethod; } set { m_FillMethod = value; } }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); } }
        public bool fillClockwise { get { return m_FillClockwise; } set { m_FillClockwise = value; } }
        public int fillOrigin { get { return m_FillOrigin; } set { m_FillOrigin = value; } }
        public float alphaHitTestMinimumThreshold { get { return m_AlphaHitTestMinimumThreshold; } set { m_AlphaHitTestMinimumThreshold = value; } }
        public float eventAlphaThreshold { get { return 1f - m_AlphaHitTestMinimumThreshold; } set { m_AlphaHitTestMinimumThreshold = 1f - value; } }
        public bool hasBorder { get { return overrideSprite != null && overrideSprite.border.sqrMagnitude > 0f; } }
        /// <summary>
        /// Uses the sprite's pixels per unit as is, or 100 without a sprite. Unity divides this by
        /// the canvas's reference pixels per unit, which the "* 100f" below treats as a fixed 100:
        /// a sprite 200 pixels wide at 50 per unit has preferred width 400.
        /// </summary>
        public float pixelsPerUnit { get { return overrideSprite == null ? 100f : overrideSprite.pixelsPerUnit; } }

        public override Texture mainTexture
        {
            get
            {
                if (overrideSprite != null && overrideSprite.texture != null) return overrideSprite.texture;
                return m_Material != null && m_Material.mainTexture != null ? m_Material.mainTexture : base.mainTexture;
            }
        }

        public override void SetNativeSize()
        {
            if (overrideSprite == null) return;
            var r = overrideSprite.rect;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(r.width / pixelsPerUnit * 100f, r.height / pixelsPerUnit * 100f);
            SetAllDirty();
        }

        public virtual void OnBeforeSerialize() { }
        public virtual void OnAfterDeserialize() { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        public virtual float preferredWidth { get { return overrideSprite == null ? 0f : overrideSprite.rect.width / pixelsPerUnit * 100f; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float preferredHeight { get { return overrideSprite == null ? 0f : overrideSprite.rect.height / pixelsPerUnit * 100f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }
        /// <summary>
        /// Always true here, where Unity rejects points at which the sprite's alpha is below
        /// alphaHitTestMinimumThreshold when that threshold is above 0.
        /// </summary>
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) { return true; }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] Texture m_Texture;
        [SerializeField] Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        protected RawImage() { }

        public override Texture mainTexture { get { return m_Texture != null ? m_Texture : base.mainTexture; } }
        public Texture texture { get { return m_Texture; } set { if (m_Texture != value) { m_Texture = value; SetAllDirty(); } } }
        public Rect uvRect { get { return m_UVRect; } set { m_UVRect = value; SetVerticesDirty(); } }

        public override void SetNativeSize()
        {
            var tex = mainTexture;
            if (tex == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(tex.width * uvRect.width, tex.height * uvRect.height);
        }
    }

    [Serializable]
    public class FontData : ISerializationCallbackReceiver
    {
        [SerializeField] Font m_Font;
        [SerializeField] int m_FontSize = 14;
        [SerializeField] FontStyle m_FontStyle;
        [SerializeField] bool m_BestFit;
        [SerializeField] int m_MinSize = 10;
        [SerializeField] int m_MaxSize = 40;
        [SerializeField] TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] bool m_AlignByGeometry;
        [SerializeField] bool m_RichText = true;
        [SerializeField] HorizontalWrapMode m_HorizontalOverflow;
        [SerializeField] VerticalWrapMode m_VerticalOverflow;
        [SerializeField] float m_LineSpacing = 1f;

        public static FontData defaultFontData { get { return new FontData(); } }

        public Font font { get { return m_Font; } set { m_Font = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
        public FontStyle fontStyle { get { return m_FontStyle; } set { m_FontStyle = value; } }
        public bool bestFit { get { return m_BestFit; } set { m_BestFit = value; } }
        public int minSize { get { return m_MinSize; } set { m_MinSize = value; } }
        public int maxSize { get { return m_MaxSize; } set { m_MaxSize = value; } }
        public TextAnchor alignment { get { return m_Alignment; } set { m_Alignment = value; } }
        public bool alignByGeometry { get { return m_AlignByGeometry; } set { m_AlignByGeometry = value; } }
        public bool richText { get { return m_RichText; } set { m_RichText = value; } }
        public HorizontalWrapMode horizontalOverflow { get { return m_HorizontalOverflow; } set { m_HorizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_VerticalOverflow; } set { m_VerticalOverflow = value; } }
        public float lineSpacing { get { return m_LineSpacing; } set { m_LineSpacing = value; } }

        void ISerializationCallbackReceiver.OnBeforeSerialize() { }
        void ISerializationCallbackReceiver.OnAfterDeserialize() { }
    }

    public class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] FontData m_FontData = FontData.defaultFontData;
        [TextArea(3, 10)] [SerializeField] protected string m_Text = string.Empty;
        TextGenerator m_TextCache, m_TextCacheForLayout;
        protected bool m_DisableFontTextureRebuiltCallback;
        protected static Material s_DefaultText;
        [NonSerialized] protected UIVertex[] m_TempVerts = new UIVertex[4];

        protected Text() { }

        public TextGenerator cachedTextGenerator { get { return m_TextCache ?? (m_TextCache = new TextGenerator()); } }
        public TextGenerator cachedTextGeneratorForLayout { get { return m_TextCacheForLayout ?? (m_TextCacheForLayout = new TextGenerator()); } }

        public override Texture mainTexture { get { return font != null && font.material != null && font.material.mainTexture != null ? font.material.mainTexture : base.mainTexture; } }

        public void FontTextureChanged() { if (!m_DisableFontTextureRebuiltCallback) SetAllDirty(); }

        public Font font { get { return m_FontData.font; } set { m_FontData.font = value; SetAllDirty(); } }

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                var v = value ?? string.Empty;
                if (m_Text == v) return;
                m_Text = v;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public bool supportRichText { get { return m_FontData.richText; } set { m_FontData.richText = value; SetVerticesDirty(); } }
        public bool resizeTextForBestFit { get { return m_FontData.bestFit; } set { m_FontData.bestFit = value; SetVerticesDirty(); } }
        public int resizeTextMinSize { get { return m_FontData.minSize; } set { m_FontData.minSize = value; } }
        public int resizeTextMaxSize { get { return m_FontData.maxSize; } set { m_FontData.maxSize = value; } }
        public TextAnchor alignment { get { return m_FontData.alignment; } set { m_FontData.alignment = value; } }
        public bool alignByGeometry { get { return m_FontData.alignByGeometry; } set { m_FontData.alignByGeometry = value; } }
        public int fontSize { get { return m_FontData.fontSize; } set { m_FontData.fontSize = value; SetVerticesDirty(); SetLayoutDirty(); } }
        public HorizontalWrapMode horizontalOverflow { get { return m_FontData.horizontalOverflow; } set { m_FontData.horizontalOverflow = value; } }
        public VerticalWrapMode verticalOverflow { get { return m_FontData.verticalOverflow; } set { m_FontData.verticalOverflow = value; } }
        public float lineSpacing { get { return m_FontData.lineSpacing; } set { m_FontData.lineSpacing = value; } }
        public FontStyle fontStyle { get { return m_FontData.fontStyle; } set { m_FontData.fontStyle = value; } }

        public float pixelsPerUnit
        {
            get
            {
                var c = canvas;
                return c == null ? 1f : c.scaleFactor;
            }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings
            {
                generationExtents = extents, font = font, fontSize = fontSize, color = color, lineSpacing = lineSpacing,
                richText = supportRichText, scaleFactor = pixelsPerUnit, fontStyle = fontStyle, textAnchor = alignment,
                alignByGeometry = alignByGeometry, resizeTextForBestFit = resizeTextForBestFit, resizeTextMinSize = resizeTextMinSize,
                resizeTextMaxSize = resizeTextMaxSize, updateBounds = false, verticalOverflow = verticalOverflow,
                horizontalOverflow = horizontalOverflow, pivot = rectTransform == null ? new Vector2(0.5f, 0.5f) : rectTransform.pivot,
                generateOutOfBounds = true
            };
        }

        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            switch (anchor)
            {
                case TextAnchor.LowerLeft: return new Vector2(0f, 0f);
                case TextAnchor.LowerCenter: return new Vector2(0.5f, 0f);
                case TextAnchor.LowerRight: return new Vector2(1f, 0f);
                case TextAnchor.MiddleLeft: return new Vector2(0f, 0.5f);
                case TextAnchor.MiddleCenter: return new Vector2(0.5f, 0.5f);
                case TextAnchor.MiddleRight: return new Vector2(1f, 0.5f);
                case TextAnchor.UpperLeft: return new Vector2(0f, 1f);
                case TextAnchor.UpperCenter: return new Vector2(0.5f, 1f);
                default: return new Vector2(1f, 1f);
            }
        }

        /// <summary>
        /// Copies the generator's quads as placed, starting at the origin and running downward,
        /// without the pivot offset, alignment or pixelsPerUnit scaling that Unity applies.
        /// </summary>
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
            var r = rectTransform == null ? new Rect() : rectTransform.rect;
            cachedTextGenerator.Populate(text, GetGenerationSettings(r.size));
            var verts = cachedTextGenerator.verts;
            for (int i = 0; i + 3 < verts.Count; i += 4)
            {
                for (int j = 0; j < 4; j++) m_TempVerts[j] = verts[i + j];
                toFill.AddUIVertexQuad(m_TempVerts);
            }
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        public virtual float preferredWidth { get { return cachedTextGeneratorForLayout.GetPreferredWidth(m_Text, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float preferredHeight
        {
            get
            {
                var w = rectTransform == null ? 0f : rectTransform.rect.width;
                return cachedTextGeneratorForLayout.GetPreferredHeight(m_Text, GetGenerationSettings(new Vector2(w, 0f))) / pixelsPerUnit;
            }
        }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }

        public override string ToString() { return m_Text; }
    }

    [ExecuteInEditMode]
    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        [NonSerialized] Graphic m_Graphic;

        protected Graphic graphic { get { if (m_Graphic == null) m_Graphic = GetComponent<Graphic>(); return m_Graphic; } }

        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDisable(); }
        protected override void OnDidApplyAnimationProperties() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDidApplyAnimationProperties(); }

        public virtual void ModifyMesh(Mesh mesh)
        {
            using (var vh = new VertexHelper(mesh)) { ModifyMesh(vh); vh.FillMesh(mesh); }
        }

        public abstract void ModifyMesh(VertexHelper vh);
    }

    [Obsolete("Use BaseMeshEffect instead", true)]
    public abstract class BaseVertexEffect { public abstract void ModifyVertices(List<UIVertex> vertices); }

    public class Shadow : BaseMeshEffect
    {
        [SerializeField] Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);
        [SerializeField] Vector2 m_EffectDistance = new Vector2(1f, -1f);
        [SerializeField] bool m_UseGraphicAlpha = true;

        protected Shadow() { }

        public Color effectColor { get { return m_EffectColor; } set { m_EffectColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public Vector2 effectDistance { get { return m_EffectDistance; } set { m_EffectDistance = value; if (graphic != null) graphic.SetVerticesDirty(); } }
        public bool useGraphicAlpha { get { return m_UseGraphicAlpha; } set { m_UseGraphicAlpha = value; } }

        protected void ApplyShadow(List<UIVertex> verts, Color32 color, int start, int end, float x, float y)
        {
            for (int i = start; i < end; i++)
            {
                var vt = verts[i];
                verts.Add(vt);
                var v = vt.position; v.x += x; v.y += y; vt.position = v;
                var c = color;
                if (m_UseGraphicAlpha) c.a = (byte)(c.a * verts[i].color.a / 255);
                vt.color = c;
                verts[i] = vt;
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var output = new List<UIVertex>();
            vh.GetUIVertexStream(output);
            ApplyShadow(output, effectColor, 0, output.Count, effectDistance.x, effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(output);
        }
    }

    public class Outline : Shadow
    {
        protected Outline() { }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;
            var verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int count = verts.Count;
            ApplyShadow(verts, effectColor, 0, count, effectDistance.x, effectDistance.y);
            // Makes only two offset copies, at (x, y) and (x, −y), whereas Unity's Outline also
            // adds (−x, y) and (−x, −y).
            ApplyShadow(verts, effectColor, count, verts.Count, effectDistance.x, -effectDistance.y);
            vh.Clear();
            vh.AddUIVertexTriangleStream(verts);
        }
    }

    public class PositionAsUV1 : BaseMeshEffect
    {
        protected PositionAsUV1() { }
        public override void ModifyMesh(VertexHelper vh)
        {
            var v = new UIVertex();
            for (int i = 0; i < vh.currentVertCount; i++) { vh.PopulateUIVertex(ref v, i); v.uv1 = new Vector2(v.position.x, v.position.y); vh.SetUIVertex(v, i); }
        }
    }
}
