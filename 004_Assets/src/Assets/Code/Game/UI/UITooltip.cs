/*
 * Shows a tooltip object while the pointer is over this UI element and hides it on exit, but only
 * while the text label holds non-empty text. On wake and on each enable it puts the tooltip's own
 * Canvas one sorting step above the nearest enclosing Canvas, so the tooltip draws over its
 * surroundings.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Code.Game.UI
{
    public class UITooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField]
        private GameObject m_tooltip = null;

        [SerializeField]
        private Text m_text = null;

        private void Awake()
        {
            Display( false );
            UpdateSortingOrder();
        }

        private void OnEnable()
        {
            UpdateSortingOrder();
        }

        private void UpdateSortingOrder()
        {
            Canvas parent = this.GetComponentInParent<Canvas>();
            if (parent == null)
            {
                return;
            }

            Canvas tooltipCanvas = m_tooltip.GetComponent<Canvas>();
            if (tooltipCanvas == null)
            {
                return;
            }

            // For example, an enclosing canvas at order 5 gives the tooltip order 6; if either
            // canvas is missing, nothing changes.
            tooltipCanvas.sortingOrder = parent.sortingOrder + 1;
        }

        public string Text
        {
            get
            {
                return m_text == null ? null : m_text.text;
            }
            set
            {
                if ( m_text != null )
                {
                    m_text.text = value;
                }
            }
        }

        /// <summary>
        /// Implement IPointerEnterHandler
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerEnter( PointerEventData eventData )
        {
            Display( true );
        }

        /// <summary>
        /// Implement IPointerExitHandler
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerExit( PointerEventData eventData )
        {
            Display( false );
        }

        private void Display( bool display )
        {
            // Null or empty text keeps the tooltip hidden even on pointer enter, including when no
            // text label is assigned.
            m_tooltip.SetActive( display && !string.IsNullOrEmpty( Text ) );
        }
    }
}
