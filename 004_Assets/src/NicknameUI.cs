/*
 * Unity menu for entering a nickname. Start wires the input field to raise OnNicknameChanged on
 * each edit and the send button to raise OnNicknameSelected. It then clears the message and the
 * input, and disables the button until a listener enables it through SetButtonInteractable.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using UnityEngine;
using UnityEngine.UI;

public class NicknameUI : AnimatedMenu
{
    #region events
    public event Action OnNicknameSelected;
    public event Action OnNicknameChanged;
    #endregion

    #region properties
    public string Nickname
    {
        get { return m_nicknameInput.text; }
        set
        {
            // Skips writing an unchanged value so no extra change event is raised.
            if (m_nicknameInput.text.Equals(value))
            {
                return;
            }

            m_nicknameInput.text = value;
        }
    }

    public string Text
    {
        get { return m_text.text;}
        set
        {
            m_text.text = value;
            // The message container is shown only while the text is non-empty.
            m_textContainer.SetActive(!string.IsNullOrEmpty(value));
        }
    }
    #endregion

    #region fields
    [SerializeField]
    protected InputField m_nicknameInput = null;
    [SerializeField]
    protected Button m_sendButton = null;
    [SerializeField]
    protected GameObject m_textContainer = null;
    [SerializeField]
    protected Text m_text = null;
    #endregion

    #region methods
    protected void Start()
    {
        m_nicknameInput.onValueChanged.AddListener((arg0) => OnNicknameChanged.SafeInvoke());
        m_sendButton.onClick.AddListener(() => OnNicknameSelected.SafeInvoke());
        // Hides the message container at startup.
        Text = string.Empty;
        m_nicknameInput.text = string.Empty;
        SetButtonInteractable(false);
    }

    public void SetButtonInteractable(bool interactable)
    {
        m_sendButton.interactable = interactable;
    }

    public void SetInputInteractable(bool interactable)
    {
        m_nicknameInput.interactable = interactable;
    }
    #endregion
}
