/*
 * Turns a search string into a list of predicates that must all accept a card. The constructor
 * splits the text into keywords, keeping quoted phrases together. Each keyword is tried as a stat
 * filter (AP/PA, ATT/AT, MP/PM, HP/PV), then as an owned-count filter (NB), and otherwise becomes
 * a text match through CardCollectionFiltering.CardWithText. With no filters, Predicate accepts
 * every card.
 */
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Assets.Code.Core.Extensions;

public class TextCardFilter
{
    private readonly string m_searchText;
    private readonly List<CardFilterPredicate> m_filters = new List<CardFilterPredicate>();

    public TextCardFilter(string searchText, IDictionary<TradingCardId, int> cardsCount)
    {
        m_searchText = searchText;

        string[] keywords = getKeyWords(searchText);

        for (int i = 0; i < keywords.Length; ++i)
        {
            string keyword = keywords[i];
            // Empty pieces come from leading whitespace in the split, or from a quoted "" once its
            // quotes are trimmed.
            if (keyword.Length == 0)
                continue;

            // Upper-cased so that "ap:3" matches the stat patterns; the text fallback keeps the
            // original keyword, and that search ignores case anyway.
            string upperKeyword = keyword.ToUpper();
            if (TryAddCardDataFilter<CardData>(upperKeyword, "AP|PA", c => c.CostAP))
                continue;
            if (TryAddCardDataFilter<SummonCardData>(upperKeyword, "ATT|AT", c => c.Attack))
                continue;
            if (TryAddCardDataFilter<SummonCardData>(upperKeyword, "MP|PM", c => c.MovementPoint))
                continue;
            if (TryAddCardDataFilter<SummonCardData>(upperKeyword, "HP|PV", c => c.Life))
                continue;
            if (TryAddCounterFilter(upperKeyword, "NB", cardsCount))
                continue;

            m_filters.Add(c => CardCollectionFiltering.CardWithText(c, keyword));
        }
    }

    public string SearchText { get { return m_searchText; } }
    public bool IsEmpty { get { return m_filters.Count == 0; } }

    public bool Predicate(TradingCardAsset card)
    {
        for (int i = 0, length = m_filters.Count; i < length; ++i)
        {
            if (!m_filters[i](card))
                return false;
        }
        return true;
    }

    private bool TryAddCardDataFilter<T>(string upperKeyword, string pattern, Func<T, int> valueGetter)
        where T : CardData
    {
        Predicate<int> filter = CreateValueFilter(upperKeyword, pattern);
        if (filter == null)
            return false;

        m_filters.Add(c =>
        {
            // Cards whose data is not of type T are rejected, so for example ATT:3 excludes every
            // non-summon card.
            var cardData = c.CardDataAsset.Data as T;
            if (cardData == null)
                return false;

            return filter(valueGetter(cardData));
        });
        return true;
    }

    private bool TryAddCounterFilter(string upperKeyword, string pattern, IDictionary<TradingCardId, int> cardsCount)
    {
        Predicate<int> filter = CreateValueFilter(upperKeyword, pattern);
        if (filter == null)
            return false;

        m_filters.Add(tc =>
        {
            // Cards absent from cardsCount are counted as 0, so NB:0 matches them.
            int count = cardsCount.GetIfExists(tc.Id, 0);
            return filter(count);
        });
        return true;
    }

    private static Predicate<int> CreateValueFilter(string keyword, string pattern)
    {
        int expectedValue;
        // Group 1 holds the number after = or :, and group 2 an optional "-N", "-" or "+". For
        // example, "AP:2-4" gives "2" and "-4", which becomes the range 2 to 4 inclusive.
        Match statMatch = Regex.Match(keyword, string.Format("(?:{0})(?:=|:)(\\d+)((?:\\-\\d+)|\\-|\\+)?", pattern));
        if (!statMatch.Success)
            return null;

        // A number too large for int fails to parse, so no filter is made and the keyword falls
        // back to a text search.
        if (!int.TryParse(statMatch.Groups[1].ToString(), out expectedValue))
            return null;

        if (statMatch.Groups.Count == 3)
        {
            int maxValue;
            string sign = statMatch.Groups[2].ToString();
            // exemple : xxx:12
            if (sign == string.Empty)
                return c => c == expectedValue;

            // exemple : xxx:12-
            if (sign == "-")
                return c => c <= expectedValue;

            // exemple : xxx:12+
            if (sign == "+")
                return c => c >= expectedValue;

            // exemple : xxx:12-23
            if (!int.TryParse(sign.Substring(1), out maxValue))
                return null;

            return c => expectedValue <= c && c <= maxValue;
        }

        return c => c == expectedValue;
    }

    private static string[] getKeyWords(string input)
    {
        // Splits on whitespace only when an even number of quotes precedes it, that is, outside
        // quotes; 'ap:3 "fire ball"' gives "ap:3" and "fire ball" once the quotes are trimmed.
        string[] keywords = Regex.Split(input, @"(?<=^[^""]*(?:""[^""]*""[^""]*)*)\s+");

        // Trim quotes
        for (int i = 0; i < keywords.Length; ++i)
            keywords[i] = keywords[i].Trim('"');
        return keywords;
    }
}
