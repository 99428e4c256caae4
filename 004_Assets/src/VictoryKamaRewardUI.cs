/*
 * Shows a victory kama reward with a progress bar of victories. setInfo fills the texts and sizes
 * the bar, and DisplayFX plays the kama effect and pushes the first kama update to the top
 * currency counter. OnClose makes sure that update runs exactly once per reward and re-hides the
 * counter if DisplayFX had to reveal it.
 */
using System.Collections;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.i18n;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

public class VictoryKamaRewardUI : AbstractRewardUI
{
    [SerializeField]
    private ParticleSystem m_kamaFX;

    [SerializeField]
    private Text m_textTitle;

    [Header("progressBar")]
    [SerializeField]
    private RectTransform m_progressBar;

    [SerializeField]
    private Image m_separator;

    [SerializeField]
    private RectTransform m_progressValue;

    private bool wasHidden;
    private bool m_updateExecuted;

    [UsedImplicitly]
    private void Awake()
    {
        m_kamaFX.gameObject.SetActive(false);
    }

    [UsedImplicitly]
    public void DisplayFX()
    {
        // Display kamas UI if hiden
        CurrencyCountUI currencyCount = UICreator.Instance.TopUI.CurrencyCount;
        // wasHidden is set only here, so OnClose re-hides the counter based on what DisplayFX
        // found.
        wasHidden = currencyCount.Hide;

        if (wasHidden)
        {
            currencyCount.Hide = false;
        }

        m_kamaFX.gameObject.SetActive(true);
        m_kamaFX.Play();
        currencyCount.ExecuteFirstKamasUpdate();
        m_updateExecuted = true;
    }

    public IEnumerator setInfo(int quantity, int count, int maxCount)
    {
        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT_SHORT, quantity);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_KAMA_TEXT, quantity);
        m_text.text = m_shortText;

        if (count == maxCount) // Is the reward the last one ?
        {
            m_textTitle.text = GameSingleton.GetText(i18nTextKey.LAST_VICTORY_REWARD);
        }
        else
        {
            m_textTitle.text = GameSingleton.GetText(i18nTextKey.VICTORY_REWARD);
        }

        // Each victory takes one separator sprite's width. With a width of 20, count 2 and
        // maxCount 5, the bar is 100 wide and the fill is 46, including a fixed 6 units of extra
        // width.
        float partWidth = m_separator.sprite.rect.width;
        m_progressBar.SetWidth(maxCount * partWidth);
        m_progressValue.SetWidth(count * partWidth + 6f);

        // Cleared for each new reward so OnClose knows whether DisplayFX has run yet.
        m_updateExecuted = false;
        yield break;
    }

    [UsedImplicitly]
    public void OnClose()
    {
        // Passing true also stops the effect's child particle systems.
        m_kamaFX.Stop(true);
        CurrencyCountUI currencyCount = UICreator.Instance.TopUI.CurrencyCount;

        // If DisplayFX never played, the kama update is applied here instead, so the counter still
        // changes.
        if (!m_updateExecuted)
        {
            currencyCount.ExecuteFirstKamasUpdate();
        }
        if (wasHidden)
        {
            currencyCount.Hide = true;
        }
    }
}
