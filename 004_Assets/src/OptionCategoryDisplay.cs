using Pelnerix.Framework.i18n;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Options page for fullscreen, aspect ratio, resolution, v-sync and quality. It keeps two index
/// spaces apart: "ratio index" means a position in SupportedRatios, and "list index" means a
/// position in the filtered dropdown options built from what the monitor offers.
/// </summary>
public class OptionCategoryDisplay : OptionCategory
{
    /// <summary>
    /// Ratios below 1.25 (5:4) or above 16:9 by more than the threshold are rejected outright by
    /// GetRatioIndex, so 21:9 or portrait modes never appear in the lists.
    /// </summary>
    private const float MinimumSupportedRatio = 1.25f;
    private const float MaximumSupportedRatio = 16f / 9f;
    /// <summary>
    /// Tolerance used only for the range bounds. A 1366x768 screen (about 1.7786) is about 0.0008
    /// above 16:9, so it is still accepted and maps to 16:9.
    /// </summary>
    private const float SupportedRatioThreshold = 0.005f;

    private const string UnitySelectMonitorKey = "UnitySelectMonitor";

    /// <summary>
    /// Order matters twice: AdaptResolution's last-resort search walks this array front to back as
    /// an order of preference, and the ratio dropdown lists ratios in this order. Must stay
    /// parallel to SupportedRatioNames.
    /// </summary>
    private static readonly float[] SupportedRatios = new float[]
    {
        16f / 9f,
        16f / 10f,
        4f / 3f,
        5f / 4f,
        5f / 3f,
        3f / 2f,
        7f / 5f
    };

    /// <summary>
    /// Each name must be "W:H" with integer parts, because OnRatioDropdownChanged parses the
    /// selected text back into numbers.
    /// </summary>
    private static readonly string[] SupportedRatioNames = new string[]
    {
        "16:9",
        "16:10",
        "4:3",
        "5:4",
        "5:3",
        "3:2",
        "7:5"
    };

    [Header("Display")]
    [SerializeField]
    protected Dropdown m_fullscreenDropdown;

    [SerializeField]
    protected Dropdown m_ratioDropdown;

    [SerializeField]
    protected Dropdown m_resolutionDropdown;

    [SerializeField]
    protected Button m_applyResolutionButton;

    [SerializeField]
    protected Button m_defaultResolutionButton;

    [SerializeField]
    protected Dropdown m_vsyncDropdown;

    [SerializeField]
    protected Dropdown m_qualityDropdown;

    /// <summary>
    /// Last fullscreen state and window size the UI was synced to. CheckForExternalChange compares
    /// these with Screen each frame to detect changes made outside this page.
    /// </summary>
    protected bool m_isFullscreen;
    protected int m_currentWidth;
    protected int m_currentHeight;
    protected int m_currentDisplayIndex;
    protected int m_currentRatioIndex;
    protected int m_currentResolutionIndex;
    /// <summary>
    /// Dropdown positions of the recommended ratio and resolution. They are only overwritten when a
    /// match is found, so they can keep values from an earlier rebuild.
    /// </summary>
    protected int m_defaultRatioListIndex;
    protected int m_defaultResolutionListIndex;
    /// <summary>
    /// Dropdown positions matching the resolution in use when the lists were last initialized. The
    /// apply button is enabled only when the selection differs from these.
    /// </summary>
    protected int m_currentRatioListIndex;
    protected int m_currentResolutionListIndex;

    #region OptionCategory Implementation

    /// <summary>
    /// Can run while the object is inactive; the dropdowns are refreshed only when enabled, and
    /// OnEnable fills them then anyway.
    /// </summary>
    public override void Setup()
    {
        // Fullscreen
        m_fullscreenDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.YES);
        m_fullscreenDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.NO);

        // V-Sync
        m_vsyncDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.OPTION_VSYNC_0);

        if (isActiveAndEnabled)
        {
            m_fullscreenDropdown.RefreshShownValue();
            FillVSyncList();
        }
    }

    /// <summary>
    /// A missing monitor key reads as 0, so the first display is used.
    /// </summary>
    protected void OnEnable()
    {
        // Check monitor index
        m_currentDisplayIndex = PlayerPrefs.GetInt(UnitySelectMonitorKey);

        // Fullscreen
        m_isFullscreen = Screen.fullScreen;
        m_currentWidth = Screen.width;
        m_currentHeight = Screen.height;

        // Dropdown option 0 means fullscreen and option 1 means windowed, matching
        // OnFullscreenDropdownChanged.
        m_fullscreenDropdown.value = m_isFullscreen ? 0 : 1;
        m_fullscreenDropdown.RefreshShownValue();

        // Ratio and resolution
        InitializeRatioAndResolutionLists();

        // V-Sync
        FillVSyncList();
        // The dropdown index is used directly as vSyncCount: 0 = off, 1 = every refresh, 2 = every
        // second refresh.
        m_vsyncDropdown.value = QualitySettings.vSyncCount;
        m_vsyncDropdown.RefreshShownValue();

        // Quality
        FillQualityList();
        m_qualityDropdown.value = QualitySettings.GetQualityLevel();
        m_qualityDropdown.RefreshShownValue();

        // Set up listeners
        m_fullscreenDropdown.onValueChanged.AddListener(OnFullscreenDropdownChanged);
        m_ratioDropdown.onValueChanged.AddListener(OnRatioDropdownChanged);
        m_resolutionDropdown.onValueChanged.AddListener(OnResolutionDropdownChanged);
        m_defaultResolutionButton.onClick.AddListener(OnDefaultResolutionButtonClicked);
        m_applyResolutionButton.onClick.AddListener(OnApplyResolutionButtonClicked);
        m_vsyncDropdown.onValueChanged.AddListener(OnVSyncDropdownChanged);
        m_qualityDropdown.onValueChanged.AddListener(OnQualityDropdownChanged);

        // The coroutine stops by itself once the component is disabled, because its loop condition
        // is isActiveAndEnabled.
        StartCoroutine(CheckForExternalChange());
    }

    protected void OnDisable()
    {
        m_fullscreenDropdown.onValueChanged.RemoveListener(OnFullscreenDropdownChanged);
        m_ratioDropdown.onValueChanged.RemoveListener(OnRatioDropdownChanged);
        m_resolutionDropdown.onValueChanged.RemoveListener(OnResolutionDropdownChanged);
        m_defaultResolutionButton.onClick.RemoveListener(OnDefaultResolutionButtonClicked);
        m_applyResolutionButton.onClick.RemoveListener(OnApplyResolutionButtonClicked);
        m_vsyncDropdown.onValueChanged.RemoveListener(OnVSyncDropdownChanged);
        m_qualityDropdown.onValueChanged.RemoveListener(OnQualityDropdownChanged);
    }

    #endregion

    #region Unity UI events callback

    protected void OnFullscreenDropdownChanged(int value)
    {
        bool fullScreen = value == 0;

        // Assigning the dropdown value from CheckForExternalChange can fire this callback. The
        // comparison stops that from causing a second resolution change.
        if (fullScreen != m_isFullscreen)
        {
            ChangeFullscreen(fullScreen);
        }
    }

    protected void OnRatioDropdownChanged(int value)
    {
        // Reads back text made from SupportedRatioNames, e.g. "16:10" gives 16 and 10 and maps to
        // ratio index 1.
        string text = m_ratioDropdown.options[value].text;
        string[] split = text.Split(':');
        int width = int.Parse(split[0]);
        int height = int.Parse(split[1]);

        // Get ratio index
        m_currentRatioIndex = GetRatioIndex(width, height);

        // Do not directly change Screen.width and Screen.height
        // but rather rebuild the resolution list to match the next ratio
        UpdateResolutionList();
    }

    /// <summary>
    /// Picking a resolution only updates the buttons; nothing is applied until the apply button is
    /// pressed.
    /// </summary>
    protected void OnResolutionDropdownChanged(int value)
    {
        // Default resolution button gets disabled if windowed mode is enabled
        // (overriding the resolution chosen)
        UpdateDefaultResolutionButton();

        // Apply resolution button gets disabled if the resolution is the same
        // as the one the game currently uses
        UpdateApplyResolutionButton();
    }

    protected void OnDefaultResolutionButtonClicked()
    {
        Display display = Display.displays[m_currentDisplayIndex];

        // Get the best ratio available for the custom resolution (recommended option by default)
        int defaultWidth;
        int defaultHeight;
        int ratioIndex;
        if (AdaptResolution(display, out defaultWidth, out defaultHeight, out ratioIndex))
        {
            // If the resolution is already the default, SetResolution would change nothing and
            // CheckForExternalChange would see no change, so the lists are rebuilt here to reset
            // the dropdowns instead.
            if (Screen.width != defaultWidth || Screen.height != defaultHeight)
            {
                // Always switches to fullscreen. The button is only interactable while fullscreen.
                Screen.SetResolution(defaultWidth, defaultHeight, true);
            }
            else
            {
                InitializeRatioAndResolutionLists();
            }
        }
    }

    protected void OnApplyResolutionButtonClicked()
    {
        // Option text has the form "WIDTHxHEIGHT", as built in InitializeRatioAndResolutionLists
        // and UpdateResolutionList.
        string text = m_resolutionDropdown.options[m_resolutionDropdown.value].text;
        string[] split = text.Split('x');
        int width = int.Parse(split[0]);
        int height = int.Parse(split[1]);

        // Ratio has been adapted (if needed) when updating the resolution list
        Screen.SetResolution(width, height, Screen.fullScreen);
    }

    protected void OnVSyncDropdownChanged(int value)
    {
        // When v-sync is overridden the engine setting stays as it is, but the player's choice is
        // still saved.
        if (!PlayerPreferences.VSyncOverriden)
        {
            QualitySettings.vSyncCount = value;
        }

        PlayerPreferences.VSyncCount = value;
    }

    protected void OnQualityDropdownChanged(int value)
    {
        // Reads the dropdown rather than the argument; the two are equal when raised by the
        // dropdown.
        int currentQualityLevel = m_qualityDropdown.value;

        if (QualitySettings.GetQualityLevel() != currentQualityLevel)
        {
            QualitySettings.SetQualityLevel(currentQualityLevel);

            PlayerPreferences.UpdateQualitySettings();
        }
    }

    #endregion

    #region Private and protected methods

    /// <summary>
    /// Initialize the UI for available ratios and resolutions lists, based on the
    /// monitor and the current screen resolution.
    /// </summary>
    protected void InitializeRatioAndResolutionLists()
    {
        // Throws if the stored monitor index is not a valid index into Display.displays.
        Display display = Display.displays[m_currentDisplayIndex];
        int maximumWidth = display.systemWidth;
        int maximumHeight = display.systemHeight;

        // Default resolution and ratio
        int defaultWidth;
        int defaultHeight;
        int defaultRatioIndex;
        // Only the default size and ratio are used; the bool result is ignored.
        AdaptResolution(display, maximumWidth, maximumHeight, out defaultWidth, out defaultHeight, out defaultRatioIndex);

        // Current ratio and resolution
        m_currentRatioIndex = GetRatioIndex(Screen.width, Screen.height);

        // All unique resolutions
        Resolution[] resolutions = Screen.resolutions;
        int resolutionCount = resolutions.Length;
        
        // Unique ratios
        int ratioCount = SupportedRatios.Length;
        // Marks which supported ratios have at least one resolution that fits the display. Only
        // these appear in the ratio dropdown.
        bool[] allowedRatios = new bool[ratioCount];
        for (int i = 0; i < ratioCount; ++i)
        {
            allowedRatios[i] = false;
        }

        // List of available resolutions
        int currentResolutionListIndex = -1;
        List<string> resolutionOptions = new List<string>();

        StringBuilder resolutionBuilder = new StringBuilder(9); // e.g. '1920x1080'
        for (int i = 0; i < resolutionCount; ++i)
        {
            // Skip resolutions larger than the display
            Resolution resolution = resolutions[i];
            if ((resolution.width > maximumWidth) || (resolution.height > maximumHeight))
            {
                continue;
            }

            // List all compatible unique resolutions based on the supported ratios
            int ratioIndex = GetRatioIndex(resolution.width, resolution.height);
            if (ratioIndex < 0)
            {
                continue;
            }
            allowedRatios[ratioIndex] = true;

            // Default to the first ratio for the display if we didn't detect any
            if (m_currentRatioIndex < 0)
            {
                m_currentRatioIndex = ratioIndex;
            }

            if (ratioIndex == m_currentRatioIndex)
            {
                // Create string with resolution
                resolutionBuilder.Remove(0, resolutionBuilder.Length);
                resolutionBuilder.Append(resolution.width);
                resolutionBuilder.Append('x');
                resolutionBuilder.Append(resolution.height);
                string resolutionString = resolutionBuilder.ToString();

                // Screen.resolutions can repeat a size at several refresh rates; only the first
                // one is kept.
                if (!resolutionOptions.Contains(resolutionString))
                {
                    if (resolution.width == Screen.width && resolution.height == Screen.height)
                    {
                        // We can initialize the value from the currently set resolution
                        currentResolutionListIndex = resolutionOptions.Count;
                    }
                    if (resolution.width == defaultWidth && resolution.height == defaultHeight)
                    {
                        m_defaultResolutionListIndex = resolutionOptions.Count;
                    }
                    resolutionOptions.Add(resolutionString);
                }
            }
        }

        // If the current resolution is not listed, fall back to the last one
        if (currentResolutionListIndex < 0)
        {
            currentResolutionListIndex = resolutionOptions.Count - 1;
        }

        // List of available ratios based on what we found
        int currentRatioListIndex = -1;
        List<string> ratioOptions = new List<string>();
        for (int i = 0; i < ratioCount; ++i)
        {
            if (allowedRatios[i])
            {
                if (i == m_currentRatioIndex)
                {
                    currentRatioListIndex = ratioOptions.Count;
                }
                if (i == defaultRatioIndex)
                {
                    m_defaultRatioListIndex = ratioOptions.Count;
                }
                ratioOptions.Add(SupportedRatioNames[i]);
            }
        }

        // If the current ratio is not listed, fall back to the last one
        if (currentRatioListIndex < 0)
        {
            currentRatioListIndex = ratioOptions.Count - 1;
        }
        m_currentRatioListIndex = currentRatioListIndex;
        m_currentResolutionListIndex = currentResolutionListIndex;

        // Fill UI (dropdown for ratio)
        m_ratioDropdown.ClearOptions();
        m_ratioDropdown.AddOptions(ratioOptions);
        m_ratioDropdown.value = currentRatioListIndex;
        m_ratioDropdown.RefreshShownValue();

        // Fill UI (dropdown for resolution)
        m_resolutionDropdown.ClearOptions();
        m_resolutionDropdown.AddOptions(resolutionOptions);
        m_resolutionDropdown.value = currentResolutionListIndex;
        m_resolutionDropdown.RefreshShownValue();

        UpdateDefaultResolutionButton();
        UpdateApplyResolutionButton();
    }

    /// <summary>
    /// Rebuilds only the resolution list for m_currentRatioIndex and keeps the ratio dropdown.
    /// Unlike InitializeRatioAndResolutionLists it does not remove duplicates, so a size offered at
    /// several refresh rates is listed once per rate.
    /// </summary>
    protected void UpdateResolutionList()
    {
        Display display = Display.displays[m_currentDisplayIndex];
        int maximumWidth = display.systemWidth;
        int maximumHeight = display.systemHeight;

        // Default resolution and ratio
        int defaultWidth;
        int defaultHeight;
        int defaultRatioIndex;
        AdaptResolution(display, maximumWidth, maximumHeight, out defaultWidth, out defaultHeight, out defaultRatioIndex);

        // All unique resolutions
        Resolution[] resolutions = Screen.resolutions;
        int resolutionCount = resolutions.Length;

        // List of available resolutions
        int currentResolutionListIndex = -1;
        List<string> resolutionOptions = new List<string>();
        for (int i = 0; i < resolutionCount; ++i)
        {
            Resolution resolution = resolutions[i];
            // Skip resolutions larger than the display
            if ((resolution.width > maximumWidth) || (resolution.height > maximumHeight))
            {
                continue;
            }

            // List all compatible unique resolutions based on the supported ratios
            int ratioIndex = GetRatioIndex(resolution.width, resolution.height);
            if (ratioIndex < 0)
            {
                continue;
            }
            else if (ratioIndex != m_currentRatioIndex)
            {
                continue;
            }
            if (resolution.width == Screen.width && resolution.height == Screen.height)
            {
                // We can initialize the value from the currently set resolution
                currentResolutionListIndex = resolutionOptions.Count;
            }
            if (resolution.width == defaultWidth && resolution.height == defaultHeight)
            {
                m_defaultResolutionListIndex = resolutionOptions.Count;
            }

            // '1280x720'
            string resolutionString = resolution.width + "x" + resolution.height;
            // m_currentResolutionListIndex is not updated here, so the apply button is still
            // compared with the list from the last full initialization.
            resolutionOptions.Add(resolutionString);
        }

        // If the current resolution is not listed, fall back to the last one
        if (currentResolutionListIndex < 0)
        {
            currentResolutionListIndex = resolutionOptions.Count - 1;
        }

        // Fill UI
        m_resolutionDropdown.ClearOptions();
        m_resolutionDropdown.AddOptions(resolutionOptions);
        m_resolutionDropdown.value = currentResolutionListIndex;
        m_resolutionDropdown.RefreshShownValue();

        UpdateDefaultResolutionButton();
        UpdateApplyResolutionButton();
    }

    protected void FillVSyncList()
    {
        int refreshRate = Screen.currentResolution.refreshRate;
        // Half the refresh rate, rounded; e.g. 60 Hz gives 30, and 59 Hz gives 30 (29.5 rounded
        // up). The every-refresh label then shows refreshHalf doubled, i.e. 60, so odd rates are
        // shown one higher.
        int refreshHalf = Mathf.RoundToInt(((float)refreshRate) * 0.5f);

        m_vsyncDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.OPTION_VSYNC_1, refreshHalf << 1);
        m_vsyncDropdown.options[2].text = GameSingleton.GetText(i18nBootKey.OPTION_VSYNC_1, refreshHalf);

        m_vsyncDropdown.value = PlayerPreferences.VSyncCount;
        m_vsyncDropdown.RefreshShownValue();
    }

    protected void FillQualityList()
    {
        m_qualityDropdown.ClearOptions();

        m_qualityDropdown.gameObject.SetActive(true);
        int qualityCount = QualitySettings.names.Length;
        List<string> qualityNames = new List<string>(qualityCount);
        for (int i = 0; i < qualityCount; ++i)
        {
            // Text keys are made per quality level index; one key must exist for each entry in
            // QualitySettings.names.
            string key = "OPTION_QUALITY_" + i;
            qualityNames.Add(GameSingleton.GetBootText(key));
        }
        m_qualityDropdown.AddOptions(qualityNames);
        m_qualityDropdown.value = QualitySettings.GetQualityLevel();
        m_qualityDropdown.RefreshShownValue();
    }

    protected void UpdateDefaultResolutionButton()
    {
        // Enabled only in fullscreen and only when the selection differs from the recommended one.
        m_defaultResolutionButton.interactable = m_isFullscreen &&
            ((m_ratioDropdown.value != m_defaultRatioListIndex) || (m_resolutionDropdown.value != m_defaultResolutionListIndex));
    }

    protected void UpdateApplyResolutionButton()
    {
        m_applyResolutionButton.interactable = (m_ratioDropdown.value != m_currentRatioListIndex) || (m_resolutionDropdown.value != m_currentResolutionListIndex);
    }

    /// <summary>
    /// Reads the monitor index from PlayerPrefs again, not from m_currentDisplayIndex, so it can
    /// act on a monitor change the UI has not yet caught up with.
    /// </summary>
    protected void ChangeFullscreen(bool value)
    {
        // Get monitor index
        int selectMonitorIndex = PlayerPrefs.GetInt(UnitySelectMonitorKey);
        Display display = Display.displays[selectMonitorIndex];
        int displayWidth = display.systemWidth;
        int displayHeight = display.systemHeight;

        if (value == true)
        {
            // Get the current ratio and adapt it to monitor supported resolution
            int width;
            int height;
            int ratioIndex;
            if (AdaptResolution(display, displayWidth, displayHeight, out width, out height, out ratioIndex))
            {
                // Change resolution
                Screen.SetResolution(width, height, true);
            }
        }
        else
        {
            // Special case: the resolution is already set to the display one, choose another one
            // if available else apply current resolution again.
            if ((Screen.width == displayWidth) && (Screen.height == displayHeight))
            {
                int ratioIndex = GetRatioIndex(displayWidth, displayHeight);
                Resolution[] resolutions = Screen.resolutions;
                int resolutionCount = resolutions.Length;

                // Since system display is usually the biggest resolution, track resolutions backward
                for (int i = resolutionCount - 1; i > 0; --i)
                {
                    Resolution resolution = resolutions[i];
                    if ((resolution.width == displayWidth) && (resolution.height == displayHeight))
                    {
                        // Use largest resolution with same ratio
                        for (int j = i - 1; j >= 0; --j)
                        {
                            resolution = resolutions[j];
                            // Skip resolutions larger than the display
                            if ((resolution.width > displayWidth) || (resolution.height > displayHeight))
                            {
                                continue;
                            }
                            if (ratioIndex != GetRatioIndex(resolution.width, resolution.height))
                            {
                                continue;
                            }
                            Screen.SetResolution(resolution.width, resolution.height, false);
                            return;
                        }

                        // Use largest resolution with different ratio (we still prefer user resolution)
                        for (int j = i - 1; j >= 0; --j)
                        {
                            resolution = resolutions[j];
                            // Skip resolutions larger than the display
                            if ((resolution.width > displayWidth) || (resolution.height > displayHeight))
                            {
                                continue;
                            }
                            if (0 > GetRatioIndex(resolution.width, resolution.height))
                            {
                                continue;
                            }
                            Screen.SetResolution(resolution.width, resolution.height, false);
                            return;
                        }

                        // Keep the same resolution, by forcing change in the next step
                        break;
                    }
                }
            }
            // When coming back to windowed mode, restore the most recent settings
            Screen.SetResolution(Screen.width, Screen.height, false);
        }
    }

    /// <summary>
    /// Check for any external changes, such as monitor index, window dimension or fullscreen state.
    /// </summary>
    protected IEnumerator CheckForExternalChange()
    {
        // Checks once per frame, at the end of the frame, after any screen change has taken
        // effect.
        var eof = new WaitForEndOfFrame();
        do
        {
            yield return eof;

            bool dirty = false;

            // Monitor index
            int displayIndex = PlayerPrefs.GetInt(UnitySelectMonitorKey, m_currentDisplayIndex);

            // The key's default is the current index, so a missing key never counts as a change.
            if (displayIndex != m_currentDisplayIndex)
            {
                m_currentDisplayIndex = displayIndex;

                // refresh dropdown menu
                FillVSyncList();

                // set dirty for resolution update
                if (Screen.fullScreen != m_isFullscreen)
                {
                    ChangeFullscreen(Screen.fullScreen);
                    // The resolution change made by ChangeFullscreen is picked up on a later frame
                    // through the fullscreen and size checks.
                    continue;
                }
                dirty = true;
            }

            // Fullscreen
            if (Screen.fullScreen != m_isFullscreen)
            {
                m_isFullscreen = Screen.fullScreen;

                m_fullscreenDropdown.value = m_isFullscreen ? 0 : 1;
                m_fullscreenDropdown.RefreshShownValue();

                dirty = true;
            }

            // Resolution
            if ((Screen.width != m_currentWidth) || (Screen.height != m_currentHeight))
            {
                m_currentWidth = Screen.width;
                m_currentHeight = Screen.height;
                dirty = true;
            }

            if (dirty)
            {
                // update UI
                InitializeRatioAndResolutionLists();
            }
        }
        while (isActiveAndEnabled);
    }

    #endregion

    #region Public static methods

    public static void ForceSupportedSettings()
    {
    }

    #endregion

    #region Private static methods

    /// <summary>
    /// Convenience overload that takes the display's desktop size as the preferred size.
    /// </summary>
    private static bool AdaptResolution(Display display, out int adaptedWidth, out int adaptedHeight, out int ratioIndex)
    {
        return AdaptResolution(display, display.systemWidth, display.systemHeight, out adaptedWidth, out adaptedHeight, out ratioIndex);
    }

    /// <summary>
    /// Picks a resolution no larger than the display. It tries, in order: the preferred size
    /// itself, the largest size with the same ratio, and then the largest size of the first
    /// supported ratio in SupportedRatios order. Returns false and echoes the input size only when
    /// nothing fits.
    /// </summary>
    private static bool AdaptResolution(Display display, int width, int height, out int adaptedWidth, out int adaptedHeight, out int ratioIndex)
    {
        Resolution[] resolutions = Screen.resolutions;
        int resolutionCount = resolutions.Length;
        int ratioCount = SupportedRatios.Length;
        int widthLimit = display.systemWidth;
        int heightLimit = display.systemHeight;

        // Get ratio index
        ratioIndex = GetRatioIndex(width, height);

        // Prefered resolution is not compatible because its ratio is not available: use the one we have the closest to
        if (ratioIndex < 0)
        {
            float ratio = (float)width / (float)height;
            int bestRatioIndex = 0;
            float minimumDifference = float.MaxValue;
            for (int i = 0; i < ratioCount; ++i)
            {
                float difference = Mathf.Abs(ratio - SupportedRatios[i]);
                if (difference < minimumDifference)
                {
                    bestRatioIndex = i;
                    minimumDifference = difference;
                }
            }

            // Get a matching resolution for this ratio
            for (int i = resolutionCount - 1; i >= 0; --i)
            {
                Resolution resolution = resolutions[i];

                // Skip resolutions larger than the display
                if ((resolution.width > widthLimit) || (resolution.height > heightLimit))
                {
                    continue;
                }

                if (GetRatioIndex(resolution.width, resolution.height) == bestRatioIndex)
                {
                    ratioIndex = bestRatioIndex; // to stretch to fit!

                    // best resolution is the largest with that ratio
                    adaptedWidth = resolution.width;
                    adaptedHeight = resolution.height;
                    return true;
                }
            }
        }
        // The ratio is supported, search for same resolution then a compatible one.
        else
        {
            // Search same resolution
            for (int i = resolutionCount - 1; i >= 0; --i)
            {
                Resolution resolution = resolutions[i];

                // Skip resolutions larger than the display
                if ((resolution.width > widthLimit) || (resolution.height > heightLimit))
                {
                    continue;
                }

                if ((resolution.width == width) && (resolution.height == height))
                {
                    adaptedWidth = width;
                    adaptedHeight = height;
                    return true;
                }
            }

            // Search same ratio
            for (int i = resolutionCount - 1; i >= 0; --i)
            {
                Resolution resolution = resolutions[i];

                // Skip resolutions larger than the display
                if ((resolution.width > widthLimit) || (resolution.height > heightLimit))
                {
                    continue;
                }

                if (GetRatioIndex(resolution.width, resolution.height) == ratioIndex)
                {
                    // best resolution is the largest with that ratio
                    adaptedWidth = resolution.width;
                    adaptedHeight = resolution.height;
                    return true;
                }
            }
        }

        // Search best overall, following the supported ratio list order of preference
        for (int i = 0; i < ratioCount; ++i)
        {
            for (int j = resolutionCount - 1; j >= 0; --j)
            {
                Resolution resolution = resolutions[j];

                // Skip resolutions larger than the display
                if ((resolution.width > widthLimit) || (resolution.height > heightLimit))
                {
                    continue;
                }

                if (GetRatioIndex(resolution.width, resolution.height) == i)
                {
                    ratioIndex = i;

                    // best resolution is the largest with that ratio
                    adaptedWidth = resolution.width;
                    adaptedHeight = resolution.height;
                    return true;
                }
            }
        }

        // If nothing has been found, stretch to fit!
        adaptedWidth = width;
        adaptedHeight = height;

        return false;
    }

    /// <summary>
    /// Returns -1 outside [1.25 - 0.005, 16:9 + 0.005]. Inside that range it returns the nearest
    /// supported ratio, however far it is; e.g. 1.45 maps to 7:5 (1.4).
    /// </summary>
    private static int GetRatioIndex(int width, int height)
    {
        float ratio = ((float)width) / ((float)height);

        if (ratio - MinimumSupportedRatio < -SupportedRatioThreshold)
        {
            return -1;
        }
        if (MaximumSupportedRatio - ratio < -SupportedRatioThreshold)
        {
            return -1;
        }

        int count = SupportedRatios.Length;
        float minimumValue = float.MaxValue;
        int ratioIndex = 0;
        for (int i = 0; i < count; ++i)
        {
            float diff = Mathf.Abs(ratio - SupportedRatios[i]);
            // Exact hits return at once; otherwise the nearest ratio wins, and on a tie the
            // earlier array entry is kept.
            if (diff < float.Epsilon)
            {
                return i;
            }

            if (diff < minimumValue)
            {
                minimumValue = diff;
                ratioIndex = i;
            }
        }
        return ratioIndex;
    }

    #endregion

    #region Protected static methods

    /// <summary>
    /// Get the current resolution, using the window size when not in fullscreen.
    /// </summary>
    protected static Resolution GetCurrentResolution()
    {
        // In windowed mode currentResolution reports the desktop size, so the window size is put
        // together by hand.
        if (Screen.fullScreen)
        {
            return Screen.currentResolution;
        }

        Resolution r = new Resolution();
        r.width = Screen.width;
        r.height = Screen.height;
        r.refreshRate = Screen.currentResolution.refreshRate;
        return r;
    }

    #endregion
}
