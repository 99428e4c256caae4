using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Display the end of season rewards
/// </summary>
public class SeasonRewardDisplay : UICreator.IScreenBlocker
{
    /// <summary>
    /// The time in second before stopping to wait reward reception.
    /// </summary>
    private const float TIME_OUT = 10f;

    /// <summary>
    /// Require a claim reward frame.
    /// </summary>
    private class SeasonRewardFrame : MessageFrame
    {

        public SeasonRewardFrame(IConnection connection) : base(connection)
        {
        }

        public void ClaimRewardFor(SeasonId id)
        {
            var builder = ClaimRewardForSeasonCmd.CreateBuilder()
                                                .SetSeasonId(id.Value);

            ClaimRewardForSeasonCmd cmd = builder.Build();
            m_connection.Send(cmd, OmgServerConnection.PLAYER_SERVICE_ID, false);
        }
    }

    private enum DisplayState
    {
        WaitResult,
        Open,
        Done
    }

    /// <summary>
    /// The id of the season to require.
    /// </summary>
    private SeasonId m_seasonId;

    /// <summary>
    /// The ui to display insted of the main menu.
    /// </summary>
    private RewardUI m_rewardUi;
    private SeasonRewardFrame m_frame;

    private bool m_showing;
    private DisplayState m_state;

    public SeasonRewardDisplay(SeasonId seasonId)
    {
        m_seasonId = seasonId;
        m_frame = new SeasonRewardFrame(OmgMain.Connection);
        m_frame.WhenReceiveEnqueue<RewardsForSeasonEvent>(OnRewardsReceived);
        m_frame.WhenReceiveEnqueue<RewardForSeasonErrorEvent>(OnError);
    }

    /// <summary>
    /// Do the display.
    /// </summary>
    /// <param name="onFinished">Finished callback.</param>
    public IEnumerator Execute(Action onFinished = null)
    {
        m_frame.ClaimRewardFor(m_seasonId);
        // WaitResult returns on data, on error or after TIME_OUT seconds; on timeout the state
        // stays WaitResult, so WaitUIClosed returns at once.
        yield return WaitResult();
        yield return WaitUIClosed();
        // Dispose runs on every path, including timeout, so the frame is freed and the screen
        // block is always lifted.
        Dispose();
        onFinished.SafeInvoke();
    }

    /// <summary>
    /// Wait for reward data or time out.
    /// </summary>
    private IEnumerator WaitResult()
    {
        // Real time is used so the timeout still runs when the game time scale is zero.
        var time = Time.realtimeSinceStartup;
        while (m_state == DisplayState.WaitResult)
        {
            if (Time.realtimeSinceStartup - time > TIME_OUT)
            {
                Debug.LogError("Claim rewards timeout for season : " + m_seasonId);
                break;
            }
            yield return null;
        }

        // On timeout no handler has disposed the frame, so a reply arriving later is no longer
        // handled.
        DisposeFrame();
    }

    private IEnumerator WaitUIClosed()
    {
        while (m_state == DisplayState.Open)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Update season state.
    /// </summary>
    private void UpdatePlayerProfile()
    {
        var profile = OmgMain.PlayerProfile;
        var seasons = profile.SeasonsToReward;
        // Runs on both success and error, so the season is not offered again either way.
        seasons.Remove(m_seasonId);
    }

    /// <summary>
    /// Callback when reward for season fail.
    /// </summary>
    private IEnumerator OnError(RewardForSeasonErrorEvent error)
    {
        DisposeFrame(); // Allow others messages to be recevied (ex: NotifyPlayerContentGainedEvent)
        // Done, not Open, makes WaitUIClosed return without waiting for a screen.
        m_state = DisplayState.Done;
        UpdatePlayerProfile();
        yield break;
    }

    /// <summary>
    /// Callback when reward for season receive.
    /// Display the reward.
    /// </summary>
    private IEnumerator OnRewardsReceived(RewardsForSeasonEvent msg)
    {
        DisposeFrame();// Allow others messages to be recevied (ex: NotifyPlayerContentGainedEvent)

        // Set before the UI work so WaitResult stops polling and WaitUIClosed waits until the
        // reward screen is closed.
        m_state = DisplayState.Open;

        var currencyCount = UICreator.Instance.TopUI.CurrencyCount;
        // Held for the whole display and released only after the reward screen has closed.
        currencyCount.LockClean = true;

        var endOfGameGains = EndOfGamesHelper.CreateEndOfGameGains(msg.Reward);
        endOfGameGains.SetEndOfSeason((int)msg.Level);

        yield return DisplayReward(endOfGameGains);
        currencyCount.LockClean = false;

        UpdatePlayerProfile();
        // Set last so Execute disposes the UI only after its close coroutine has finished.
        m_state = DisplayState.Done;
    }

    /// <summary>
    /// Display the reward UI.
    /// </summary>
    private IEnumerator DisplayReward(EndOfGameGains endOfGameGains)
    {
        // Input stays blocked while the UI loads and fills, and is released only once it is ready
        // to open.
        UICreator.Instance.BlockScreen(true, this);
        if (m_rewardUi == null)
        {
            yield return CreateUI();
        }

        yield return m_rewardUi.setInfo(endOfGameGains, null, null, 4, false);
        UICreator.Instance.BlockScreen(false, this);

        m_rewardUi.Open();
        m_showing = true;

        // Cleared by the OnContinueClick handler added in CreateUI.
        while (m_showing)
        {
            yield return null;
        }

        yield return m_rewardUi.CloseCoroutine();
    }

    /// <summary>
    /// Create reward ui.
    /// </summary>
    private IEnumerator CreateUI()
    {
        var uiCreator = UICreator.Instance;

        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, UICreator.CanvasLevel.Middle, null, false);

        m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        // First sibling draws it beneath the other UI on the same canvas.
        m_rewardUi.transform.SetAsFirstSibling();

        // Added only once, because CreateUI runs only while m_rewardUi is null.
        m_rewardUi.OnContinueClick += () => m_showing = false;
        // A disconnect ends the display as the continue does, so the reward is not left over the login and the
        // messages queued behind this handler (the next login's) are handled.
        uiCreator.TopUI.GameMenu.OnDisconnect += EndShowing;
    }

    private void EndShowing()
    {
        m_showing = false;
    }

    /// <summary>
    /// Dispose component.
    /// </summary>
    private void Dispose()
    {
        DisposeFrame();
        UICreator.Instance.TopUI.GameMenu.OnDisconnect -= EndShowing;

        if (m_rewardUi != null)
        {
            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }

        UICreator.Instance.BlockScreen(false, this);
    }

    /// <summary>
    /// Dispose message frame.
    /// </summary>
    private void DisposeFrame()
    {
        // Both the handlers and Dispose call this, so the null check makes a second call do
        // nothing.
        if (m_frame != null)
        {
            m_frame.Dispose();
            m_frame = null;
        }
    }
}
