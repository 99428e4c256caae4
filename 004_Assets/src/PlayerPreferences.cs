using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// The player's settings. Local values are kept in Unity PlayerPrefs: Load reads them, Save
/// writes them back; until Save, changes live only in memory. Decks, game type and customisations
/// are kept on the server (FromServer / SaveOnServer).
/// </summary>
public static partial class PlayerPreferences
{
    public enum SpectatorMode
    {
        SPECTATOR_ENABLED = 0,
        SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS = 1,
        SPECTATOR_DISABLED = 2
    }

    /// <summary>
    /// Below this diagonal, in inches, the screen counts as a phone's.
    /// </summary>
    private const float PhoneMaxDiagonal = 7.0f;

    private const string DefaultLangCode = "EN";

    private static bool s_vsyncOverriden;

    public static event Action OnQualitySettingsChanged;

    public static string LastLangCode { get; set; }
    public static string LastServer { get; set; }
    public static string LastLogin { get; set; }
    public static string LastPassword { get; set; }
    public static bool RememberPassword { get; set; }
    public static bool AutoLogin { get; set; }
    public static bool UseGuest { get; set; }
    public static string GuestLogin { get; set; }
    public static string GuestPassword { get; set; }
    public static bool GPGLoginDisable { get; set; }
    public static bool DisplayVideoOnStart { get; set; }
    public static bool IsLoadingBundle { get; set; }
    public static bool HasVoted { get; set; }
    /// <summary>The date of the newest news seen, as the news list writes it; on a first start, the earliest date.</summary>
    public static string LastSeenNewsDate { get; set; }
    private const string NoNewsSeen = "0001-01-01T00:00:00+00:00";
    public static float MasterVolume { get; set; }
    public static float MusicVolume { get; set; }
    public static float SoundVolume { get; set; }
    public static bool MuteWhenInactive { get; set; }
    public static int VSyncCount { get; set; }
    public static bool PlaygroundTooltipsEnabled { get; set; }
    public static bool CardTooltipsEnabled { get; set; }
    public static bool ShowHelpTooltip { get; set; }
    public static bool TutoShowExpandSpawnArea { get; set; }
    public static bool CollectionCardListFullMode { get; set; }
    public static bool DeckBuildingCardListFullMode { get; set; }
    public static SpectatorMode SpectatorAllowed { get; set; }

    static PlayerPreferences()
    {
        Load();
    }

    public static bool UseMobileUI
    {
        get { return Application.isMobilePlatform; }
    }

    public static bool IsQualityLow
    {
        get { return QualitySettings.GetQualityLevel() == 0; }
    }

    public static bool LowMobile
    {
        get { return Application.isMobilePlatform && IsQualityLow; }
    }

    public static bool Is4_3
    {
        get { return Screen.height > 0 && (float)Screen.width / Screen.height < 1.5f; }
    }

    public static bool IsPhone()
    {
        if (!Application.isMobilePlatform || Screen.dpi <= 0)
        {
            return false;
        }
        float width = Screen.width / Screen.dpi;
        float height = Screen.height / Screen.dpi;
        return Mathf.Sqrt(width * width + height * height) < PhoneMaxDiagonal;
    }

    public static bool VSyncOverriden
    {
        get { return s_vsyncOverriden; }
    }

    /// <summary>
    /// Sets the engine v-sync without changing the saved choice; RestoreVSync puts the choice back.
    /// </summary>
    public static void OverrideVSync(int count)
    {
        s_vsyncOverriden = true;
        QualitySettings.vSyncCount = count;
    }

    public static void RestoreVSync()
    {
        s_vsyncOverriden = false;
        QualitySettings.vSyncCount = VSyncCount;
    }

    public static void UpdateQualitySettings()
    {
        if (OnQualitySettingsChanged != null)
        {
            OnQualitySettingsChanged();
        }
    }

    /// <summary>
    /// Mobile devices run at the lowest quality level.
    /// </summary>
    public static void OptimizeForAndroid()
    {
        QualitySettings.SetQualityLevel(0);
    }

    /// <summary>
    /// Applies the loaded values that drive engine settings and brings values out of range back to
    /// their defaults.
    /// </summary>
    public static void ForceSupportedSettings()
    {
        if (VSyncCount < 0 || VSyncCount > 2)
        {
            VSyncCount = 1;
        }
        if (!s_vsyncOverriden)
        {
            QualitySettings.vSyncCount = VSyncCount;
        }
        MasterVolume = Mathf.Clamp01(MasterVolume);
        MusicVolume = Mathf.Clamp01(MusicVolume);
        SoundVolume = Mathf.Clamp01(SoundVolume);
    }

    /// <summary>
    /// The saved language code could not be loaded: it is set back to the default one. Returns
    /// false when it already was the default, so there is nothing else to try.
    /// </summary>
    public static bool NotifyBadLanguageCode()
    {
        Debug.LogErrorFormat("[PlayerPreferences] Language code '{0}' is not supported.", LastLangCode);
        if (DefaultLangCode.Equals(LastLangCode, StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }
        LastLangCode = DefaultLangCode;
        return true;
    }

    public static void Load()
    {
        LastLangCode = PlayerPrefs.GetString("LastLangCode", DefaultLangCode);
        LastServer = PlayerPrefs.GetString("LastServer", string.Empty);
        LastLogin = PlayerPrefs.GetString("LastLogin", string.Empty);
        LastPassword = PlayerPrefs.GetString("LastPassword", string.Empty);
        RememberPassword = GetBool("RememberPassword", false);
        AutoLogin = GetBool("AutoLogin", false);
        UseGuest = GetBool("UseGuest", false);
        GuestLogin = PlayerPrefs.GetString("GuestLogin", string.Empty);
        GuestPassword = PlayerPrefs.GetString("GuestPassword", string.Empty);
        GPGLoginDisable = GetBool("GPGLoginDisable", false);
        DisplayVideoOnStart = GetBool("DisplayVideoOnStart", true);
        IsLoadingBundle = GetBool("IsLoadingBundle", false);
        MasterVolume = PlayerPrefs.GetFloat("MasterVolume", 1.0f);
        MusicVolume = PlayerPrefs.GetFloat("MusicVolume", 1.0f);
        SoundVolume = PlayerPrefs.GetFloat("SoundVolume", 1.0f);
        MuteWhenInactive = GetBool("MuteWhenInactive", false);
        VSyncCount = PlayerPrefs.GetInt("VSyncCount", 1);
        LoadPlayerPrefs();
    }

    /// <summary>
    /// Reads the values that follow the player's play rather than the machine set-up.
    /// </summary>
    public static void LoadPlayerPrefs()
    {
        HasVoted = GetBool("HasVoted", false);
        LastSeenNewsDate = PlayerPrefs.GetString("LastSeenNewsDate", NoNewsSeen);
        PlaygroundTooltipsEnabled = GetBool("PlaygroundTooltipsEnabled", true);
        CardTooltipsEnabled = GetBool("CardTooltipsEnabled", true);
        ShowHelpTooltip = GetBool("ShowHelpTooltip", true);
        TutoShowExpandSpawnArea = GetBool("TutoShowExpandSpawnArea", true);
        CollectionCardListFullMode = GetBool("CollectionCardListFullMode", false);
        DeckBuildingCardListFullMode = GetBool("DeckBuildingCardListFullMode", false);
        SpectatorAllowed = (SpectatorMode)PlayerPrefs.GetInt("SpectatorAllowed", (int)SpectatorMode.SPECTATOR_ENABLED);
    }

    public static void Save()
    {
        PlayerPrefs.SetString("LastLangCode", LastLangCode ?? string.Empty);
        PlayerPrefs.SetString("LastServer", LastServer ?? string.Empty);
        PlayerPrefs.SetString("LastLogin", LastLogin ?? string.Empty);
        // The password is kept only when the player asked for it.
        PlayerPrefs.SetString("LastPassword", RememberPassword ? LastPassword ?? string.Empty : string.Empty);
        SetBool("RememberPassword", RememberPassword);
        SetBool("AutoLogin", AutoLogin);
        SetBool("UseGuest", UseGuest);
        PlayerPrefs.SetString("GuestLogin", GuestLogin ?? string.Empty);
        PlayerPrefs.SetString("GuestPassword", GuestPassword ?? string.Empty);
        SetBool("GPGLoginDisable", GPGLoginDisable);
        SetBool("DisplayVideoOnStart", DisplayVideoOnStart);
        SetBool("IsLoadingBundle", IsLoadingBundle);
        PlayerPrefs.SetFloat("MasterVolume", MasterVolume);
        PlayerPrefs.SetFloat("MusicVolume", MusicVolume);
        PlayerPrefs.SetFloat("SoundVolume", SoundVolume);
        SetBool("MuteWhenInactive", MuteWhenInactive);
        PlayerPrefs.SetInt("VSyncCount", VSyncCount);
        SetBool("HasVoted", HasVoted);
        PlayerPrefs.SetString("LastSeenNewsDate", LastSeenNewsDate ?? string.Empty);
        SetBool("PlaygroundTooltipsEnabled", PlaygroundTooltipsEnabled);
        SetBool("CardTooltipsEnabled", CardTooltipsEnabled);
        SetBool("ShowHelpTooltip", ShowHelpTooltip);
        SetBool("TutoShowExpandSpawnArea", TutoShowExpandSpawnArea);
        SetBool("CollectionCardListFullMode", CollectionCardListFullMode);
        SetBool("DeckBuildingCardListFullMode", DeckBuildingCardListFullMode);
        PlayerPrefs.SetInt("SpectatorAllowed", (int)SpectatorAllowed);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Removes every stored value (other keys of PlayerPrefs included) and reloads the defaults.
    /// </summary>
    public static void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Load();
    }


    private static bool GetBool(string key, bool defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
