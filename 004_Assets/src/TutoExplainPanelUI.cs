using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial panel explaining a card capacity: the card is moved onto CardCapacityDummy, the text
/// goes in tooltipBig, and a click on the background blocker ends the explanation.
/// </summary>
public class TutoExplainPanelUI : AnimatedMenu
{
    public TooltipUIBigInfo tooltipBig;

    [SerializeField]
    private Button m_backgroundBlocker;

    [SerializeField]
    private Transform m_cardCapacityDummy;

    public Button BackgroundBlocker
    {
        get { return m_backgroundBlocker; }
    }

    public Transform CardCapacityDummy
    {
        get { return m_cardCapacityDummy; }
    }

    public override void Open()
    {
        base.Open();
        if (tooltipBig != null)
        {
            tooltipBig.Open();
        }
    }

    public override void Close()
    {
        if (tooltipBig != null)
        {
            tooltipBig.Close();
        }
        base.Close();
    }
}
