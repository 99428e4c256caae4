/*
 * Drives an invitation dialog where the user types a name. The OK and close clicks are exposed as
 * button events for other code to subscribe to. On mobile, Awake resizes the window, the buttons
 * and the fonts from the serialized values. On every platform it hides both status messages and
 * makes the close button destroy the window. ShowError re-enables OK and shows the error. SetValid
 * leaves only the validation message showing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Pelnerix.OMG.UI.Chat
{
    internal class ChatInvitationWindow : MonoBehaviour
    {
        [SerializeField]private InputField m_userNameInput;
        [SerializeField]private Button m_okButton;
        [SerializeField]private Button m_closeButton;
        [SerializeField]private Text m_messageValidation;
        [SerializeField]private Text m_messageError;
        
        [SerializeField]private Text m_message;
        [SerializeField]private Text m_ButtonText;
        
        [Header("Mobile")]
        [SerializeField]private int m_windowWidth = 1000;
        [SerializeField]private int m_messageFontSize = 48;
        [SerializeField]private Vector2 m_buttonSize = new Vector2(400, 80);
        [SerializeField]private int m_buttonFontSize = 48;
        [SerializeField]private int m_buttonCloseSize = 70;
        
        /// <summary>
        /// It reads the input's current text on each access, untrimmed.
        /// </summary>
        public string UserName { get { return m_userNameInput.text; } }
        /// <summary>
        /// Returns the button's own event, so listeners added here attach directly to the button.
        /// </summary>
        public Button.ButtonClickedEvent onClickOK { get { return m_okButton.onClick; } }
        public Button.ButtonClickedEvent onClickClose { get { return m_closeButton.onClick; } }

        private void Awake()
        {
            // Only mobile builds are resized; other platforms keep the sizes set on the prefab.
            if(Application.isMobilePlatform)
            {
                var rect = GetComponent<RectTransform>();
                rect.SetWidth(m_windowWidth);
                var rectCloseButton = m_closeButton.GetComponent<RectTransform>();
                rectCloseButton.SetHeight(m_buttonCloseSize);
                rectCloseButton.SetWidth(m_buttonCloseSize);
                var rectOKButton = m_okButton.GetComponent<RectTransform>();
                rectOKButton.SetWidth(m_buttonSize.x);
                rectOKButton.SetHeight(m_buttonSize.y);
                m_ButtonText.fontSize = m_buttonFontSize;
                m_messageError.fontSize = m_messageFontSize;
                m_message.fontSize = m_messageFontSize;
            }
            // Both messages start hidden whatever the platform.
            m_messageError.gameObject.SetActive(false);
            m_messageValidation.gameObject.SetActive(false);
            // Close runs alongside any listeners that callers add through onClickClose.
            onClickClose.AddListener(Close);
        }

        public void ShowError()
        {
            // OK becomes clickable again so the user can retry after an error.
            SetButtonOKInteractable(true);
            m_messageError.gameObject.SetActive(true);
        }

        public void SetValid()
        {
            // With both buttons hidden, dismissing the window is left to code that calls Close.
            m_closeButton.gameObject.SetActive(false);
            m_messageError.gameObject.SetActive(false);
            m_messageValidation.gameObject.SetActive(true);
            m_okButton.gameObject.SetActive(false);
        }

        public void Close()
        {
            // The GameObject is removed at once rather than at frame end. Held references to it
            // then compare equal to null.
            DestroyImmediate(gameObject);
        }

        public void SetButtonOKInteractable(bool interactable)
        {
            m_okButton.interactable = interactable;
        }
    }
}
