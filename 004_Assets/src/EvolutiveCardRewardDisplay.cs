/*
 * Shows the reward screen for evolutive card changes as a coroutine. Execute builds the gains,
 * starts ExecuteCoroutine on GameSingleton and returns the coroutine so callers can yield on it.
 * When there is a reward, the coroutine loads a RewardUI, waits for its continue click, then
 * closes and unloads it. At the end of every completed run it raises OnFinished. Dispose stops a
 * run in progress and unloads the UI without raising OnFinished.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EvolutiveCardRewardDisplay
{
    public event Action OnFinished;
    
    /// <summary>
    /// True while the coroutine runs; Dispose does nothing otherwise.
    /// </summary>
    private bool                    m_isRewarding;
    /// <summary>
    /// Set by the continue click; the coroutine polls it each frame.
    /// </summary>
    private bool                    m_finished;
    private RewardUI                m_rewardUi;
    private EvolutiveCardsModifications  m_modifications;
    private EndOfGameGains          m_resultGains;

    private Coroutine               m_coroutine;

    public Coroutine Execute(EvolutiveCardsModifications modifications)
    {
        m_modifications = modifications;
        ComputeRewards();
        m_coroutine = GameSingleton.Instance.StartCoroutine(ExecuteCoroutine());
        return m_coroutine;
    }

    private void ComputeRewards()
    {
        m_resultGains = new EndOfGameGains();
        m_resultGains.SetEvolutiveCards(m_modifications, true);
    }

    public void Dispose()
    {
        if (!m_isRewarding)
        {
            return;
        }

        // Stopping the coroutine skips its final steps, so OnFinished is not raised.
        if (m_coroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_coroutine);
            m_coroutine = null;
        }

        if (m_rewardUi != null)
        {
            m_rewardUi.OnContinueClick -= OnContinueClick;
            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }
    }

    private IEnumerator ExecuteCoroutine()
    {
        m_isRewarding = true;
        m_finished = false;

        if (m_resultGains.HasReward)
        {
            UICreator uiCreator = UICreator.Instance;

            // Waits for the asynchronous load, then fetches the created UI by the same key.
            yield return uiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, UICreator.CanvasLevel.Top);
            m_rewardUi = uiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
            m_rewardUi.transform.SetAsFirstSibling();

            yield return m_rewardUi.setInfo(m_resultGains, null, null, 4);
            // The handler is subscribed only after setInfo finishes and unsubscribed before
            // closing, so clicks outside that window are not handled.
            m_rewardUi.OnContinueClick += OnContinueClick;
            yield return null;
            m_rewardUi.Open();

            while (!m_finished)
            {
                yield return null;
            }

            m_rewardUi.OnContinueClick -= OnContinueClick;
            yield return m_rewardUi.CloseCoroutine();

            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }

        m_isRewarding = false;
        m_coroutine = null;
        OnFinished.SafeInvoke();
    }

    private void OnContinueClick()
    {
        m_finished = true;
    }
}
