/*
 * Lists a player's quests in a summary panel by reusing a pool of challenge views. The pool grows
 * to the largest quest count seen and hides the surplus views. An empty list shows a no-quest
 * popup instead, and clicking the background raises OnCloseClick. Tutorial points a tooltip at the
 * first entry and unlocks the daily-quest tutorial block.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;

using System;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class QuestSummaryUI : AnimatedMenu
{
    [SerializeField] private BetterText m_questTitle;
    [SerializeField] private GameObject m_questsContainer;
    [SerializeField] private Button m_background;

    [SerializeField] private ChallengeUI m_questPrefab;
    [SerializeField] private GameObject m_noQuestPopup;

    public Action OnCloseClick;

    /// <summary>
    /// Pooled views are only added, never removed, so their order matches the quest order of the
    /// latest call.
    /// </summary>
    private readonly List<ChallengeUI> m_questListUI = new List<ChallengeUI>();

    void Start()
    {
        m_background.onClick.AddListener(() => OnCloseClick.SafeInvoke());
    }

    public void setInfos(List<PlayerQuest> quests, bool dailyResetAvailable, string titleText)
    {
        m_questTitle.text = titleText;

        for (int i = 0; i < quests.Count; i++)
        {
            // Grows the pool by one when index i has no view yet; for example, 2 pooled views and
            // 4 quests creates two more.
            if (i > m_questListUI.Count - 1)
            {
                ChallengeUI challenge = Instantiate(m_questPrefab);
                challenge.transform.SetParent(m_questsContainer.transform, false);
                // New views start hidden and are shown only after setInfo has filled them.
                challenge.gameObject.SetActive(false);
                m_questListUI.Add(challenge);
            }
            m_questListUI[i].setInfo(quests[i], dailyResetAvailable, false);
            m_questListUI[i].gameObject.SetActive(true);
        }

        // Hide unused UI items
        for (int i = quests.Count; i < m_questListUI.Count; ++i)
        {
            m_questListUI[i].gameObject.SetActive(false);
        }

        m_noQuestPopup.SetActive(quests.Count <= 0);
    }

    public void Tutorial()
    {
        // Needs at least one pooled view, so setInfos must already have been called with at least
        // one quest.
        ChallengeUI firstChallenge = m_questListUI[0];
        TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DAILIES_2),
                              firstChallenge.GetComponent<RectTransform>(),
                              new Vector2(0.5f, 1f),
                              new Vector2(0f, 0f),
                              false,
                              null,
                              new TutoTooltipUI.DisplayParams(null, int.MinValue, 2),
                              TutoTooltipUI.Priority.NORMAL);

        TutoHelper.UnlockTutoBlock(TutorialBlock.DailyQuests);
    }
}
