/*
 * List row for a received contact invitation. It exposes the click events of the accept and reject
 * buttons for the owner to subscribe. On mobile platforms, Awake runs the base setup first and
 * then resizes the row, photo, name text and both buttons from inspector values.
 */
using Assets.Art.UI.NewUI.Code.Chat.ContactList;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    public class ContactInvitationItemUI : AbstractContactItemUI
    {
        #region Serialized Fields

        [SerializeField]
        Button m_acceptButton;

        [SerializeField]
        Button m_rejectButton;

        [Header("Mobile")]
        [SerializeField]
        private float m_mobilePreferedHeight;
        [SerializeField]
        private int m_mobileUserNamefontSize;
        [SerializeField]
        private int m_mobileButtonsSize;

        #endregion

        #region Public Members

        /// <summary>
        /// Both properties hand out the button's own event, so subscribers are called directly by
        /// the button.
        /// </summary>
        public Button.ButtonClickedEvent onClickAccept
        {
            get { return m_acceptButton.onClick; }
        }

        public Button.ButtonClickedEvent onClickReject
        {
            get { return m_rejectButton.onClick; }
        }

        #endregion

        #region Unity APIs

        protected override void Awake ()
        {
            base.Awake();
            if (Application.isMobilePlatform)
            {
                // Example: a preferred height of 120 gives a 110×110 photo, leaving 10 units of
                // the row's height free. Both buttons become squares of m_mobileButtonsSize.
                this.gameObject.GetComponent<LayoutElement>().preferredHeight = m_mobilePreferedHeight;
                var element = m_photo.gameObject.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobilePreferedHeight - 10;
                element.preferredWidth = m_mobilePreferedHeight - 10;
                m_name.fontSize = m_mobileUserNamefontSize;
                element = m_acceptButton.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobileButtonsSize;
                element.preferredWidth = m_mobileButtonsSize;
                element = m_rejectButton.GetComponent<LayoutElement>();
                element.preferredHeight = m_mobileButtonsSize;
                element.preferredWidth = m_mobileButtonsSize;
            }
        }

        #endregion
    }
}
