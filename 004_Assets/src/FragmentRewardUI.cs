/*
 * Shows a fragment reward. setInfo writes the texts and clears the update flag. DisplayFX briefly
 * forces the top currency counter to be visible with fragments shown, sends the particles toward
 * the fragment icon, and starts the counter update. OnClose stops the effect and restores the
 * counter state that DisplayFX recorded.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class FragmentRewardUI : AbstractRewardUI
{
    [SerializeField] private ParticleSystem m_krosmicFX;

    /// <summary>
    /// Counter visibility and fragment display as they were before DisplayFX changed them; OnClose
    /// puts them back.
    /// </summary>
    private bool wasHidden;
    private bool fragmentsWereDisplayed;
    /// <summary>
    /// Set by DisplayFX and cleared by setInfo; it lets OnClose know whether the fragment counter
    /// update still has to run.
    /// </summary>
    private bool m_updateExecuted;

    [UsedImplicitly]
    private void Awake()
    {
        m_krosmicFX.gameObject.SetActive(false);
    }

    [UsedImplicitly]
    public void DisplayFX()
    {
        CurrencyCountUI currencyCountUI = UICreator.Instance.TopUI.CurrencyCount;
        wasHidden = currencyCountUI.Hide;
        fragmentsWereDisplayed = currencyCountUI.DisplayFragments;
        if (wasHidden)
            currencyCountUI.Hide = false;
        if (!fragmentsWereDisplayed)
            currencyCountUI.DisplayFragments = true;

        MoveParticlesFromToPosition[] particlesMovements =
            m_krosmicFX.GetComponentsInChildren<MoveParticlesFromToPosition>();

        foreach (MoveParticlesFromToPosition moveComponent in particlesMovements)
        {
            // Every particle mover in the effect targets the fragment icon and keeps the effect's
            // own Z depth.
            moveComponent.targetPosition = currencyCountUI.FragmentIconContainer.transform;
            moveComponent.KeepFxZ = true;
        }

        m_krosmicFX.gameObject.SetActive(true);
        m_krosmicFX.Play();
        // The counter update starts together with the effect, and the flag set next stops OnClose
        // from running it a second time.
        currencyCountUI.ExecuteFirstFragmentUpdate();
        m_updateExecuted = true;
    }

    public IEnumerator setInfo(int quantity, bool shortText = false)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_FRAGMENT_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_FRAGMENT_TEXT, quantity);
        m_text.text = m_shortText;
        m_updateExecuted = false;

        yield break;
    }

    /// <summary>
    /// Applies the counter update exactly once even if the effect never played; if DisplayFX ran,
    /// restores the visibility it recorded.
    /// </summary>
    [UsedImplicitly]
    public void OnClose()
    {
        m_krosmicFX.Stop(true);
        CurrencyCountUI currencyCountUI = UICreator.Instance.TopUI.CurrencyCount;

        if (!m_updateExecuted)
        {
            currencyCountUI.ExecuteFirstFragmentUpdate();
            return;
        }
        if (wasHidden)
            currencyCountUI.Hide = true;
        // Only turns fragment display back off when it was off before DisplayFX forced it on.
        if (!fragmentsWereDisplayed)
            currencyCountUI.DisplayFragments = fragmentsWereDisplayed;
    }
}
