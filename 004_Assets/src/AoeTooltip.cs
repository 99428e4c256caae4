/*
 * Tooltip for an area-of-effect controller that behaves differently depending on whether the AoE
 * is a Prism. A non-Prism AoE shows a card preview through a CardTooltip built in the constructor.
 * A Prism AoE instead shows a localized text bubble above the object. The base FightObjectTooltip
 * handles the highlight and any persistent-effect card in both cases. Release chooses what to undo
 * by whether m_cardTooltip exists, not by the AoE type.
 */
using com.pelnerix.omg.data;

using UnityEngine;

using Pelnerix.Framework.i18n;

public class AoeTooltip : FightObjectTooltip
{
    private readonly AoeController m_aoe;
    private readonly CardTooltip m_cardTooltip;

    public AoeTooltip(AoeController aoe, FightObjectTooltipParameters parameters, CardTooltipParameters cardTooltipParameters)
        : base(aoe, parameters, cardTooltipParameters)
    {
        m_aoe = aoe;
        // The card tooltip is built only for non-Prism AoEs given card parameters; otherwise the
        // field stays null and Create and Release skip it.
        if (!m_aoe.Is(AoeType.Prism) && null != cardTooltipParameters)
        {
            m_cardTooltip = new CardTooltip(cardTooltipParameters, aoe);
        }
    }

    public override void Create()
    {
        base.Create();

        if (!m_aoe.Is(AoeType.Prism))
        {
            if (m_cardTooltip != null)
            {
                m_cardTooltip.Create();
            }
            return;
        }

        // Prism bubbles obey the playground tooltip preference; with it off only the base
        // highlight is shown.
        if (!PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            return;
        }

        string aoeTooltipText;

        // The Prism text is picked by trading card id; an id not listed falls back to "?" and logs
        // an error, but the bubble is still displayed.
        switch (m_aoe.CardInstance.TradingCard.Id.Value)
        {
            case 190:
                aoeTooltipText = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_PA);
                break;
            case 45:
                aoeTooltipText = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_CARD);
                break;
            case 589:
                aoeTooltipText = GameSingleton.GetText(i18nTextKey.TOOLTIP_PRISM_FLEAU);
                break;
            default:
                aoeTooltipText = "?";
                Debug.LogError("[AoeTooltip] Unhandled prysm TradingCardId #" + m_aoe.CardInstance.TradingCard.Id.Value + ". Maybe Id has changed?");
                break;
        }

        // Anchored at the top of the AoE's bounds and opened on the top side.
        Vector3 pos = m_aoe.GetTopBoundsPos();
        OmgMain.FrontGameUI.DisplayUITooltip(aoeTooltipText, pos, TooltipFactory.TooltipUISide.Top);       
    }

    public override void Release()
    {
        base.Release();
        // With no card tooltip the shared UI tooltip is hidden when the preference is on, which
        // also applies to a non-Prism AoE created without card parameters.
        if(m_cardTooltip != null)
        {
            m_cardTooltip.Release();
        }
        else if (PlayerPreferences.PlaygroundTooltipsEnabled)
        {
            OmgMain.FrontGameUI.HideUITooltip();
        }
    }
}
