/*
 * Shows a server message on a panel tinted by the message type, then lays the panel out for the
 * new text.
 */
using static Pelnerix.OMG.OmgPublicProtocol;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.Art.UI.NewUI.Code.Chat.Notifications
{
    public class ServerNotification : AbstractNotification
    {
        [SerializeField]
        Text m_text;

        [SerializeField]
        Image m_panelImage;

        [SerializeField]
        [Header("colors")]
        Color m_infoColor;

        [SerializeField]
        Color m_alertColor;

        public void SetText(string text, ServiceMessage.Types.MessageType messageType)
        {
            m_text.text = text;
            m_panelImage.color = GetColorFor(messageType);
            // Layout runs after the text is assigned, so it is computed from the new content.
            LayoutForText(m_text);
        }

        Color GetColorFor(ServiceMessage.Types.MessageType messageType)
        {
            switch (messageType)
            {
                case ServiceMessage.Types.MessageType.INFO:
                    return m_infoColor;
                case ServiceMessage.Types.MessageType.ALERT:
                    return m_alertColor;
                default:
                    // Any type other than INFO and ALERT falls back to the info color.
                    return m_infoColor;
            }
        }
    }

}
