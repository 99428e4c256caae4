/*
 * A cost filter option whose predicate accepts cards with CostAP equal to m_value, or at least
 * m_value when m_andMore is set. Its label shows the value with a trailing "+" in that case.
 */
using System.Globalization;
using Assets.Code.Game.UI.Common.Radio;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class CardCostFilterRadio : CardFilterRadio
{
    [SerializeField]
    private int m_value;
    [SerializeField]
    private bool m_andMore;
    [SerializeField]
    private Text m_text;
    
    protected override void Init()
    {
        base.Init();
        // Replaces the base accept-all predicate; the lambda reads both fields on each call.
        m_predicate = card => m_andMore ? card.CardData.CostAP >= m_value : card.CardData.CostAP == m_value;
        UpdateText();
    }
    
    private void OnValidate()
    {
        UpdateText();
    }

    private void UpdateText()
    {
        if (m_text != null)
        {
            // For example, value 5 with m_andMore set gives "5+"; without it, "5".
            m_text.text = m_value.ToString(CultureInfo.InvariantCulture) + (m_andMore ? "+" : string.Empty);
        }
    }
}
