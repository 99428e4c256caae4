/*
 * Drives a general message popup with a title, description, subject, optional sub-description and
 * either an OK button or a Yes/No pair. Callers fill the content with one of the setInfo variants,
 * add button listeners and apply a style that sets colors, picture, background and open sound,
 * then call Open. The static helpers bundle these steps for common warnings, errors, alerts and
 * successes. Open remembers the previously selected UI object and registers Submit and Cancel
 * shortcuts that simulate clicks on the visible buttons, and Close undoes both.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;

public class PopupInfoUI : AnimatedMenu
{
    [SerializeField]
    protected Image m_picto;

    [SerializeField]
    protected Text m_titleText;

    [SerializeField]
    protected Text m_descriptionText;

    [SerializeField]
    protected Text m_subjectText;

    [SerializeField]
    protected Text m_subDescriptionText;

    [SerializeField]
    protected Image m_blackBackground;

    [SerializeField]
    protected Image m_background;

    [SerializeField]
    protected ContentSizeFitter m_contentSizeFitter;

    [Header("Buttons")]
    [SerializeField]
    protected GameObject m_buttonDummy;

    [SerializeField]
    protected Button m_buttonYes;

    [SerializeField]
    protected Button m_buttonNo;

    [SerializeField]
    protected Button m_buttonOk;

    [Header("Resources")]
    [SerializeField]
    protected PopupInfoResources m_resoures;


    /// <summary>
    /// Selection held before Open, restored by Close so keyboard or gamepad focus returns to where
    /// it was.
    /// </summary>
    private GameObject m_previousSelected;
    /// <summary>
    /// Set by ApplyStyle; when it is null, Open plays no sound.
    /// </summary>
    private FMODAsset m_openSound;


    public PopupInfoResources Resources { get { return m_resoures; } }


    /// <summary>
    /// Moves the transform that carries the ContentSizeFitter; the in-game error helper sets it to
    /// the origin.
    /// </summary>
    public Vector3 ContentPos { set { m_contentSizeFitter.transform.localPosition = value; } }


    /// <summary>
    /// Listeners are added, not replaced, so each call stacks another handler on the button;
    /// returning this lets the setters be chained.
    /// </summary>
    public PopupInfoUI setOnYesAction(UnityAction action)
    {
        m_buttonYes.onClick.AddListener(action);
        return this;
    }


    public PopupInfoUI setOnNoAction(UnityAction action)
    {
        m_buttonNo.onClick.AddListener(action);
        return this;
    }


    public PopupInfoUI setOnOkAction(UnityAction action)
    {
        m_buttonOk.onClick.AddListener(action);
        return this;
    }


    public void setInfoOk(string title, string message, string subjectName, string okButtonText)
    {
        setInfo(title, message, subjectName);

        // setInfo hides the description when the message is empty, but this turns it back on
        // regardless.
        m_descriptionText.gameObject.SetActive(true);

        // setInfo switches the button row off, so it must be re-enabled after that call.
        m_buttonDummy.SetActive(true);

        m_buttonYes.gameObject.SetActive(false);
        m_buttonNo.gameObject.SetActive(false);
        m_buttonOk.gameObject.SetActive(true);

        // Writes the label of the first Text found among the button's children.
        m_buttonOk.GetComponentInChildren<Text>().text = okButtonText;
    }


    public void setInfoYesNo(string title, string message, string subjectName, string yesButtonText, string noButtonText)
    {
        setInfo(title, message, subjectName);

        m_descriptionText.gameObject.SetActive(true);

        m_buttonDummy.SetActive(true);

        m_buttonYes.gameObject.SetActive(true);
        m_buttonNo.gameObject.SetActive(true);
        m_buttonOk.gameObject.SetActive(false);

        m_buttonYes.GetComponentInChildren<Text>().text = yesButtonText;
        m_buttonNo.GetComponentInChildren<Text>().text = noButtonText;
    }


    /// <summary>
    /// Variant with no buttons: only the row is hidden, and the Yes, No and OK buttons keep
    /// whatever active state they had.
    /// </summary>
    public void setInfo(string title, string message, string subjectName)
    {
        m_buttonDummy.SetActive(false);

        SetText(m_titleText, title);
        SetText(m_descriptionText, message);
        SetText(m_subjectText, subjectName);
    }


    private void SetText(Text text, string message)
    {
        // Empty or null strings hide the text object, so unused fields take no space in the
        // layout.
        text.gameObject.SetActive(!string.IsNullOrEmpty(message));
        text.text = message;
    }


    public void SetDescriptionText(string message)
    {
        SetText(m_descriptionText, message);
    }


    public void SetSubDescriptionText(string message)
    {
        SetText(m_subDescriptionText, message);
    }


    public void ApplyStyle(PopupInfoStyle style)
    {
        m_picto.sprite = style.m_imageSprite;
        m_titleText.color = style.m_titleColor;
        m_descriptionText.color = style.m_textColor;
        m_subDescriptionText.color = style.m_textColor;
        m_background.WithAlpha(style.m_windowAlpha);
        // The dimming overlay shows only when the style asks for it.
        m_blackBackground.gameObject.SetActive(style.m_showBackground);
        m_openSound = style.m_openSound;
    }


    public void WaitAndClose(float duration)
    {
        StartCoroutine(WaitBeforeClose(duration));
    }


    public override void Open()
    {
        // Captured before the selection changes so Close can restore it.
        m_previousSelected = GameSingleton.EventSystem.currentSelectedGameObject;

        // OK is checked before Yes; setInfoOk and setInfoYesNo never leave both active, so at most
        // one of them becomes the focus target.
        if (m_buttonOk.gameObject.activeInHierarchy)
        {
            GameSingleton.EventSystem.SetSelectedGameObject(m_buttonOk.gameObject);
        }
        if (m_buttonYes.gameObject.activeInHierarchy)
        {
            GameSingleton.EventSystem.SetSelectedGameObject(m_buttonYes.gameObject);
        }

        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);
        ShortcutManager.Register(Shortcut.Cancel, OnShortcutTriggered);

        if (m_openSound != null)
        {
            Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;
            // ReferenceEquals bypasses Unity's overloaded null comparison and tests for a plain
            // null reference.
            if (!ReferenceEquals(null, audioManager))
            {
                audioManager.PlayAsset(m_openSound);
            }
        }

        base.Open();
    }


    public override void Close()
    {
        // Shortcuts are removed only while the popup is open, matching the registration made in
        // Open.
        if (IsOpen)
        {
            ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);
            ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutTriggered);
        }

        if (m_previousSelected != null)
        {
            GameSingleton.EventSystem.SetSelectedGameObject(m_previousSelected);
        }

        base.Close();
    }


    /// <summary>
    /// Cancel presses No when it is shown, and Submit presses OK or Yes, whichever is shown. Both
    /// cases report the shortcut as handled even when no button was clicked, and any other shortcut
    /// returns false.
    /// </summary>
    protected bool OnShortcutTriggered(Shortcut shortcut)
    {
        switch (shortcut)
        {
            case Shortcut.Cancel:
            {
                if (m_buttonNo.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonNo);
                }
            }
            return true;

            case Shortcut.Submit:
            {
                if (m_buttonOk.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonOk);
                }
                if (m_buttonYes.gameObject.activeInHierarchy)
                {
                    EventsUtils.SimulatePointerClickOn(m_buttonYes);
                }
            }
            return true;
        }
        return false;
    }


    private IEnumerator WaitBeforeClose(float duration)
    {
        yield return new WaitForSeconds(duration);
        // The coroutine runs on this component, so the wait ends without closing if the object is
        // disabled or destroyed first.
        Close();
    }

    #region STATIC_METHODS

    /// <summary>
    /// The left and right button texts map to Yes and No, and the popup uses the standard error
    /// style.
    /// </summary>
    public static PopupInfoUI DisplayWarning(string title, string message, string subject, string leftButton, string rightButton)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfoYesNo(title, message, subject, leftButton, rightButton);
        pui.ApplyStyle(pui.Resources.m_standardErrorStyle);
        pui.Open();
        return pui;
    }


    public static PopupInfoUI DisplayInGameError(string message, float duration = 1f)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfo(string.Empty, message, string.Empty);
        pui.ApplyStyle(pui.Resources.m_inGameErrorStyle);
        pui.ContentPos = Vector3.zero;

        // Expects the popup prefab to carry a CanvasGroup. Turning off raycast blocking and
        // interaction lets clicks pass through the in-game error to whatever lies beneath it.
        CanvasGroup canvasGroup = pui.GetComponent<CanvasGroup>();
        canvasGroup.blocksRaycasts = false;
        canvasGroup.interactable = false;

        pui.Open();
        // A duration of zero or less leaves the popup open, so the caller must close it through
        // the returned reference.
        if (duration > 0f)
        {
            pui.WaitAndClose(duration);
        }

        return pui;
    }


    public static PopupInfoUI DisplayError(string message, float duration = 1f)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfo(string.Empty, message, string.Empty);
        pui.ApplyStyle(pui.Resources.m_standardErrorStyle);
        pui.Open();
        if (duration > 0f)
        {
            pui.WaitAndClose(duration);
        }
        return pui;
    }


    /// <summary>
    /// Same layout as DisplayWarning without a subject: retry maps to Yes and cancel maps to No.
    /// </summary>
    public static PopupInfoUI DisplayError(string title, string message, string retryButton, string cancelButton)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfoYesNo(title, message, string.Empty, retryButton, cancelButton);
        pui.ApplyStyle(pui.Resources.m_standardErrorStyle);
        pui.Open();
        return pui;
    }


    public static PopupInfoUI DisplayAlert(string title, string message, string okButton)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfoOk(title, message, string.Empty, okButton);
        pui.ApplyStyle(pui.Resources.m_standardErrorStyle);
        pui.Open();
        return pui;
    }


    /// <summary>
    /// Differs from DisplayAlert only in using the success style.
    /// </summary>
    public static PopupInfoUI DisplaySuccess(string title, string message, string okButton)
    {
        PopupInfoUI pui = UICreator.Instance.CreatePopupInfo();
        pui.setInfoOk(title, message, string.Empty, okButton);
        pui.ApplyStyle(pui.Resources.m_standardSuccessStyle);
        pui.Open();
        return pui;
    }

    #endregion
}
