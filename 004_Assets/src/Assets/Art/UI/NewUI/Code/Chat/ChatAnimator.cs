/*
 * Slides the contact window's parent RectTransform in and out horizontally with LeanTween, and
 * tracks whether it is open in a flag that the Open setter, SetClosed and the tween methods share.
 * Awake must run first, because every other member uses the cached rect. Opening activates the
 * window before it slides to x 0. Closing slides it to an x equal to its own width and deactivates
 * it only when the tween completes. SetClosed jumps straight to the closed state with no
 * animation.
 */
using Pelnerix.OMG.UI.Chat;
using UnityEngine;

namespace Assets.Art.UI.NewUI.Code.Chat
{
    class ChatAnimator : MonoBehaviour
    {
        [SerializeField] private ContactListWindow m_contactWindow;
        [SerializeField] private float m_closeDuration = 0.1f;
        [SerializeField] private LeanTweenType m_easeOpen = LeanTweenType.easeInOutSine;
        [SerializeField] private LeanTweenType m_easeClose = LeanTweenType.easeInOutSine;

        private RectTransform m_contactRect;
        private bool m_contactOpen;

        public bool ContactOpen { get { return m_contactOpen; } }

        private void Awake()
        {
            // The parent, not the window itself, is what every tween and SetClosed move.
            m_contactRect = m_contactWindow.transform.parent.GetComponent<RectTransform>();
        }

        public void SetClosed()
        {
            m_contactOpen = false;
            m_contactRect.anchoredPosition = m_contactRect.anchoredPosition.WithX(ContactPositionClosed);
            // With no tween involved, the window is hidden at once.
            m_contactWindow.gameObject.SetActive(false);
        }

        /// <summary>
        /// Write-only: true starts the open tween and false starts the close tween. The returned
        /// LTDescr is discarded.
        /// </summary>
        public bool Open
        {
            set
            {
                if (value)
                {
                    OpenContact();
                }
                else
                {
                    CloseContact();
                }
            }
        }

        private LTDescr OpenContact()
        {            
            m_contactOpen = true;            
            // It is activated before the tween starts so the slide-in is visible.
            m_contactWindow.gameObject.SetActive(true);

            // m_closeDuration sets the duration in both directions.
            return LeanTween.moveX(m_contactRect, ContactPositionOpened, m_closeDuration).setEase(m_easeOpen);
        }

        private LTDescr CloseContact()
        {
            // The flag drops at once, so ContactOpen reports closed while the panel is still
            // sliding out.
            m_contactOpen = false;           
            return LeanTween.moveX(m_contactRect, ContactPositionClosed, m_closeDuration).setEase(m_easeClose)
                .setOnComplete(() =>
                {                    
                    m_contactWindow.gameObject.SetActive(false);
                });
        }

        private float ContactPositionClosed
        {
            get
            {
                // The closed offset equals the rect's full width: a width of 400 gives an anchored
                // x of 400.
                return m_contactRect.rect.width;
            }
        }

        private float ContactPositionOpened
        {
            get
            {
                return 0;
            }
        }

        public void CloseConversation()
        {
        }


    }
}
