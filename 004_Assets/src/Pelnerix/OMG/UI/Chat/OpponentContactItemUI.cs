/*
 * List row for an opponent, exposing the click event of an add-to-friend button.
 * HideAddToFriendButton hides that button, for example when the opponent should not be offered as
 * a friend. On mobile platforms Awake sets the row height and the name font size. It makes the
 * photo square at 10 units less than the row height, and sizes the button's container.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class OpponentContactItemUI : AbstractContactItemUI
    {
        #region Serialized Fields

        [SerializeField]
        Button m_addToFriendButton;

        [Header("Mobile")]
        [SerializeField]
        private float m_mobilePreferedHeight;
        [SerializeField]
        private int m_mobileUserNamefontSize;
        [SerializeField]
        private int m_mobileButtonsSize;

        #endregion

        #region Public Members

        public Button.ButtonClickedEvent onClickAddToFriend
        {
            get { return m_addToFriendButton.onClick; }
        }
        #endregion

        #region Public Methods.

        /// <summary>
        /// Deactivates the button's GameObject; nothing shown here turns it back on.
        /// </summary>
        public void HideAddToFriendButton()
        {
            m_addToFriendButton.gameObject.SetActive(false);
        }

        #endregion

        #region Unity API

        protected override void Awake()
        {
            base.Awake();
            if (Application.isMobilePlatform)
            {
                this.gameObject.GetComponent<LayoutElement>().preferredHeight = m_mobilePreferedHeight;
                var element = m_photo.gameObject.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobilePreferedHeight - 10;
                element.preferredWidth = m_mobilePreferedHeight - 10;
                m_name.fontSize = m_mobileUserNamefontSize;
                // Sizes the LayoutElement of the button's parent rather than the button itself, so
                // the container holding the button becomes a square of m_mobileButtonsSize.
                element = m_addToFriendButton.transform.parent.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobileButtonsSize;
                element.preferredWidth = m_mobileButtonsSize;
            }
        }

        #endregion
    }
}
