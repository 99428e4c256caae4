/*
 * Lets the player type a gift code and submit it for consumption through the shop manager. An
 * empty code or the last submitted code is rejected with a popup. Otherwise the request is sent
 * and both buttons stay disabled until one of its three callbacks shows a popup and re-enables
 * them. While the menu is open, Cancel and Submit shortcuts simulate clicks on the background and
 * validate buttons.
 */
using System;
using Assets.Code.Core.UI;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class ShopGiftCodeUI : AnimatedMenu
{
    [SerializeField]
    private InputField m_inputField;

    [SerializeField]
    private Button m_validateButton;

    [SerializeField]
    private Button m_backgroundButton;

    /// <summary>
    /// Raised with the code right after its request is sent; the outcome arrives through the
    /// private callbacks, not here.
    /// </summary>
    public Action<string> OnValidateCode;
    public Action OnReturn;

    /// <summary>
    /// Code of the last request sent, kept whatever its outcome, so resubmitting the same text is
    /// refused.
    /// </summary>
    private string m_lastCode;

    void Start()
    {
        m_validateButton.onClick.AddListener(OnValidateClick);
        m_backgroundButton.onClick.AddListener(OnReturnClick);
    }

    public override void Open()
    {
        ShortcutManager.Register(Shortcut.Cancel, OnShortcutTriggered);
        ShortcutManager.Register(Shortcut.Submit, OnShortcutTriggered);

        base.Open();
    }

    public override void Close()
    {
        // Unregisters only when open, matching the registration made in Open.
        if (IsOpen)
        {
            ShortcutManager.Unregister(Shortcut.Cancel, OnShortcutTriggered);
            ShortcutManager.Unregister(Shortcut.Submit, OnShortcutTriggered);
        }

        base.Close();
    }

    private bool OnShortcutTriggered(Shortcut shortcut)
    {
        switch (shortcut)
        {
            case Shortcut.Cancel:
                EventsUtils.SimulatePointerClickOn(m_backgroundButton);
                break;
            case Shortcut.Submit:
                EventsUtils.SimulatePointerClickOn(m_validateButton);
                break;
            default:
                // Any other shortcut is reported as not handled.
                return false;
        }

        return true;
    }

    private void OnValidateClick()
    {
        string code = m_inputField.text;
        CodValidity validity = CheckCodeValidity(code);

        if (validity == CodValidity.Valid)
        {
            OmgMain.PlayerProfile.HaapiShopManager.RequestConsumeByCode(OnCodeSuccess, OnCodeFail, OnStatusError, code);
            // Stored as soon as the request is sent, before any answer arrives.
            m_lastCode = code;
            BlockUI(true);
            OnValidateCode.SafeInvoke(code);
        }
        else
        {
            var errorCode = i18nTextKey.GIFT_CODE_ERROR_TITLE;
            // Empty and SameAsLast each map to their own message key, and the title key stays as
            // the fallback.
            switch (validity)
            {
                case CodValidity.Empty:
                    errorCode = i18nTextKey.GIFT_CODE_ERROR_CODE_EMPTY;
                    break;
                case CodValidity.SameAsLast:
                    errorCode = i18nTextKey.GIFT_CODE_ERROR_CODE_USED;
                    break;
            }
            var popup = PopupInfoUI.DisplayAlert(
                GameSingleton.GetText(i18nTextKey.GIFT_CODE_ERROR_TITLE),
                GameSingleton.GetText(errorCode),
                GameSingleton.GetText(i18nTextKey.OK)
                );
            popup.setOnOkAction(popup.Close);
        }
    }

    private void OnReturnClick()
    {
        Close();
        OnReturn.SafeInvoke();
    }

    private void BlockUI(bool value)
    {
        m_validateButton.interactable = !value;
        m_backgroundButton.interactable = !value;
    }

    private void OnCodeSuccess()
    {
        var popup = PopupInfoUI.DisplaySuccess(GameSingleton.GetText(i18nTextKey.GIFT_CODE_SUCCESS_TITLE), GameSingleton.GetText(i18nTextKey.GIFT_CODE_SUCCESS_TEXT), GameSingleton.GetText(i18nTextKey.OK));
        popup.setOnOkAction(popup.Close);
        // Only a success clears the field; after an error the typed code stays in place.
        m_inputField.text = String.Empty;
        BlockUI(false);
    }

    /// <summary>
    /// Receives a localized text key, while OnCodeFail receives an error object that supplies its
    /// own message.
    /// </summary>
    private void OnStatusError(i18nTextKey error)
    {
        var popup = PopupInfoUI.DisplayAlert(
            GameSingleton.GetText(i18nTextKey.GIFT_CODE_ERROR_TITLE),
            GameSingleton.GetText(error),
            GameSingleton.GetText(i18nTextKey.OK)
            );
        popup.setOnOkAction(popup.Close);
        BlockUI(false);
    }

    private void OnCodeFail(Assets.Code.Core.Haapi.model.kard.BaseHaapiKardConsumeError status)
    {
        var popup = PopupInfoUI.DisplayAlert(
            GameSingleton.GetText(i18nTextKey.GIFT_CODE_ERROR_TITLE),
            status.getErrorMessage(),
            GameSingleton.GetText(i18nTextKey.OK)
            );
        popup.setOnOkAction(popup.Close);
        BlockUI(false);
    }

    /// <summary>
    /// Checks run in order, null or empty first and then equality with the last sent code. Sending
    /// "A" and then "A" again gives SameAsLast, while "B" is Valid.
    /// </summary>
    private CodValidity CheckCodeValidity(string code)
    {
        if (String.IsNullOrEmpty(code))
        {
            return CodValidity.Empty;
        }

        if (m_lastCode == code)
        {
            return CodValidity.SameAsLast;
        }

        return CodValidity.Valid;
    }

    private enum CodValidity
    {
        Valid,
        Empty,
        SameAsLast,
    }
}
