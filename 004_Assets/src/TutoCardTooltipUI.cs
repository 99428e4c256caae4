using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Tutorial labels around a previewed card: its cost, and for a summon its life, attack and
/// movement. TutoUI attaches it to the card's visual and hides it when the preview ends.
/// </summary>
public class TutoCardTooltipUI : MonoBehaviour
{
    [Header("Tooltip")]
    [SerializeField] protected TooltipUI m_tooltipCost;
    [SerializeField] protected TooltipUI m_tooltipLife;
    [SerializeField] protected TooltipUI m_tooltipAttack;
    [SerializeField] protected TooltipUI m_tooltipMovement;

    /// <summary>
    /// Which labels the next Open shows; a tutorial step turns some off. Life, attack and movement
    /// also need a summon.
    /// </summary>
    public bool ShowCost { get; set; } = true;
    public bool ShowLife { get; set; } = true;
    public bool ShowAttack { get; set; } = true;
    public bool ShowMovement { get; set; } = true;

    public void Open(CardView card)
    {
        gameObject.SetActive(true);
        bool summon = card.TradingCard.CardType == CardType.Summon;

        Show(m_tooltipCost, ShowCost, i18nTextKey.TUTO_CARD_COST);
        Show(m_tooltipLife, summon && ShowLife, i18nTextKey.TUTO_CARD_LIFE);
        Show(m_tooltipAttack, summon && ShowAttack, i18nTextKey.TUTO_CARD_ATTACK);
        Show(m_tooltipMovement, summon && ShowMovement, i18nTextKey.TUTO_CARD_MOVEMENT);
    }

    private static void Show(TooltipUI tooltip, bool show, i18nTextKey key)
    {
        if (tooltip == null)
        {
            return;
        }
        if (show)
        {
            tooltip.setInfo(GameSingleton.GetText(key));
            tooltip.Open();
        }
        else
        {
            tooltip.gameObject.SetActive(false);
        }
    }
}
