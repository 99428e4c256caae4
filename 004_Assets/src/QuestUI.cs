/*
 * Presents a batch of newly unlocked quests one at a time in an animated menu. setInfo stores the
 * quests sorted by type, Open shows the first, and each completed close of the menu advances to
 * the next. When the list runs out, the handler detaches and Finished turns true. Each shown quest
 * that is not yet seen is reported as seen.
 */
using Pelnerix.Framework.i18n;
using System;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;


public class QuestUI : MonoBehaviourUI
{
    [SerializeField] protected Button m_continueButton;
    [SerializeField] protected ChallengeUI m_challengeUI;
    [SerializeField] private Text m_questTypeTitle;

    private PlayerQuest currentQuest;
    private PlayerQuest[] m_quests;
    private int m_index;

    /// <summary>
    /// False before any setInfo call, because m_quests is still null.
    /// </summary>
    public bool Finished { get { return m_quests != null && (m_index >= m_quests.Length); } }


    private void Start()
    {
        GetComponent<AnimatedMenu>().OnCloseComplete += NextQuest;

        m_continueButton.onClick.AddListener(Close);
    }

    public void setInfo(PlayerQuest[] quest)
    {
        // Starting at -1 lets the first NextQuest land on index 0.
        m_index = -1;
        m_quests = quest;

        // Sorts ascending by the underlying value of the quest type.
        Array.Sort(m_quests, (quest1, quest2) => quest1.QuestType - quest2.QuestType);
    }

    private void NextQuest()
    {
        ++m_index;
        if (m_index >= m_quests.Length)
        {
            // Detaching stops later closes from advancing past the end.
            GetComponent<AnimatedMenu>().OnCloseComplete -= NextQuest;
            return;
        }

        currentQuest = m_quests[m_index];

        m_challengeUI.setInfo(currentQuest, false, true);
        SetText();

        if (!currentQuest.Seen)
        {
            OmgMain.QuestFrame.MarkQuestAsSeenCmd(currentQuest.Uuid.Yield());
        }

        // Re-enabled here because Close disables it until the next quest is shown.
        m_continueButton.interactable = true;
        GetComponent<AnimatedMenu>().Open();
    }


    private void SetText()
    {
        // Quest types other than Once and Daily leave the title as it was.
        switch(m_quests[m_index].QuestType)
        {
            case QuestType.Once:
                m_questTypeTitle.text = GameSingleton.GetText(i18nTextKey.QUEST_UNLOCK);
                break;
            case QuestType.Daily:
                m_questTypeTitle.text = GameSingleton.GetText(i18nTextKey.DAILY_QUEST_UNLOCK);
                break;
        }
    }

    public void Open()
    {
        NextQuest();
    }

    public void Close()
    {
        // Disabled so extra clicks during the closing animation cannot trigger another close.
        m_continueButton.interactable = false;
        GetComponent<AnimatedMenu>().Close();
    }
}
