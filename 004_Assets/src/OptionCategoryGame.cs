/*
 * Binds the game option dropdowns to PlayerPreferences: OnEnable shows the stored values and then
 * subscribes the callbacks, and OnDisable unsubscribes them so repeated enabling never stacks
 * listeners. Each tooltip callback stores a bool, while the spectator callback stores the chosen
 * mode and then tells the game service over OmgMain.Connection to drop current watchers and
 * whether they may see everything. GetIndexBySpectatorMode and GetSpectatorModeByIndex map the
 * three spectator modes to dropdown slots 0, 1 and 2 and back, and Setup, OnEnable and the
 * callback all rely on that shared mapping.
 */
using static Pelnerix.OMG.Games.GamesSpectatorPublicProtocol;
using Pelnerix.OMG.Network;
using Pelnerix.Framework.i18n;
using Google.ProtocolBuffers;
using UnityEngine;
using UnityEngine.UI;

public class OptionCategoryGame : OptionCategory
{
    [Header("Game")]
    [SerializeField]
    protected Dropdown m_playgroundTooltipDropdown;

    [SerializeField]
    protected Dropdown m_cardTooltipDropdown;

    [SerializeField]
    protected Dropdown m_spectatorDropdown;

    #region OptionCategory Implementation

    public override void Setup()
    {
        // Playground tooltips
        m_playgroundTooltipDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.OPTION_TOOLTIPS_SHOW);
        m_playgroundTooltipDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.OPTION_TOOLTIPS_HIDE);

        // Card tooltips
        m_cardTooltipDropdown.options[0].text = GameSingleton.GetText(i18nBootKey.OPTION_TOOLTIPS_SHOW);
        m_cardTooltipDropdown.options[1].text = GameSingleton.GetText(i18nBootKey.OPTION_TOOLTIPS_HIDE);

        // Spectator
        m_spectatorDropdown.options[GetIndexBySpectatorMode(PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED)].text = GameSingleton.GetText(i18nBootKey.OPTION_SPECTATOR_ENABLED);
        m_spectatorDropdown.options[GetIndexBySpectatorMode(PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS)].text = GameSingleton.GetText(i18nBootKey.OPTION_SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS);
        m_spectatorDropdown.options[GetIndexBySpectatorMode(PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED)].text = GameSingleton.GetText(i18nBootKey.OPTION_SPECTATOR_DISABLED);

        // The shown caption is refreshed here only while active; when inactive, OnEnable refreshes
        // it later.
        if (isActiveAndEnabled)
        {
            m_playgroundTooltipDropdown.RefreshShownValue();
            m_cardTooltipDropdown.RefreshShownValue();
            m_spectatorDropdown.RefreshShownValue();
        }
    }

    protected void OnEnable()
    {
        // Slot 0 means shown and slot 1 means hidden, matching the value == 0 test in the tooltip
        // callbacks.
        m_playgroundTooltipDropdown.value = PlayerPreferences.PlaygroundTooltipsEnabled ? 0 : 1;
        m_playgroundTooltipDropdown.RefreshShownValue();

        m_cardTooltipDropdown.value = PlayerPreferences.CardTooltipsEnabled ? 0 : 1;
        m_cardTooltipDropdown.RefreshShownValue();

        // Values are assigned before the listeners are added, so this initial sync does not
        // trigger the callbacks or send commands.
        m_spectatorDropdown.value = GetIndexBySpectatorMode(PlayerPreferences.SpectatorAllowed);
        m_spectatorDropdown.RefreshShownValue();

        m_playgroundTooltipDropdown.onValueChanged.AddListener(OnPlaygroundTooltipDropdownValueChanged);
        m_cardTooltipDropdown.onValueChanged.AddListener(OnCardTooltipDropdownValueChanged);
        m_spectatorDropdown.onValueChanged.AddListener(OnSpectatorDropdownValueChanged);
    }

    protected void OnDisable()
    {
        m_playgroundTooltipDropdown.onValueChanged.RemoveListener(OnPlaygroundTooltipDropdownValueChanged);
        m_cardTooltipDropdown.onValueChanged.RemoveListener(OnCardTooltipDropdownValueChanged);
        m_spectatorDropdown.onValueChanged.RemoveListener(OnSpectatorDropdownValueChanged);
    }

    #endregion

    #region Unity UI events callback

    protected void OnPlaygroundTooltipDropdownValueChanged(int value)
    {
        PlayerPreferences.PlaygroundTooltipsEnabled = value == 0;
    }

    protected void OnCardTooltipDropdownValueChanged(int value)
    {
        PlayerPreferences.CardTooltipsEnabled = value == 0;
    }

    protected void OnSpectatorDropdownValueChanged(int value)
    {
        // Every change, even between the two enabled modes, kicks all current watchers. The reason
        // sent is RP_KickSpectator when disabling and RP_WatcherError otherwise.
        PlayerPreferences.SpectatorAllowed = GetSpectatorModeByIndex(value);

        if (PlayerPreferences.SpectatorAllowed == PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED)
        {
            OmgMain.Connection.Send(KickAllWatcherCmd.CreateBuilder().SetReason(Reason.RP_KickSpectator).Build(), OmgServerConnection.GAME_SERVICE_ID, false);
        }
        else
        {
            OmgMain.Connection.Send(KickAllWatcherCmd.CreateBuilder().SetReason(Reason.RP_WatcherError).Build(), OmgServerConnection.GAME_SERVICE_ID, false);
        }

        if (OmgMain.Chat)
        {
            OmgMain.Chat.ClearFriendWatching();
        }

        // ShowAll is false only for the hide-card mode. For example, SPECTATOR_DISABLED still
        // sends true.
        OmgMain.Connection.Send(ShowAllToWatcherCmd.CreateBuilder().SetShowAll(PlayerPreferences.SpectatorAllowed != PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS).Build(), OmgServerConnection.GAME_SERVICE_ID, false);
    }

    #endregion

    #region Private and protected methods

    /// <summary>
    /// Any mode other than the two named ones, including SPECTATOR_DISABLED, maps to slot 2.
    /// </summary>
    private int GetIndexBySpectatorMode(PlayerPreferences.SpectatorMode mode)
    {
        switch (mode)
        {
            case PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED:
                return 0;

            case PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS:
                return 1;

            default:
                return 2;
        }
    }

    /// <summary>
    /// Any index other than 0 or 1 maps to SPECTATOR_DISABLED, so the two switches are exact
    /// inverses over 0 to 2.
    /// </summary>
    private PlayerPreferences.SpectatorMode GetSpectatorModeByIndex(int index)
    {
        switch (index)
        {
            case 0:
                return PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED;

            case 1:
                return PlayerPreferences.SpectatorMode.SPECTATOR_ENABLED_BUT_HIDE_CARD_AND_DOFUS;

            default:
                return PlayerPreferences.SpectatorMode.SPECTATOR_DISABLED;
        }
    }

    #endregion
}
