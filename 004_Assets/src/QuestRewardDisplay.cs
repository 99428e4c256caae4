/*
 * Claims rewards for a set of player quests and shows each granted reward in turn, blocking the
 * screen while a reward screen is being set up. Execute is a coroutine: it sends one claim for all
 * quests, waits up to ten seconds for the CLAIM_REWARD update, then waits for the reward sequence
 * to end before cleaning up. The update handler, registered in the constructor, moves m_state from
 * WaitResult to Open, then to Done once the last reward closes; both wait loops read that shared
 * state. A disconnect sets m_disconnected, which cuts the sequence short.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Quests.QuestsPublicProtocol;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using UnityEngine;
using UnityEngine.UI;
using Assets.Code.Game.Quests;
using Assets.Code.Core.Extensions;

public class QuestRewardDisplay : UICreator.IScreenBlocker
{
    /// <summary>
    /// Seconds of real time to wait for the server's answer to the claim.
    /// </summary>
    private const float TIME_OUT = 10f;
    private readonly PlayerQuest[] m_playerQuests;
    private readonly bool m_isTuto;
    private RewardUI m_rewardUi;
    /// <summary>
    /// Starts at WaitResult, the enum's first value.
    /// </summary>
    private DisplayState m_state;
    private bool m_showing;
    private bool m_disconnected;
    private QuestRewardFrame m_frame;

    public QuestRewardDisplay(PlayerQuest[] playerQuests, bool isTuto = false)
    {
        m_playerQuests = playerQuests;
        m_isTuto = isTuto;
        m_frame = new QuestRewardFrame(OmgMain.Connection);
        m_frame.WhenReceiveEnqueue<UpdatePlayerQuestEvent>(OnUpdatePlayerQuestEvent);
    }

    public IEnumerator Execute(Action onFinished = null)
    {
        // An empty array ends the coroutine at once, before any claim is sent and without calling
        // onFinished.
        if (!m_playerQuests.Any())
        {
            yield break;
        }

        m_frame.ClaimRewardFor(m_playerQuests.Select(q => q.Uuid));
        yield return WaitResult();
        yield return WaitUIClosed();
        Dispose();

        onFinished.SafeInvoke();
    }

    private IEnumerator WaitResult()
    {
        // Real time is used, so a paused or scaled time scale does not stretch the timeout.
        float time = Time.realtimeSinceStartup;
        while (m_state == DisplayState.WaitResult)
        {
            // On timeout m_state stays WaitResult, so WaitUIClosed, which only loops on Open,
            // returns at once.
            if (Time.realtimeSinceStartup - time > TIME_OUT)
            {
                Debug.LogError("Claim rewards timeout for quests: " + string.Join(",", m_playerQuests.Select(id => id.ToString()).ToArray()));
                break;
            }

            yield return null;
        }

        // DisposeFrame checks for null, so this is a no-op when the handler has already disposed
        // the frame.
        DisposeFrame();
    }

    private IEnumerator WaitUIClosed()
    {
        while (m_state == DisplayState.Open)
        {
            yield return null;
        }
    }

    private IEnumerator OnUpdatePlayerQuestEvent(UpdatePlayerQuestEvent msg)
    {
        // Updates for any other reason are ignored and keep the claim waiting.
        if (msg.Reason != UpdatePlayerQuestEvent.Types.UpdateReason.CLAIM_REWARD)
        {
            yield break;
        }

        DisposeFrame();
        // Switching to Open ends the WaitResult loop and holds WaitUIClosed until the sequence
        // finishes.
        m_state = DisplayState.Open;

        // Quests keyed by Uuid; each granted reward removes its entry, so whatever is left
        // afterwards got no reward.
        var dico = m_playerQuests.ToDictionary(q => q.Uuid, q => q);
        var currencyCount = UICreator.Instance.TopUI.CurrencyCount;
        // Held for the whole sequence and released at its end.
        currencyCount.LockClean = true;
        foreach (UpdatePlayerQuestEvent.Types.QuestInfo qi in msg.QuestInfosList)
        {
            uint questId = qi.QuestId;
            PlayerQuest playerQuest = dico.GetIfExists(questId, null);
            if (playerQuest == null)
            {
                Debug.LogError("reward for unknow quest: " + questId);
                continue;
            }

            dico.Remove(questId);

            UICreator.Instance.BlockScreen(true, this);
            if (m_rewardUi == null)
            {
                // The reward screen is created once and reused for each later reward.
                yield return CreateUI();
            }

            m_showing = true;
            EndOfGameGains endOfGameGains = EndOfGamesHelper.CreateEndOfGameGains(qi.Reward);
            EndOfGamesHelper.AddOfferingGains(endOfGameGains, qi.Reward.OfferingsList.Select(id => new OfferingId(id)));
            // The quest is shown with its reward except in the tutorial or when the reward unlocks
            // a god.
            bool displayQuest = !m_isTuto && qi.Reward.GodUnlockedCount == 0;
            // Closed before (the fight's rewards, the previous quest's), the screen is inactive: its coroutines need it active.
            m_rewardUi.gameObject.SetActive(true);
            yield return m_rewardUi.setInfo(endOfGameGains, null, displayQuest ? playerQuest : null, (int) EndFight.Win, false);
            UICreator.Instance.BlockScreen(false, this);
            m_rewardUi.Open();

            // Waits for the continue click or a disconnect, both of which clear m_showing.
            while (m_showing)
            {
                yield return null;
            }

            yield return m_rewardUi.CloseCoroutine();
            if (m_disconnected)
            {
                break;
            }
        }

        if (dico.Count > 0 && !m_disconnected)
        {
            Debug.LogError("quest not rewarded: " + string.Join(",", dico.Keys.Select(id => id.ToString()).ToArray()));
        }

        currencyCount.LockClean = false;
        m_state = DisplayState.Done;
    }

    private IEnumerator CreateUI()
    {
        var uiCreator = UICreator.Instance;
        yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, UICreator.CanvasLevel.Middle);
        m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
        // As first sibling it is drawn behind the other UI under the same parent.
        m_rewardUi.transform.SetAsFirstSibling();
        m_rewardUi.OnContinueClick += () => m_showing = false;
        // A disconnect ends the whole sequence, so the reward is not left over the login and the messages queued
        // behind this handler (the next login's) are handled.
        uiCreator.TopUI.GameMenu.OnDisconnect += EndSequence;
    }

    private void EndSequence()
    {
        m_disconnected = true;
        m_showing = false;
    }

    private void Dispose()
    {
        // Unsubscribes before unloading; the screen block is lifted in every case, including after
        // a timeout.
        DisposeFrame();
        UICreator.Instance.TopUI.GameMenu.OnDisconnect -= EndSequence;
        if (m_rewardUi != null)
        {
            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }

        UICreator.Instance.BlockScreen(false, this);
    }

    private void DisposeFrame()
    {
        if (m_frame != null)
        {
            m_frame.Dispose();
            m_frame = null;
        }
    }

    private enum DisplayState
    {
        WaitResult,
        Open,
        Done,
    }

    private class QuestRewardFrame : MessageFrame
    {
        public QuestRewardFrame(IConnection connection) : base(connection){ }

        public void ClaimRewardFor(IEnumerable<QuestId> questIds)
        {
            // Sends a single command carrying the raw values of all quest ids to the player
            // service.
            ClaimRewardForQuestCmd msg = ClaimRewardForQuestCmd.CreateBuilder().AddRangeQuestsUuid(questIds.Select(q => q.Value)).Build();
            m_connection.Send(msg, OmgServerConnection.PLAYER_SERVICE_ID);
        }
    }
}
