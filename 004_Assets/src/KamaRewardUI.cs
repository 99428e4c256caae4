/*
 * Shows a kama reward the same way as the fragment reward, but only the counter's hidden state is
 * recorded and restored. DisplayFX sends the particles toward the kama icon and starts the kama
 * counter update. OnClose stops the effect, runs the update if DisplayFX never did, and hides the
 * counter again if it was hidden.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using JetBrains.Annotations;
using UnityEngine;

public class KamaRewardUI : AbstractRewardUI
{
    [SerializeField] private ParticleSystem m_kamaFX;

    private bool wasHidden;
    /// <summary>
    /// Cleared by setInfo and set by DisplayFX, so the kama counter update runs exactly once per
    /// reward.
    /// </summary>
    private bool m_updateExecuted;

    [UsedImplicitly]
    private void Awake()
    {
        m_kamaFX.gameObject.SetActive(false);
    }

    [UsedImplicitly]
    public void DisplayFX()
    {
        CurrencyCountUI currencyCountUI = UICreator.Instance.TopUI.CurrencyCount;
        wasHidden = currencyCountUI.Hide;
        if (wasHidden)
            currencyCountUI.Hide = false;

        MoveParticlesFromToPosition[] particlesMovements =
            m_kamaFX.GetComponentsInChildren<MoveParticlesFromToPosition>();
        foreach (MoveParticlesFromToPosition moveComponent in particlesMovements)
        {
            moveComponent.targetPosition = currencyCountUI.KamaIconContainer.transform;
            moveComponent.KeepFxZ = true;
        }

        m_kamaFX.gameObject.SetActive(true);
        m_kamaFX.Play();
        currencyCountUI.ExecuteFirstKamasUpdate();
        m_updateExecuted = true;
    }

    public IEnumerator setInfo(int quantity, bool shortText = false)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT, quantity);
        m_text.text = m_shortText;
        m_updateExecuted = false;

        yield break;
    }

    [UsedImplicitly]
    public void OnClose()
    {
        m_kamaFX.Stop(true);
        CurrencyCountUI currencyCountUI = UICreator.Instance.TopUI.CurrencyCount;

        // Unlike the fragment reward, this does not return early, so the hidden-state restore
        // below still runs; wasHidden is only ever set by DisplayFX.
        if (!m_updateExecuted)
            currencyCountUI.ExecuteFirstKamasUpdate();
        if (wasHidden)
            currencyCountUI.Hide = true;
    }
}
