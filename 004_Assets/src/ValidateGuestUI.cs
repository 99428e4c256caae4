/*
 * Unity menu holding the guest validation form. Start wires each input to a change event, the send
 * button to OnInfosSelected, and the later and success buttons to closing actions, then clears all
 * fields and disables sending. Init picks the steam or non-steam guideline text and shows or hides
 * the open button. Opening the inner window sets the animator's WindowIsOpen flag, waiting for the
 * menu to finish opening if needed, and resets the form, while OnSuccess swaps the form for the
 * success view.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ValidateGuestUI : AnimatedMenu
{
    #region events
    public event Action OnEmailChanged;
    public event Action OnPasswordChanged;
    public event Action OnNicknameChanged;

    public event Action OnInfosSelected;
    #endregion

    #region properties
    public string Email
    {
        get { return m_emailInput.text; }
        set
        {
            // Equal values are skipped so no change event is raised; the same guard applies to the
            // other input properties.
            if (m_emailInput.text.Equals(value))
            {
                return;
            }

            m_emailInput.text = value;
        }
    }

    public string Nickname
    {
        get { return m_nicknameInput.text; }
        set
        {
            if (m_nicknameInput.text.Equals(value))
            {
                return;
            }

            m_nicknameInput.text = value;
        }
    }

    public string Password
    {
        get { return m_passwordInput.text; }
        set
        {
            if (m_passwordInput.text.Equals(value))
            {
                return;
            }

            m_passwordInput.text = value;
        }
    }

    public string PasswordConfirm
    {
        get { return m_passwordConfirmInput.text; }
        set
        {
            if (m_passwordConfirmInput.text.Equals(value))
            {
                return;
            }

            m_passwordConfirmInput.text = value;
        }
    }

    public string Text
    {
        get { return m_text.text;}
        set
        {
            m_text.text = value;
            // Empty text hides the container.
            m_textContainer.SetActive(!string.IsNullOrEmpty(value));
        }
    }
    #endregion

    #region fields
    [SerializeField]
    protected Button m_openButton = null;
    [SerializeField]
    protected InputField m_emailInput = null;
    [SerializeField]
    protected InputField m_nicknameInput = null;
    [SerializeField]
    protected InputField m_passwordInput = null;
    [SerializeField]
    protected InputField m_passwordConfirmInput = null;
    /// <summary>
    /// The form and success containers are always toggled as opposites, by OnSuccess and
    /// DoOpenWindow.
    /// </summary>
    [SerializeField]
    private GameObject m_formContainer = null;
    [SerializeField]
    private GameObject m_successContainer = null;
    [SerializeField]
    protected Button m_sendButton = null;
    [SerializeField]
    protected Button m_laterButton = null;
    [SerializeField]
    protected Button m_successButton = null;
    [SerializeField]
    protected Text m_guidelines = null;
    [SerializeField]
    protected Text m_text = null;
    [SerializeField]
    protected GameObject m_textContainer = null;
    #endregion

    #region methods
    protected void Start()
    {
        m_openButton.onClick.AddListener(OpenWindow);
        m_emailInput.onValueChanged.AddListener((arg0) => OnEmailChanged.SafeInvoke());
        m_passwordInput.onValueChanged.AddListener((arg0) => OnPasswordChanged.SafeInvoke());
        // Confirmation edits raise the password event too, so the match is rechecked whichever
        // field changes.
        m_passwordConfirmInput.onValueChanged.AddListener((arg0) => OnPasswordChanged.SafeInvoke());
        m_nicknameInput.onValueChanged.AddListener((arg0) => OnNicknameChanged.SafeInvoke());
        m_sendButton.onClick.AddListener(() => OnInfosSelected.SafeInvoke());
        m_laterButton.onClick.AddListener(CloseWindow);
        m_successButton.onClick.AddListener(Close);
        Text = string.Empty;
        m_nicknameInput.text = string.Empty;
        m_emailInput.text = string.Empty;
        m_passwordInput.text = string.Empty;
        m_passwordConfirmInput.text = string.Empty;
        // Sending starts disabled and is enabled only through SetButtonInteractable, for example
        // by the owner's validity check.
        SetButtonInteractable(false);
    }

    public void Init(bool steam, bool withButton = true)
    {
        m_openButton.gameObject.SetActive(withButton);
        m_guidelines.text = steam ? GameSingleton.GetText(i18nBootKey.VALIDATE_GUEST_STEAM_GUIDELINES) : GameSingleton.GetText(i18nBootKey.VALIDATE_GUEST_GUIDELINES);
    }

    public void OnSuccess()
    {
        m_successContainer.SetActive(true);
        m_formContainer.SetActive(false);
    }

    public void SetButtonInteractable(bool interactable)
    {
        m_sendButton.interactable = interactable;
    }

    /// <summary>
    /// Toggles all four inputs together; the send button is handled separately by
    /// SetButtonInteractable.
    /// </summary>
    public void SetInputInteractable(bool interactable)
    {
        m_nicknameInput.interactable = interactable;
        m_emailInput.interactable = interactable;
        m_passwordInput.interactable = interactable;
        m_passwordConfirmInput.interactable = interactable;
    }

    /// <summary>
    /// If the menu is not open yet, DoOpenWindow is deferred to the next OnOpenComplete through a
    /// handler that removes itself, so it runs once.
    /// </summary>
    public void OpenWindow()
    {
        if (IsOpen)
        {
            DoOpenWindow();
        }
        else
        {
            OnOpenComplete += OpenWindowCallbackOnce;
        }
    }

    private void CloseWindow()
    {
        // The later button only clears the animator flag; field contents stay until the window is
        // reopened.
        Animator.SetBool("WindowIsOpen", false);
    }

    private void OpenWindowCallbackOnce()
    {
        DoOpenWindow();
        OnOpenComplete -= OpenWindowCallbackOnce;
    }

    /// <summary>
    /// Clearing non-empty fields raises their change events, so listeners revalidate; with the
    /// email now empty, a check like ValidateGuest's disables sending.
    /// </summary>
    public void DoOpenWindow()
    {
        Animator.SetBool("WindowIsOpen", true);
        Email = string.Empty;
        Password = string.Empty;
        PasswordConfirm = string.Empty;
        Nickname = string.Empty;
        m_successContainer.SetActive(false);
        m_formContainer.SetActive(true);
    }
    #endregion
}
