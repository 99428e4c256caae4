/*
 * Matches cards against a free-text search and sorts them for display. CardWithText checks, in
 * order, the localized name, each summon family, the rarity text and the parsed description, and
 * returns true at the first case- and accent-insensitive hit. Ordering sorts by action-point cost,
 * then by localized name, through one comparer instance shared by every call.
 */
using Pelnerix.Framework.i18n;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using System;

public static class CardCollectionFiltering
{
    private static readonly CardActionPointOrderer CardActionPointOrder = new CardActionPointOrderer();

    public static bool CardWithText(TradingCardAsset tradingCard, string nameFilter)
    {
        return CardWithText(tradingCard.CardDataAsset, nameFilter);
    }

    public static bool CardWithText(CardDataAsset card, string nameFilter)
    {
        if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedName(card), nameFilter))
            return true;

        CardData cardData = card.Data;
        var summonFamilies = cardData.GetSummonFamilies();
        foreach (SummonFamily family in summonFamilies)
        {
            if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedText(family), nameFilter))
                return true;
        }

        if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedText(cardData.Rarity), nameFilter))
            return true;

        // The description is parsed only after the cheaper name, family and rarity checks have all
        // missed.
        string parsedText = CardViewHelper.ParseCardDescription(card);
        if (StringUtility.ContainsIgnoreCaseAndAccent(parsedText, nameFilter))
            return true;

        return false;
    }

    public static IEnumerable<TradingCardAsset> Ordering(IEnumerable<TradingCardAsset> cards)
    {
        // OrderBy is deferred and stable, so cards that tie on both cost and name keep their input
        // order.
        return cards.OrderBy(c => c, CardActionPointOrder);
    }

    private class CardActionPointOrderer : IComparer<TradingCardAsset>
    {
        public int Compare(TradingCardAsset x, TradingCardAsset y)
        {
            const StringComparison comparison = StringComparison.InvariantCultureIgnoreCase;

            // Cost decides first; for example a 2 AP card always comes before a 5 AP card,
            // whatever their names.
            int apOrder = x.CardData.CostAP.CompareTo(y.CardData.CostAP);
            if (apOrder != 0)
                return apOrder;

            // Invariant-culture comparison that ignores case, so two 3 AP cards come out
            // alphabetically by displayed name.
            return string.Compare(i18n.DisplayedName(x), i18n.DisplayedName(y), comparison);
        }
    }
}
