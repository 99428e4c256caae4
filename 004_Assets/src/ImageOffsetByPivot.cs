/*
 * Resizes an Image to its sprite's native size and sets the RectTransform pivot to match the
 * sprite's own pivot, so that point sits at the transform's position. SetSprite swaps the sprite
 * and applies this again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageOffsetByPivot: MonoBehaviour
{
    [SerializeField]
    private Image m_image;

    public void SetSprite(Sprite sprite)
    {
        m_image.sprite = sprite;
        OffsetByPivot();
    }

    public void OffsetByPivot()
    {
        OffsetByPivot(m_image);
    }

    public static void OffsetByPivot(Image image)
    {
        RectTransform rectTransform = image.GetComponent<RectTransform>();
        image.SetNativeSize();
        Vector2 oldSize = rectTransform.sizeDelta;
        Vector2 oldPivot = image.sprite.pivot;
        // sprite.pivot is in pixels; dividing by the size set just above makes it normalised.
        // Example: pivot (32,16) on a 64x64 size gives (0.5,0.25).
        rectTransform.pivot = new Vector2(oldPivot.x / oldSize.x, oldPivot.y / oldSize.y);
    }
}
