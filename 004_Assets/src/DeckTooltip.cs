/*
 * Shows a shared UI text bubble over a board pile with its card count. A pile of type Deck shows
 * the deck count; any other type shows the graveyard count, for the allied or opponent fighter by
 * ownership. Release hides the shared UI tooltip.
 */
using UnityEngine;

using Pelnerix.Framework.i18n;

public class DeckTooltip : ITooltip
{
    private BoardPile m_deck;

    public DeckTooltip(BoardPile deck)
    {
        m_deck = deck;
    }

    public void Create()
    {
        string message;
        if (m_deck.Type == BoardPile.PileType.Deck)
        {
            message = m_deck.IsMine ? GameSingleton.GetText(i18nTextKey.DECK_ALLIED, OmgMain.FightInfo.Allied.deckCardCount) : GameSingleton.GetText(i18nTextKey.DECK_OPPONENT, OmgMain.FightInfo.Opponent.deckCardCount);
        }
        else
        {
            message = m_deck.IsMine ? GameSingleton.GetText(i18nTextKey.TOOLTIP_GRAVEYARD_ALLIED, OmgMain.FightInfo.Allied.graveyardCardCount) : GameSingleton.GetText(i18nTextKey.TOOLTIP_GRAVEYARD_OPPONENT, OmgMain.FightInfo.Opponent.graveyardCardCount);
        }

        // Anchored one world unit above the pile and opened on the top side.
        Vector3 graveyardPos = m_deck.transform.position + Vector3.up;
        OmgMain.FrontGameUI.DisplayUITooltip(message, graveyardPos, TooltipFactory.TooltipUISide.Top);
    }

    public void Release()
    {
        OmgMain.FrontGameUI.HideUITooltip();
    }
}
