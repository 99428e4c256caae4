/*
 * A Text component that snaps its glyph mesh to whole screen pixels, so text on world-space or
 * camera canvases stays sharp, and that can switch to a mobile font size. While it is enabled with
 * pixel snapping on, BetterTextManager marks its vertices dirty whenever its transform moves.
 * OnPopulateMesh then regenerates the glyphs, scales them into local units and moves every vertex
 * by the sub-pixel amount that rounds the object's screen position.
 */
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Core.UI
{
    /// <summary>
    /// from https://forum.unity.com/threads/pixel-perfect-text-in-worldspace-ugui-canvas.403975/
    /// </summary>
    [AddComponentMenu("UI/BetterText")]
    public class BetterText : Text
    {
        [SerializeField]
        private int m_mobileFontSize;
        [SerializeField]
        private bool m_pixelPerfect = true;

        protected override void Awake()
        {
            // The mobile size is applied once, at Awake, and only when it is positive; changing
            // UseMobileUI later does not resize existing texts.
            if (m_mobileFontSize > 0 && PlayerPreferences.UseMobileUI)
            {
                fontSize = m_mobileFontSize;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Registration lets the manager rebuild this mesh after the transform moves, so the
            // rounding offset is computed again for the new position.
            if (m_pixelPerfect)
                BetterTextManager.Register(this);
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            if (m_pixelPerfect)
                BetterTextManager.Unregister(this);
        }

        private Vector2 PositionOnScreen()
        {
            // With a camera canvas, the world position is projected to screen pixels. Otherwise
            // the world position is used as is, which matches screen pixels on an overlay canvas.
            if (canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay && (bool) canvas.worldCamera)
            {
                return canvas.worldCamera.WorldToScreenPoint(transform.position);
            }
            else
            {
                return transform.position;
            }
        }

        private Vector2 PixelPerfectOffset(float unitPerPixel)
        {
            // if the canvas renderMode is a ScreenSpaceOverlay then Pixel perfect UI should be handle automatically
            if (m_pixelPerfect == true || (canvas != null && canvas.pixelPerfect == true))
            {
                Vector2 p = PositionOnScreen();
                // The offset is the distance to the nearest whole pixel: a screen x of 100.3 gives
                // 100 - 100.3 = -0.3 pixels, which is then scaled into local units.
                p.x = Mathf.Round(p.x) - p.x;
                p.y = Mathf.Round(p.y) - p.y;
                return p * unitPerPixel;
            }
            else
            {
                return Vector2.zero;
            }
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            if (font == null)
                return;

            // We don't care if we the font Texture changes while we are doing our Update.
            // The end result of cachedTextGenerator will be valid for this instance.
            // Otherwise we can get issues like Case 619238.
            m_DisableFontTextureRebuiltCallback = true;

            Rect rectTransformRect = rectTransform.rect;

            Vector2 extents = rectTransformRect.size.Ceil();

            var settings = GetGenerationSettings(extents);
            cachedTextGenerator.Populate(text, settings);

            // Apply the offset to the vertices
            IList<UIVertex> verts = cachedTextGenerator.verts;
            // Generator vertices are in pixels, so multiplying by this brings them back to local
            // units.
            float unitsPerPixel = 1 / pixelsPerUnit;
            // The last four vertices, one quad, are not copied into the mesh.
            int vertCount = verts.Count - 4;

            Vector2 roundingOffset = PixelPerfectOffset(unitsPerPixel);

            UIVertex[] tempVerts = m_TempVerts;
            toFill.Clear();

            if (roundingOffset != Vector2.zero)
            {
                for (int i = 0; i < vertCount; ++i)
                {
                    // i & 3 cycles 0 to 3 through the scratch array, so every fourth vertex
                    // completes a quad: at i = 7 the second quad is emitted.
                    int tempVertsIndex = i & 3;
                    tempVerts[tempVertsIndex] = verts[i];
                    tempVerts[tempVertsIndex].position *= unitsPerPixel;
                    tempVerts[tempVertsIndex].position.x += roundingOffset.x;
                    tempVerts[tempVertsIndex].position.y += roundingOffset.y;

                    if (tempVertsIndex == 3)
                        toFill.AddUIVertexQuad(tempVerts);
                }
            }
            else
            {
                for (int i = 0; i < vertCount; ++i)
                {
                    int tempVertsIndex = i & 3;
                    tempVerts[tempVertsIndex] = verts[i];
                    tempVerts[tempVertsIndex].position *= unitsPerPixel;

                    if (tempVertsIndex == 3)
                        toFill.AddUIVertexQuad(tempVerts);
                }
            }

            // Turns font texture rebuild callbacks back on once the mesh has been filled.
            m_DisableFontTextureRebuiltCallback = false;
        }
        
        private readonly UIVertex[] m_TempVerts = new UIVertex[4];
    }
}
