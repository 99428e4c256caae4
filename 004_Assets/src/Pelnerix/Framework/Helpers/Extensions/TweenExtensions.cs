using UnityEngine;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class TweenExtensions
    {
        /// <summary>
        /// Fades the group's alpha from one value to another.
        /// </summary>
        public static LTDescr tweenAlpha(this CanvasGroup canvasGroup, float from, float to, float duration)
        {
            canvasGroup.alpha = from;
            return LeanTween.alphaCanvas(canvasGroup, to, duration);
        }
    }
}
