/*
 * Runs the leaderboard menu with one tab per leaderboard type, where each LadderData pairs a list
 * view, a personal row and an optional season reward. A ladder counts as waiting until both its
 * entry list and the player's own entry have arrived through setLadder and setPersonnalLadder.
 * While the current ladder waits, a blocker is shown, Close is refused and tab switches are
 * ignored. Open on a waiting ladder sends a request and defers base.Open, and CheckOpen completes
 * that deferred open once the data is in.
 */
using System;
using System.Collections.Generic;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers;
using Pelnerix.Framework.Helpers.Extensions;

public class LadderUI : AnimatedMenu
{
    #region Events

    public Action<LeaderboardTypes> OnAskForLeaderBoard;
    public Action OnCloseClick;

    #endregion

    #region constants & static

    [SerializeField]
    private Button m_background;

    [Header("WaitBlocker")]
    [SerializeField]
    private GameObject m_waitServerBlocker;

    [Header("Tabs")]
    [SerializeField]
    private ToggleAnimated m_tabLeft;
    [SerializeField]
    private ToggleAnimated m_tabRight;
    [SerializeField]
    private Text m_tabLeftText;

    [Header("Ladders")]
    [SerializeField]
    private Text m_notEnoughtLevelText;
    [SerializeField]
    private Text m_noPlayerText;
    [SerializeField]
    private LadderData[] m_ladders;

    #endregion

    #region fields

    /// <summary>
    /// Set when Open found the current ladder still waiting, so the data that completes it triggers
    /// the deferred base.Open.
    /// </summary>
    private bool m_waitingDataBeforeOpen;
    private LadderData m_currentLadder;

    #endregion

    #region Properties

    public LadderData CurrentLadder
    {
        get { return m_currentLadder; }
    }
    #endregion

    #region Unity methods


    protected override void Awake()
    {
        base.Awake();

        // first ladder is default opened one
        m_currentLadder = m_ladders[0];
    }

    void Start()
    {
        m_background.onClick.AddListener(() => OnCloseClick.SafeInvoke());
        // Only a toggle turning on switches ladders: the left tab maps to Season and the right tab
        // to Lifetime.
        m_tabLeft.onValueChanged.AddListener((bool value) => { if (value) OnLadderClick(LeaderboardTypes.Season); });
        m_tabRight.onValueChanged.AddListener((bool value) => { if (value) OnLadderClick(LeaderboardTypes.Lifetime); });
        m_tabLeftText.text = GameSingleton.GetText(i18nTextKey.LADDER_TAB_SEASON, OmgMain.PlayerProfile.LeaderboardsManager.SeasonNumber);

        // Every ladder starts hidden and is shown only by DisplayLadder, once its data is
        // complete.
        for (int i = 0; i < m_ladders.Length; i++)
        {
            m_ladders[i].setVisible(false);
        }

        UpdateWaitServerBlockerVisibility();
    }

    public override void Open()
    {
        if (m_currentLadder == null)
            return; // happends when closing menu while opening

        m_waitingDataBeforeOpen = m_currentLadder.IsWaitingForData;
        if (!m_waitingDataBeforeOpen)
        {
            base.Open();
        }
        else
        {
            AskForLadder();
            UpdateWaitServerBlockerVisibility();
        }
    }

    public override void Close()
    {
        // Ignored while the current ladder waits for data; otherwise the deferred-open flag is
        // also cleared.
        if (m_currentLadder != null && m_currentLadder.IsWaitingForData)
            return;

        m_waitingDataBeforeOpen = false;
        base.Close();
    }

    #endregion

    #region Ladders management

    /// <summary>
    /// Display the list of a leaderboard
    /// </summary>
    /// <param name="entries">list to display</param>
    public void setLadder(LeaderboardTypes type, IList<LeaderboardEntryData> entries)
    {
        // Data for any type other than the current ladder's is logged and dropped, not stored.
        if (m_currentLadder.Type != type)
        {
            Debug.LogError("[LadderUI] receive wrong board type; waiting : " + m_currentLadder.Type + " received : " + type);
            return;
        }

        if (m_currentLadder == null)
        {
            Debug.LogError("[LadderUI] Ladder not set");
            return;
        }

        m_currentLadder.setLadder(entries);

        // The ladder is displayed only once both the list and the personal entry have arrived,
        // whichever of the two comes last.
        if (!m_currentLadder.IsWaitingForData)
        {
            DisplayLadder(type);
            CheckOpen();
        }

        UpdateWaitServerBlockerVisibility();
    }

    /// <summary>
    /// Same flow as setLadder, for the player's own entry; a null entry still counts as received
    /// and hides the personal row.
    /// </summary>
    public void setPersonnalLadder(LeaderboardTypes type, LeaderboardEntryData entry)
    {
        if (m_currentLadder.Type != type)
        {
            Debug.LogError("[LadderUI] receive wrong board type; waiting : " + m_currentLadder.Type + " received : " + type);
            return;
        }

        if (m_currentLadder == null)
        {
            Debug.LogError("[LadderUI] Ladder not set");
            return;
        }

        m_currentLadder.setPersonnalLadder(entry);

        if (!m_currentLadder.IsWaitingForData)
        {
            DisplayLadder(type);
            CheckOpen();
        }

        UpdateWaitServerBlockerVisibility();
    }

    private void AskForLadder()
    {
        OmgMain.PlayerProfile.LeaderboardsManager.RequestLeaderboardEntries(m_currentLadder.Type);
    }

    /// <summary>
    /// If no ladder has the given type, m_currentLadder keeps its previous value. A ladder that is
    /// already complete is shown at once without a new request, because its received flags are
    /// never reset.
    /// </summary>
    private void OnLadderClick(LeaderboardTypes type)
    {
        if (m_currentLadder != null && m_currentLadder.IsWaitingForData)
        {
            Debug.LogWarning("[LadderUI] a ladder is waiting for entries, this should not happend");
            return;
        }

        for (int i = 0; i < m_ladders.Length; i++)
        {
            if (m_ladders[i].Type == type)
            {
                m_currentLadder = m_ladders[i];
                break;
            }
        }

        if (m_currentLadder == null)
        {
            Debug.LogError("[LadderUI] cannot find ladder of type : " + type);
            return;
        }

        if (m_currentLadder.IsWaitingForData)
        {
            AskForLadder();
        }
        else
        {
            DisplayLadder(type);
        }

        UpdateWaitServerBlockerVisibility();
    }
    #endregion

    #region utils methods
    /// <summary>
    /// Opens only if Open was deferred earlier, and clears the flag so later data updates do not
    /// open the menu again.
    /// </summary>
    private void CheckOpen()
    {
        if (m_waitingDataBeforeOpen)
        {
            base.Open();
            m_waitingDataBeforeOpen = false;
        }
    }

    /// <summary>
    /// Only the ladder of the given type is shown. The no-player text appears when that ladder has
    /// no global entries. The not-enough text is worded by type, with the manager's minimum level
    /// or match count, and appears when the current ladder has no personal entry.
    /// </summary>
    private void DisplayLadder(LeaderboardTypes type)
    {
        // set visibility
        for (int i = 0; i < m_ladders.Length; i++)
        {
            m_ladders[i].setVisible(m_ladders[i].Type == type);
            if (m_ladders[i].Type == type)
            {
                m_noPlayerText.gameObject.SetActive(!m_ladders[i].HasGlobalEntry);
            }
        }

        //set potential not enought text
        switch (type)
        {
            case LeaderboardTypes.Season:
                m_notEnoughtLevelText.text = GameSingleton.GetText(i18nTextKey.LADDER_LEVEL_TO_LOW, OmgMain.PlayerProfile.LeaderboardsManager.MinimumLevel);
                break;
            case LeaderboardTypes.Lifetime:
                m_notEnoughtLevelText.text = GameSingleton.GetText(i18nTextKey.LADDER_NOT_ENOUGHT_FIGHT, OmgMain.PlayerProfile.LeaderboardsManager.MinimumMatchInLifetime);
                break;
        }
        m_notEnoughtLevelText.gameObject.SetActive(!m_currentLadder.HasPersonnalEntry);
    }

    /// <summary>
    /// Shown exactly while the current ladder still waits for its list or its personal entry.
    /// </summary>
    private void UpdateWaitServerBlockerVisibility()
    {
        m_waitServerBlocker.SetActive(m_currentLadder.IsWaitingForData);
    }
    #endregion

    #region subclass

    /// <summary>
    /// Per-type state: the serialized views, plus flags recording whether each half of the data has
    /// arrived and whether it held anything.
    /// </summary>
    [Serializable]
    public class LadderData
    {
        #region member

        [SerializeField]
        private LeaderboardTypes m_type;

        [SerializeField]
        private LadderPlayer m_player;

        [SerializeField]
        private Ladder m_ladder;

        [SerializeField]
        private LadderSeasonReward m_reward;

        private bool m_entriesReceived;
        private bool m_personnalEntryReceived;
        private bool m_hasGlobalEntries;
        private bool m_hasPersonnalEntry;

        #endregion

        #region properties

        public LeaderboardTypes Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// True until both setLadder and setPersonnalLadder have been called; nothing in this class
        /// sets those flags back to false.
        /// </summary>
        public bool IsWaitingForData
        {
            get { return !m_entriesReceived || !m_personnalEntryReceived; }
        }

        public bool HasPersonnalEntry
        {
            get { return m_personnalEntryReceived && m_hasPersonnalEntry; }
        }

        public bool HasGlobalEntry
        {
            get { return m_entriesReceived && m_hasGlobalEntries; }
        }

        #endregion

        #region methods

        public void setVisible(bool value)
        {
            // The personal row is shown only for the visible ladder that has a personal entry, and
            // the reward view is optional.
            m_player.gameObject.SetActive(value && m_hasPersonnalEntry);
            m_ladder.gameObject.SetActive(value);
            if (m_reward != null)
                m_reward.gameObject.SetActive(value);
        }

        public void setLadder(IList<LeaderboardEntryData> entries)
        {
            m_entriesReceived = true;
            // An empty list still counts as received, which ends the wait and leaves
            // HasGlobalEntry false.
            m_hasGlobalEntries = entries.Count > 0;

            m_ladder.setInfos(entries);

            if (m_reward != null)
            {
                // The reward chest uses the player's best level, not a level taken from the
                // entries.
                m_reward.setInfos(OmgMain.PlayerProfile.PlayerRank.m_bestLevel);
            }
        }

        public void setPersonnalLadder(LeaderboardEntryData entry)
        {
            m_personnalEntryReceived = true;
            m_hasPersonnalEntry = entry != null;

            if (!m_hasPersonnalEntry)
            {
                m_player.gameObject.SetActive(false);
                return;
            }

            m_player.gameObject.SetActive(true);
            m_player.setInfos(entry);
        }

        #endregion
    }

    #endregion
}
