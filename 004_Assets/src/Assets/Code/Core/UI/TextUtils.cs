/*
 * Measures the size a Text needs for its current string, converted from generator pixels into
 * layout units.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Core.UI
{
    class TextUtils
    {
        public static Vector2 GetPreferredSizeForText(Text text, Vector2 blockSize)
        {
            var generator = text.cachedTextGeneratorForLayout;
            float scaleFactor = text.pixelsPerUnit;
            var settings = text.GetGenerationSettings(blockSize);
            float lineWidth = generator.GetPreferredWidth(text.text, settings)/scaleFactor;
            float lineHeight = generator.GetPreferredHeight(text.text, settings)/scaleFactor;
            return new Vector2(lineWidth, lineHeight);
        }

        public static Vector2 GetPreferredSizeForText(Transform transform, Text text, float marginX = 0)
        {
            // Example: parent 300x100, marginX 20, sizeDelta (-10,-6). The padding is (10,6) and
            // the space (280,100), so the text is measured in (270,94). A preferred width of 400
            // becomes 410, clamped to 280; height is never clamped.
            Vector2 buttonSizeDelta = -text.rectTransform.sizeDelta;
            Vector2 maxAvailableSize = transform.parent.GetComponent<RectTransform>().rect.size;
            maxAvailableSize.x -= marginX;
            var preferredSizeForText = GetPreferredSizeForText(text, maxAvailableSize - buttonSizeDelta);
            preferredSizeForText += buttonSizeDelta;
            preferredSizeForText.x = Math.Min(preferredSizeForText.x, maxAvailableSize.x);
            return preferredSizeForText;
        }
    }
}
