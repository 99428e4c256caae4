/*
 * Shows a reward window for a set of gains outside the window's own owner. Execute stores the
 * gains and the callback, then starts a coroutine on GameSingleton. When the gains hold a reward,
 * the coroutine blocks the screen and loads RewardUI. It then fills the window, unblocks the
 * screen, opens it and polls until its continue event fires. After that it closes and unloads the
 * window. The stored callback runs at the end in every case. One instance runs one window at a
 * time: a new Execute first calls Dispose, which stops the coroutine, unloads the window, releases
 * the screen block and skips the callback.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class RewardDisplayHelper : UICreator.IScreenBlocker
{
    /// <summary>
    /// True from the first step of the coroutine until it ends or Dispose runs; Dispose does
    /// nothing while it is false.
    /// </summary>
    private bool m_isRunning;
    /// <summary>
    /// Set by the window's continue event; the coroutine waits on it every frame.
    /// </summary>
    private bool m_finished;

    private RewardUI m_rewardUi;

    private UICreator.CanvasLevel m_canvaslevel;

    private EndOfGameGains m_resultGains;

    private Coroutine m_coroutine;

    /// <summary>
    /// Callback called when window is closed.
    /// </summary>
    private Action OnFinished;

    /// <summary>
    /// Show the reward UI coroutine.
    /// </summary>
    /// <param name="gains">The reward the player obtain.</param>
    /// <param name="onFinished">Callback called when window is closed</param>
    public Coroutine Execute(EndOfGameGains gains, System.Action onFinished = null, UICreator.CanvasLevel canvasLevel = UICreator.CanvasLevel.Standard)
    {
        // A cancelled run never calls its own onFinished, because Dispose does not invoke the
        // callback.
        if (m_isRunning)
        {
            Debug.LogWarning("[RewardDisplayHelper] still running, previous reward will be canceled");
            Dispose();
        }

        OnFinished = onFinished;

        m_canvaslevel = canvasLevel;
        m_resultGains = gains;
        // With no reward, the coroutine runs to its end inside StartCoroutine. In that case
        // onFinished is called before Execute returns.
        m_coroutine = GameSingleton.Instance.StartCoroutine(ExecuteCoroutine());

        return m_coroutine;
    }

    /// <summary>
    /// Unhooks the continue handler before unloading, so a window being unloaded cannot set
    /// m_finished on this helper.
    /// </summary>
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

        if (m_rewardUi != null)
        {
            m_rewardUi.OnContinueClick -= OnContinueClick;
            UICreator.Instance.UnloadUI(m_rewardUi);

            m_rewardUi = null;
        }

        m_isRunning = false;
        UICreator.Instance.BlockScreen(false, this);
    }

    private IEnumerator ExecuteCoroutine()
    {
        m_isRunning = true;
        m_finished = false;

        if (m_resultGains.HasReward)
        {
            var lUiCreator = UICreator.Instance;
            lUiCreator.BlockScreen(true, this);
            // The screen stays blocked while the window loads and fills.
            yield return lUiCreator.CreateUIAsync<RewardUI>(ResourcesLoader.UIMenu.RewardUI, m_canvaslevel, null, false);

            m_rewardUi = lUiCreator.GetUI<RewardUI>(ResourcesLoader.UIMenu.RewardUI);
            // At the top canvas level the window goes first among its siblings, so it is drawn
            // beneath the other children of that canvas.
            if (m_canvaslevel == UICreator.CanvasLevel.Top)
            {
                m_rewardUi.transform.SetAsFirstSibling();
            }

            // Rewards shown here have no fight result and no quest.
            yield return m_rewardUi.setInfo(m_resultGains, null, null);
            m_rewardUi.OnContinueClick += OnContinueClick;
            // Waits one frame after filling before the screen is unblocked and the window opens.
            yield return null;
            lUiCreator.BlockScreen(false, this);
            m_rewardUi.Open();

            // RewardUI raises its continue event only after its last page, so this loop ends once
            // every page has been seen.
            while (!m_finished)
            {
                yield return null;
            }

            m_rewardUi.OnContinueClick -= OnContinueClick;

            yield return m_rewardUi.CloseCoroutine();
            UICreator.Instance.UnloadUI(m_rewardUi);
            m_rewardUi = null;
        }

        m_isRunning = false;
        m_coroutine = null;
        OnFinished.SafeInvoke();
    }

    /// <summary>
    /// Only sets the flag; the coroutine does the closing on its next frame.
    /// </summary>
    private void OnContinueClick()
    {
        m_finished = true;
    }

    /// <summary>
    /// Builds gains holding only one unlocked deck, ready to pass to Execute.
    /// </summary>
    public static EndOfGameGains createDeckUnlockGain(Deck deck)
    {
        var lResultGains = new EndOfGameGains();
        lResultGains.AddDecksUnlocked(new[] { deck });
        return lResultGains;
    }

    /// <summary>
    /// Builds gains from evolutive card changes, ready to pass to Execute.
    /// </summary>
    public static EndOfGameGains createEvolutiveCardGain(EvolutiveCardsModifications modifications)
    {
        var lResultGains = new EndOfGameGains();
        lResultGains.SetEvolutiveCards(modifications, true);
        return lResultGains;
    }
}
