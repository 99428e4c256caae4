/*
 * Audio options panel. On enable it copies the stored volumes and the mute-when-inactive choice
 * from PlayerPreferences into the controls, then subscribes to their changes. On disable it
 * unsubscribes. Each change is pushed to the audio manager when one exists and is always saved to
 * PlayerPreferences.
 */
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

public class OptionCategoryAudio : OptionCategory
{
    [Header("Audio")]
    [SerializeField]
    protected Slider m_generalSlider;

    [SerializeField]
    protected Slider m_musicSlider;

    [SerializeField]
    protected Slider m_soundSlider;

    [SerializeField]
    protected Dropdown m_muteWhenInactiveDropdown;

    /// <summary>
    /// Writes localized YES and NO into the first two dropdown options, so the dropdown needs at
    /// least two. The shown caption is refreshed only when the panel is active, because OnEnable
    /// refreshes it anyway when the panel next opens.
    /// </summary>
    public override void Setup()
    {
        m_muteWhenInactiveDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.YES);
        m_muteWhenInactiveDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.NO);
        if(isActiveAndEnabled)
        {
            m_muteWhenInactiveDropdown.RefreshShownValue();
        }
    }

    protected void OnEnable()
    {
        // Values are loaded before the listeners are added, so filling the controls from the
        // preferences does not run the handlers and write the same values back.
        m_generalSlider.value = PlayerPreferences.MasterVolume;
        m_musicSlider.value = PlayerPreferences.MusicVolume;
        m_soundSlider.value = PlayerPreferences.SoundVolume;
        // Option 0 is YES, so true maps to index 0 and false to index 1.
        m_muteWhenInactiveDropdown.value = PlayerPreferences.MuteWhenInactive ? 0 : 1;
        m_muteWhenInactiveDropdown.RefreshShownValue();

        m_generalSlider.onValueChanged.AddListener(OnGeneralSliderChanged);
        m_musicSlider.onValueChanged.AddListener(OnMusicSliderChanged);
        m_soundSlider.onValueChanged.AddListener(OnSoundsSliderChanged);
        m_muteWhenInactiveDropdown.onValueChanged.AddListener(OnMuteWhenInactiveDropdownChanged);
    }

    /// <summary>
    /// Removing exactly the listeners OnEnable added means that re-enabling the panel does not
    /// register each handler twice.
    /// </summary>
    protected void OnDisable()
    {
        m_generalSlider.onValueChanged.RemoveListener(OnGeneralSliderChanged);
        m_musicSlider.onValueChanged.RemoveListener(OnMusicSliderChanged);
        m_soundSlider.onValueChanged.RemoveListener(OnSoundsSliderChanged);
        m_muteWhenInactiveDropdown.onValueChanged.RemoveListener(OnMuteWhenInactiveDropdownChanged);
    }

    protected void OnGeneralSliderChanged(float value)
    {
        var manager = OmgMain.AudioManager;
        // With no audio manager the volume is still stored, so it can take effect later.
        if (null != manager)
        {
            manager.masterVolume = value;
        }
        PlayerPreferences.MasterVolume = value;
    }

    protected void OnMusicSliderChanged(float value)
    {
        var manager = OmgMain.AudioManager;
        if (null != manager)
        {
            manager.musicVolume = value;
        }
        PlayerPreferences.MusicVolume = value;
    }

    protected void OnSoundsSliderChanged(float value)
    {
        var manager = OmgMain.AudioManager;
        if (null != manager)
        {
            manager.soundVolume = value;
        }
        PlayerPreferences.SoundVolume = value;
    }

    protected void OnMuteWhenInactiveDropdownChanged(int value)
    {
        // Only index 0, the YES option set in Setup, means mute. Every other index turns muting
        // off.
        bool mute = value == 0;
        var manager = OmgMain.AudioManager;
        if (null != manager)
        {
            manager.muteWhenInactive = mute;
        }

        PlayerPreferences.MuteWhenInactive = mute;
    }
}
