/*
 * Shows the end-of-game quest screen for a set of player quests, as a coroutine run on
 * GameSingleton. Execute stores the quests, callback and canvas level, then starts
 * ExecuteCoroutine. The coroutine blocks the screen while QuestUI loads, fills it, unblocks, opens
 * it, waits until it reports Finished, unloads it and runs the callback. Dispose cancels a run
 * midway by stopping the coroutine, unloading the UI and lifting the screen block, and the
 * callback is then not run.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using UnityEngine;

public class NewQuestDisplayHelper : UICreator.IScreenBlocker
{
    private bool                                  m_isRunning;
    private QuestUI                               m_newQuestUi;
    private UICreator.CanvasLevel                 m_canvaslevel;
    private PlayerQuest[]                            m_playerQuests;
    private Coroutine                              m_coroutine;
    private System.Action                          OnFinished;

    public NewQuestDisplayHelper()
    {
        
    }

    /// <summary>
    /// Calling this again while a run is active disposes that run first, dropping its callback; the
    /// returned coroutine can be yielded on by the caller.
    /// </summary>
    public Coroutine Execute(PlayerQuest[] playerQuest, System.Action onFinished = null, UICreator.CanvasLevel canvasLevel = UICreator.CanvasLevel.Standard)
    {
        if (m_isRunning)
        {
            Debug.LogWarning("[NewQuestDisplayHelper] still running, previous reward will be canceled");
            Dispose();
        }

        OnFinished = onFinished;
        m_canvaslevel = canvasLevel;
        m_playerQuests = playerQuest;
        m_coroutine = GameSingleton.Instance.StartCoroutine(ExecuteCoroutine());
        return m_coroutine;
    }

    public void Dispose()
    {
        if (!m_isRunning)
        {
            return;
        }

        if (m_coroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_coroutine);
            m_coroutine = null;
        }

        if (m_newQuestUi != null)
        {
            UICreator.Instance.UnloadUI(m_newQuestUi);
            m_newQuestUi = null;
        }

        m_isRunning = false;
        UICreator.Instance.BlockScreen( false, this);
    }

    private IEnumerator ExecuteCoroutine()
    {
        // The coroutine body runs synchronously up to its first yield, so this flag is already set
        // when Execute returns.
        m_isRunning = true;

        // With null or empty quests nothing is shown, but the callback still runs.
        if (m_playerQuests != null && m_playerQuests.Length > 0)
        {
            var uiCreator = UICreator.Instance;

            uiCreator.BlockScreen( true, this);
            yield return uiCreator.CreateUIAsync<QuestUI>(ResourcesLoader.UIMenu.EndGameQuests, m_canvaslevel, false, false);
            m_newQuestUi = uiCreator.GetUI<QuestUI>(ResourcesLoader.UIMenu.EndGameQuests);

            // On the Top canvas level the UI is moved to the first sibling position, which Unity
            // draws behind its siblings.
            if (m_canvaslevel == UICreator.CanvasLevel.Top)
            {
                m_newQuestUi.transform.SetAsFirstSibling();
            }
           
            m_newQuestUi.setInfo(m_playerQuests);
            // Waits one frame after setInfo before lifting the block and opening.
            yield return null;
            
            uiCreator.BlockScreen( false, this);

            m_newQuestUi.Open();
            // Polls Finished once per frame until the UI reports it is done.
            while (!m_newQuestUi.Finished)
            {
                yield return null;
            }

            UICreator.Instance.UnloadUI(m_newQuestUi);
            m_newQuestUi = null;
        }

        m_isRunning = false;
        m_coroutine = null;

        // Reached only on normal completion, not after Dispose.
        OnFinished.SafeInvoke();
    }
}
