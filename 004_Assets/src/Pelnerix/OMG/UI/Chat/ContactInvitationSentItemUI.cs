/*
 * List row for an invitation the player has sent, exposing the cancel button's click event. On
 * mobile platforms Awake sets the row height and the name font size. It makes the photo square at
 * 10 units less than the row height, and makes the cancel button square.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactInvitationSentItemUI : AbstractContactItemUI 
    {
        #region Serialized Fields

        [SerializeField]
        Button m_cancelButton;

        [SerializeField]
        [Header("Mobile")]
        private float m_mobilePreferedHeight;
        [SerializeField]
        private int m_mobileUserNamefontSize;
        [SerializeField]
        private int m_mobileButtonsSize;

        #endregion

        #region Public Members

        public Button.ButtonClickedEvent onClickCancel
        {
            get { return m_cancelButton.onClick; }
        }

        #endregion

        #region Unity APIs

        protected override void Awake ()
        {
            if (Application.isMobilePlatform)
            {
                // Example: m_mobilePreferedHeight of 100 gives a 90×90 photo. The cancel button's
                // side is m_mobileButtonsSize.
                this.gameObject.GetComponent<LayoutElement>().preferredHeight = m_mobilePreferedHeight;
                var element = m_photo.gameObject.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobilePreferedHeight - 10;
                element.preferredWidth = m_mobilePreferedHeight - 10;
                m_name.fontSize = m_mobileUserNamefontSize;
                element = m_cancelButton.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobileButtonsSize;
                element.preferredWidth = m_mobileButtonsSize;
            }
        }

        #endregion
    }
}
