/*
 * Draws a sprite through the attached MeshRenderer and MeshFilter with a mesh shared by every
 * renderer whose sprite, combined color and tint match. Each change to sprite, color,
 * colorModifier or tint updates pendingKey and asks TintedSpriteMeshManager for a matching mesh.
 * The manager assigns one at once or queues the request for its next batch, and
 * Internal_UpdateMesh copies pendingKey into currentKey when the mesh arrives. Textures are set
 * per renderer through a MaterialPropertyBlock, leaving the material unchanged. Enabling registers
 * the renderer and disabling releases its mesh.
 */
using System;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(MeshRenderer), typeof(MeshFilter))]
    public sealed class TintedSpriteRenderer : MonoBehaviour
    {
        /// <summary>
        /// Set by InitShaderId, which the manager's static constructor calls.
        /// </summary>
        private static int _MainTex;
        private static int _AlphaTex;

        public static void InitShaderId()
        {
            _MainTex = Shader.PropertyToID("_MainTex");
            _AlphaTex = Shader.PropertyToID("_AlphaTex");
        }

        /// <summary>
        /// Packs a color into one int as RGBA bytes for use in a key. Components are scaled by 255
        /// and truncated, so they are expected to lie in 0..1. Example: (1, 0.5, 0, 1) gives bytes
        /// 255, 127, 0, 255, which is 0xFF7F00FF.
        /// </summary>
        private static int GetColorHash(Color c)
        {
            var r = (byte)(255f * c.r);
            var g = (byte)(255f * c.g);
            var b = (byte)(255f * c.b);
            var a = (byte)(255f * c.a);
            int l = r << 24 |
                   g << 16 |
                   b << 8 |
                   a;
            return l;
        }

        /// <summary>
        /// Multiplies the two colors per component before packing, so the key holds the color the
        /// mesh shows. Example: white with modifier (0.5, 0.5, 0.5, 1) packs to 127, 127, 127, 255.
        /// Different pairs with the same product share one key and one mesh.
        /// </summary>
        private static int GetColorMulHash(Color c1, Color c2)
        {
            var r = (byte)(255f * c1.r * c2.r);
            var g = (byte)(255f * c1.g * c2.g);
            var b = (byte)(255f * c1.b * c2.b);
            var a = (byte)(255f * c1.a * c2.a);
            return r << 24 |
                   g << 16 |
                   b << 8 |
                   a;
        }

        public Sprite sprite
        {
            get
            {
                return m_sprite;
            }
            set
            {
                if (m_sprite != value)
                {
                    m_sprite = value;
                    // null != this uses Unity's check for a destroyed component. An inactive
                    // renderer only stores the sprite and registers it in OnEnable.
                    if (null!= this && isActiveAndEnabled)
                    {
                        if (null != value)
                        {
                            // A spriteHash of 0 stands for no sprite in both keys.
                            m_pendingKey.spriteHash = value.GetHashCode();

                            // With no mesh held there is no old reference to give back, so Assign
                            // is used. Update also decrements the old mesh's count.
                            if (m_currentKey.spriteHash == 0)
                            {
                                TintedSpriteMeshManager.AssignReference(this);
                            }
                            else
                            {
                                TintedSpriteMeshManager.UpdateReference(this);
                            }

                            SetTexture();
                        }
                        else
                        {
                            // Zeroed before the release so that Internal_UpdateMesh(null) also
                            // leaves currentKey without a sprite.
                            m_pendingKey.spriteHash = 0;
                            TintedSpriteMeshManager.ReleaseReference(this);
                            ClearTexture();
                        }
                    }
                }
            }
        }

        public Color color
        {
            get
            {
                return m_color;
            }
            set
            {
                if (value != m_color)
                {
                    m_color = value;
                    // The key is refreshed even while the renderer is inactive or has no sprite.
                    // The manager is told only once a sprite is set and the renderer is active.
                    m_pendingKey.colorHash = GetColorMulHash(value, m_colorModifier);
                    if (null != m_sprite && null != this && isActiveAndEnabled)
                    {
                        if (m_currentKey.spriteHash == 0)
                        {
                            TintedSpriteMeshManager.AssignReference(this);
                        }
                        else
                        {
                            TintedSpriteMeshManager.UpdateReference(this);
                        }
                    }
                }
            }
        }

        public Color colorModifier
        {
            get
            {
                return m_colorModifier;
            }
            set
            {
                if (value != m_colorModifier)
                {
                    m_colorModifier = value;
                    m_pendingKey.colorHash = GetColorMulHash(m_color, value);
                    if (null != m_sprite && null != this && isActiveAndEnabled)
                    {
                        if (m_currentKey.spriteHash == 0)
                        {
                            TintedSpriteMeshManager.AssignReference(this);
                        }
                        else
                        {
                            TintedSpriteMeshManager.UpdateReference(this);
                        }
                    }
                }
            }
        }

        public Color tint
        {
            get
            {
                return m_tint;
            }
            set
            {
                if (value != m_tint)
                {
                    m_tint = value;
                    m_pendingKey.tintHash = GetColorHash(value);
                    if (null != m_sprite && null != this && isActiveAndEnabled)
                    {
                        if (m_currentKey.spriteHash == 0)
                        {
                            TintedSpriteMeshManager.AssignReference(this);
                        }
                        else
                        {
                            TintedSpriteMeshManager.UpdateReference(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the sprite's local bounds through this transform into world space. Without a sprite
        /// the result is zero-size bounds at the origin.
        /// </summary>
        public Bounds bounds
        {
            get
            {
                if (null != m_sprite)
                {
                    var localBounds = m_sprite.bounds;
                    m_bounds.center = transform.TransformPoint(localBounds.center);
                    m_bounds.size = transform.TransformVector(localBounds.size);
                }
                else
                {                    
                    m_bounds.center = Vector3.zero;
                    m_bounds.size = Vector3.zero;
                }

                return m_bounds;
            }
        }

        public int sortingLayerID
        {
            get
            {
                return m_meshRenderer.sortingLayerID;
            }
            set
            {
                m_meshRenderer.sortingLayerID = value;
            }
        }

        public string sortingLayerName
        {
            get
            {
                return m_meshRenderer.sortingLayerName;
            }
            set
            {
                m_meshRenderer.sortingLayerName = value;
            }
        }

        public int sortingOrder
        {
            get
            {
                return m_meshRenderer.sortingOrder;
            }
            set
            {
                m_meshRenderer.sortingOrder = value;
            }
        }

        [HideInInspector]
        [SerializeField]
        private MeshRenderer m_meshRenderer;
        [SerializeField]
        [HideInInspector]
        private MeshFilter m_meshFilter;
        [SerializeField]
        [HideInInspector]
        private Material m_material;

        [SerializeField]
        private Sprite m_sprite;
        [SerializeField]
        private Color m_color = Color.white;
        [SerializeField]
        private Color m_colorModifier = Color.white;
        [SerializeField]
        private Color m_tint = new Color(1, 1, 1, 0);

        private Bounds m_bounds;

        public ParametersKey currentKey
        {
            get { return m_currentKey; }
        }

        public ParametersKey pendingKey
        {
            get { return m_pendingKey; }
        }

        /// <summary>
        /// currentKey describes the mesh now in the MeshFilter and pendingKey the one wanted. They
        /// differ while a request waits in the manager. Neither key is serialized.
        /// </summary>
        private ParametersKey m_currentKey;
        private ParametersKey m_pendingKey;

        private MaterialPropertyBlock m_matPropBlock;

        /// <summary>
        /// Identity of a shared mesh: the sprite hash plus the packed color and tint.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ParametersKey : IEquatable<ParametersKey>
        {
            public int spriteHash;
            public int colorHash;
            public int tintHash;

            /// <summary>
            /// Unpacks colorHash into bytes for the vertex colors.
            /// </summary>
            public Color32 color
            {
                get
                {
                    var r = (byte)((colorHash & 0xff000000) >> 24);
                    var g = (byte)((colorHash & 0x00ff0000) >> 16);
                    var b = (byte)((colorHash & 0x0000ff00) >> 8);
                    var a = (byte)((colorHash & 0x000000ff) >> 0);

                    return new Color32(r, g, b, a);
                }
            }
            
            /// <summary>
            /// Unpacks tintHash into floats in 0..1 for the tangent channel. Example: 0xFFFFFF00
            /// gives (1, 1, 1, 0).
            /// </summary>
            public Vector4 tint
            {
                get
                {
                    var r = ((tintHash & 0xff000000) >> 24) / 255f;
                    var g = ((tintHash & 0x00ff0000) >> 16) / 255f;
                    var b = ((tintHash & 0x0000ff00) >> 8) / 255f;
                    var a = ((tintHash & 0x000000ff) >> 0) / 255f;

                    return new Vector4(r, g, b, a);
                }
            }

            /// <summary>
            /// Checks only the sprite and ignores color and tint. The manager uses this to find a
            /// mesh it can recolor.
            /// </summary>
            public bool Matches(ParametersKey other)
            {
                return other.spriteHash == spriteHash;
            }
            
            public bool Equals(ParametersKey other)
            {
                return other.spriteHash == spriteHash &&
                    other.colorHash == colorHash &&
                    other.tintHash == tintHash;
            }

            public override bool Equals(object obj)
            {
                if (obj == null || obj.GetType() != typeof(ParametersKey))
                {
                    return false;
                }
                var other = (ParametersKey)obj;
                return other.spriteHash == spriteHash &&
                    other.colorHash == colorHash &&
                    other.tintHash == tintHash;
            }

            /// <summary>
            /// Uses only the sprite hash, so all color and tint variants of one sprite share a hash
            /// bucket while Equals still tells them apart.
            /// </summary>
            public override int GetHashCode()
            {
                return spriteHash;
            }
        }

        /// <summary>
        /// Called by the manager when it assigns or clears a mesh. The pendingKey in effect at that
        /// moment becomes currentKey.
        /// </summary>
        public void Internal_UpdateMesh(Mesh mesh)
        {
            m_meshFilter.sharedMesh = mesh;
            m_currentKey = m_pendingKey;
        }

        private void SetTexture()
        {
            // Reads the existing block first so that other properties already set on this renderer
            // are kept.
            m_meshRenderer.GetPropertyBlock(m_matPropBlock);
            m_matPropBlock.SetTexture(_MainTex, m_sprite.texture);

            var alphaTex = m_sprite.associatedAlphaSplitTexture;
            // When the sprite has no split alpha texture, a white texture is bound instead.
            m_matPropBlock.SetTexture(_AlphaTex, null != alphaTex ? alphaTex : Texture2D.whiteTexture);
            m_meshRenderer.SetPropertyBlock(m_matPropBlock);
        }

        private void ClearTexture()
        {
            m_meshRenderer.GetPropertyBlock(m_matPropBlock);
            // Both slots get white so the renderer no longer samples the released sprite's
            // textures.
            m_matPropBlock.SetTexture(_MainTex, Texture2D.whiteTexture);
            m_matPropBlock.SetTexture(_AlphaTex, Texture2D.whiteTexture);
            m_meshRenderer.SetPropertyBlock(m_matPropBlock);
        }

        void OnEnable()
        {
            if (m_matPropBlock == null)
            {
                m_matPropBlock = new MaterialPropertyBlock();
            }

            // m_pendingKey is not serialized and may not match the serialized color and tint after
            // loading, so it is rebuilt here before registering.
            m_pendingKey.colorHash = GetColorMulHash(m_color, m_colorModifier);
            m_pendingKey.tintHash = GetColorHash(m_tint);
            
            if (null != m_sprite)
            {
                m_pendingKey.spriteHash = m_sprite.GetHashCode();
                TintedSpriteMeshManager.AssignReference(this);
                SetTexture();
            }
            else
            {
                m_pendingKey.spriteHash = 0;
            }

            m_meshRenderer.enabled = true;
        }        

        void OnDisable()
        {
            // Without a sprite the renderer holds no mesh, so only the MeshRenderer is disabled.
            if (null != m_sprite)
            {
                m_pendingKey.spriteHash = 0;
                TintedSpriteMeshManager.ReleaseReference(this);
                ClearTexture();
            }
            m_meshRenderer.enabled = false;
        }

        /// <summary>
        /// Animation writes the serialized fields directly and bypasses the property setters, so
        /// the whole pending key is rebuilt from those fields.
        /// </summary>
        void OnDidApplyAnimationProperties()
        {
            if (null != this && isActiveAndEnabled)
            {
                m_pendingKey.colorHash = GetColorMulHash(m_color, m_colorModifier);
                m_pendingKey.tintHash = GetColorHash(m_tint);

                if (null != m_sprite)
                {
                    m_pendingKey.spriteHash = m_sprite.GetHashCode();

                    if (m_currentKey.spriteHash == 0)
                    {
                        TintedSpriteMeshManager.AssignReference(this);
                    }
                    else
                    {
                        TintedSpriteMeshManager.UpdateReference(this);
                    }

                    SetTexture();
                }
                else if (m_pendingKey.spriteHash != 0)
                {
                    // The pending key, so a request still queued for a mesh is dropped as well.
                    m_pendingKey.spriteHash = 0;
                    TintedSpriteMeshManager.ReleaseReference(this);
                    ClearTexture();
                }
            }
        }
    }
}
