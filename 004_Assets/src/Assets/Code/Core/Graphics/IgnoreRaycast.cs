using UnityEngine;

namespace Assets.Code.Core.Graphics
{
    /// <summary>
    /// Always rejects the hit, so UI raycasts pass through this graphic.
    /// </summary>
    public class IgnoreRaycast : MonoBehaviour, ICanvasRaycastFilter
    {
        /// <summary>
        /// Modifies the sensitivity of the raycast.
        /// </summary>
        public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
        {
            return false;
        }
    }
}
