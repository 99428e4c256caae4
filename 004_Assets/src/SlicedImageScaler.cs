/*
 * Scales this image's RectTransform against m_originalTextureSize on each size change, scaling
 * only one axis and leaving the other at 1.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[ExecuteInEditMode]
public class SlicedImageScaler : MonoBehaviour
{
    [SerializeField] private Vector2 m_originalTextureSize;

    private void OnRectTransformDimensionsChange()
    {
        RectTransform rectTransform = transform as RectTransform;
        Vector2 assetSize = rectTransform.rect.size;
        float scaleX = 1;
        float scaleY = 1;
        // For example, a 200 x 50 rect with a 100 x 100 original has ratio 4 > 1, so the scale
        // becomes (0.5, 1, 1).
        if (assetSize.x/assetSize.y > 1)
        {
            scaleX = assetSize.y/m_originalTextureSize.y;
        }
        else
        {
            scaleY = assetSize.x/m_originalTextureSize.x;
        }
        rectTransform.localScale = new Vector3(scaleX,scaleY,1);
    }
}
