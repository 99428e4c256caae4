/*
 * Misc options panel with a language dropdown, a cache-clean button and an intro-video button.
 * Setup fills the dropdown from the supported language list and selects the saved language.
 * Picking an entry either applies the language at once or only saves it, and an info label shows
 * while the saved language differs from the active one. Language changes raised elsewhere resync
 * the dropdown, and a flag stops the resulting value change from being handled again. Cleaning the
 * cache goes through a confirmation popup and then quits.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;

using Assets.Code.Game.Main;

// ReSharper disable once CheckNamespace
public class OptionCategoryMisc : OptionCategory
{
    #region "Fields"
    [SerializeField]
    [Header("Misc")]
    private Dropdown m_languageDropdown;

    [SerializeField]
    private GameObject m_languageInfo;

    [SerializeField]
    private Button m_cleanCacheButton;

    [SerializeField]
    private Button m_displayIntroVideoButton;

    /// <summary>
    /// True only while OnExternalLanguageChange moves the dropdown, so OnLanguageChanged ignores
    /// the value change this raises instead of saving or applying the language again.
    /// </summary>
    private bool m_externalLanguageChange;
    #endregion

    public override void Setup()//(Initializes the language options for the drop-down list)
    {
        // Cleared even without a singleton, which leaves the dropdown empty in that case.
        m_languageDropdown.ClearOptions();

        if (GameSingleton.HasInstance)
        {
            SupportedLanguageList.Entry[] langData = GameSingleton.Instance.SupportedLanguageList.data;

            int optionCount = langData.Length;
            string langCode = PlayerPreferences.LastLangCode;
            // Stays -1 when the saved code matches no entry, and that value goes straight to the
            // dropdown; with duplicate codes the last match wins.
            int indexCodeSelected = -1;

            var options = new System.Collections.Generic.List<Dropdown.OptionData>(optionCount);
            for (int i = 0; i < optionCount; ++i)
            {
                SupportedLanguageList.Entry langEntry = langData[i];

                // Options follow the order of the language list, so a dropdown index maps straight
                // back to langData in OnLanguageChanged.
                Dropdown.OptionData optionData = new Dropdown.OptionData(langEntry.name.ToUpper(), langEntry.flag);
                options.Add(optionData);

                if (langEntry.code == langCode)
                {
                    indexCodeSelected = i;
                }
            }
            m_languageDropdown.AddOptions(options);

            m_languageDropdown.value = indexCodeSelected;
            m_languageDropdown.RefreshShownValue();
        }

        UpdateLanguageInfoTextVisibility();
    }

    /// <summary>
    /// Listeners are added here and removed in OnDisable, so the dropdown and buttons react only
    /// while this category is enabled.
    /// </summary>
    protected void OnEnable()
    {
        m_languageDropdown.onValueChanged.AddListener(OnLanguageChanged);
        m_cleanCacheButton.onClick.AddListener(OnCleanCacheButtonClicked);
        m_displayIntroVideoButton.onClick.AddListener(OnDisplayIntroVideoButtonClicked);

        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnLanguageChanged += OnExternalLanguageChange;
        }
    }

    protected void OnDisable()
    {
        m_languageDropdown.onValueChanged.RemoveListener(OnLanguageChanged);
        m_cleanCacheButton.onClick.RemoveListener(OnCleanCacheButtonClicked);
        m_displayIntroVideoButton.onClick.RemoveListener(OnDisplayIntroVideoButtonClicked);

        if (GameSingleton.HasInstance)
        {
            GameSingleton.Instance.OnLanguageChanged -= OnExternalLanguageChange;
        }
    }

    #region "Callbacks"
    private void OnCleanCacheButtonClicked()
    {
        if (!GameSingleton.HasInstance)
            return;

        // Popup to warn the player about loosing connection to the game
        string yesText = GameSingleton.GetBootText(i18nBootKey.OPTION_CLEAN_CACHE_ACTION.ToString());
        string noText = GameSingleton.GetBootText(i18nBootKey.CANCEL.ToString());
        string title = GameSingleton.GetBootText(i18nBootKey.OPTION_CLEAN_CACHE_POPUP_TITLE.ToString());
        string text = GameSingleton.GetBootText(i18nBootKey.OPTION_CLEAN_CACHE_POPUP_MESSAGE.ToString());
        string message = GameSingleton.GetBootText(i18nBootKey.OPTION_CLEAN_CACHE_POPUP_CONFIRM.ToString());

        PopupInfoUI popup = PopupInfoUI.DisplayWarning(title, text, message, yesText, noText);
        // The lambda captures the popup so that CleanCacheAndQuit can chain onto its close.
        popup.setOnYesAction(() => CleanCacheAndQuit(popup));

        popup.setOnNoAction(popup.Close);
    }

    private void CleanCacheAndQuit(PopupInfoUI popup)
    {
        // When the options UI is found, the closes chain: the popup closes, then the options UI
        // closes, then the cache is cleaned and the game quits. Otherwise the clean runs right
        // after the popup closes.
        OptionUI optionUi = UICreator.Instance.GetUI<OptionUI>(ResourcesLoader.UIMenu.OptionUI);
        if (null != optionUi)
        {
            optionUi.OnCloseComplete += GameSingleton.CleanCacheAndQuit;
            popup.OnCloseComplete += optionUi.Close;
            popup.Close();
        }
        else
        {
            popup.OnCloseComplete += GameSingleton.CleanCacheAndQuit;
            popup.Close();
        }
    }

    /// <summary>
    /// Plays the intro clip full screen from the given resource path.
    /// </summary>
    private void OnDisplayIntroVideoButtonClicked()
    {
        Pelnerix.Core.UI.VideoPlayer.VideoPlayer.PlayFullScreenMovie("intro/intro");
    }

    private void OnLanguageChanged(int value)
    {
        //If External Language Change, not needed.
        if (!GameSingleton.HasInstance || m_externalLanguageChange)
            return;

        SupportedLanguageList.Entry[] langData = GameSingleton.Instance.SupportedLanguageList.data;
        SupportedLanguageList.Entry langEntry = langData[value];

        MainStateBehaviour currentState = MainStateMachine.Instance.CurrentState;
        // On the login screen (run inside IntroState) the language switches at once; elsewhere it
        // is only saved and the info text tells the player it applies later.
        if (currentState is LoginState || currentState is IntroState)
        {
            GameSingleton.Instance.ChangeLanguage(langEntry.code);
        }
        else
        {
            // After saving, the re-check shows the info text, because the saved code now differs
            // from the active language.
            PlayerPreferences.LastLangCode = langEntry.code;
            PlayerPreferences.Save();
            UpdateLanguageInfoTextVisibility();
        }
    }

    private void UpdateLanguageInfoTextVisibility()
    {
        if (GameSingleton.HasInstance)
        {
            var langData = GameSingleton.Instance.Language;
            if (null == langData)
            {
                // Without active language data there is nothing to compare, so the info text is
                // hidden.
                m_languageInfo.SetActive(false);
            }
            else
            {
                // The comparison ignores case, so a saved "EN" with an active "en" hides the text;
                // any other mismatch shows it.
                bool visible = !PlayerPreferences.LastLangCode.Equals(langData.code, System.StringComparison.OrdinalIgnoreCase);

                m_languageInfo.SetActive(visible);
            }
        }
        else
        {
            m_languageInfo.SetActive(false);
        }
    }

    private void OnExternalLanguageChange()
    {
        m_externalLanguageChange = true;

        string langCode = PlayerPreferences.LastLangCode;
        SupportedLanguageList.Entry[] langData = GameSingleton.Instance.SupportedLanguageList.data;
        for (int i = 0, count = langData.Length; i < count; ++i)
        {
            SupportedLanguageList.Entry langEntry = langData[i];
            if (langEntry.code == langCode)
            {
                // Setting value fires onValueChanged when the index changes, and the flag set
                // above makes OnLanguageChanged ignore it.
                m_languageDropdown.value = i;
                m_languageDropdown.RefreshShownValue();
                break;
            }
        }

        UpdateLanguageInfoTextVisibility();

        m_externalLanguageChange = false;
    }
    #endregion
}
