/*
 * Keeps a ScrollRect pinned to its bottom while the user is already there. The scroll listener
 * records whether the vertical position is within 0.001 of 0, the bottom. Each size change of this
 * object's RectTransform then snaps the position back to 0 while that flag is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Common
{
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollRectAutoDown : UIBehaviour
    {
        private ScrollRect m_scrollRect;
        private bool activeAutoDown;
        protected override void Awake()
        {
            m_scrollRect = GetComponent<ScrollRect>();
            m_scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
            activeAutoDown = m_scrollRect.verticalNormalizedPosition < 0.001f;
        }

        protected override void OnDestroy()
        {
            m_scrollRect.onValueChanged.RemoveListener(OnScrollValueChanged);
            activeAutoDown = false;
            m_scrollRect = null;
        }

        private void OnScrollValueChanged(Vector2 values)
        {
            // Scrolling up even slightly turns auto-down off until the user returns to the bottom.
            activeAutoDown = values.y < 0.001f;
        }

        protected override void OnRectTransformDimensionsChange()
        {
            if (m_scrollRect != null && activeAutoDown)
            {
                m_scrollRect.verticalNormalizedPosition = 0;
            }
        }
    }
}
