/*
 * Fills the deck's mana curve panel by asking the deck for its curve, including the cards in
 * preview, writing the summon, spell and infinite totals, and giving each cost gauge its four
 * counts together with the shared per-cost maximum.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnerix.Framework.Helpers.Extensions;
using System.Collections.Generic;
using com.pelnerix.omg.data;

public class DeckManaCurve : MonoBehaviour
{
    [SerializeField]
    protected Text m_summonCount;
    [SerializeField]
    protected Text m_spellCount;
    [SerializeField]
    protected Text m_infiniteCount;
    [SerializeField]
    private DeckManaCurveJauge[] m_jauges;
    [SerializeField]
    private Image m_curve;
    public Image Curve { get { return m_curve; } }

    void Awake()
    {
        if (m_curve)
        {
            m_curve.gameObject.SetActive(false);
        }
    }

    public void setCurves(Deck deck, bool tween = true, List<TradingCardId> cardsInPreview = null)
    {
        var curves = deck.getManaCurve(cardsInPreview);
        m_summonCount.text = "X " + curves.nbSummon;
        m_spellCount.text = "X " + curves.nbSpell;
        m_infiniteCount.text = "X " + curves.nbInfinite;
        for (int i = 0; i < m_jauges.Length; i++)
        {
            // Gauge i receives the summon, summon preview, spell and spell preview counts for cost
            // i, in that order; the curve arrays need at least as many entries as there are
            // gauges.
            m_jauges[i].setValues(new[] { curves.nbSummonByCost[i], curves.nbSummonByCostPreview[i],
                curves.nbSpellByCost[i], curves.nbSpellByCostPreview[i]}, curves.nbMaxPerCost, tween);
        }
    }

}
