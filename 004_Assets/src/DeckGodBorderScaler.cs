/*
 * Keeps this element's width equal to its parent's width divided by its own x scale, so that once
 * scaled it visually spans the parent; a 400-wide parent with a scale of 0.5 gives a width of 800.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DeckGodBorderScaler : MonoBehaviour
{
    int m_lastWidth;

    void OnRectTransformDimensionsChange()
    {
        Rect parentRect = (transform.parent as RectTransform).rect;
        RectTransform rectTransform = transform as RectTransform;

        int newWidth = (int)(parentRect.width * 1f / rectTransform.localScale.x);
        // The guard stops the repeated calls that SetWidth's own dimension change would otherwise
        // trigger.
        if (newWidth == m_lastWidth)
        {
            return;
        }
        m_lastWidth = newWidth;
        RectTransformExtensions.SetWidth(rectTransform, m_lastWidth);
    }
}
