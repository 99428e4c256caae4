/*
 * Decides whether a card instance passes a CardsFilter. AcceptsCard tests the filter's runtime
 * type and passes it to the matching AcceptCard overload. Depending on the filter, that overload
 * reads the card's data (type, spell or AOE subtype, summon families, rarity), compares against
 * the card data id of trading cards looked up through GameSingleton, or compares the card instance
 * id. A null filter or an AllCardsFilter accepts everything, while a filter of a type not tested
 * here is logged and rejects the card.
 */
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events.EventsApplication
{
    static class CardsFilterHelper
    {
        /// <summary>
        /// Type checks run in sequence and the first match decides, so a filter type deriving from
        /// one tested earlier is handled by that earlier overload.
        /// </summary>
        public static bool AcceptsCard(CardsFilter filter, ICardInstance card)
        {
            // no filter
            if (filter == null)
            {
                return true;
            }
            // no filter
            if (filter is AllCardsFilter)
            {
                return true;
            }
            // spell card filter
            if (filter is SpellCardsFilter)
            {
                return AcceptCard(card, filter as SpellCardsFilter);
            }
            // summon card filter
            if (filter is SummonCardsFilter)
            {
                return AcceptCard(card, filter as SummonCardsFilter);
            }
            // specific card filter
            if (filter is SpecificCardsFilter)
            {
                return AcceptCard(card, filter as SpecificCardsFilter);
            }
            // multiple specific card filter
            if (filter is MultipleSpecificCardsFilter)
            {
                return AcceptCard(card, filter as MultipleSpecificCardsFilter);
            }
            // aoe card filter
            if (filter is AoeCardsFilter)
            {
                return AcceptCard(card, filter as AoeCardsFilter);
            }
            // card instance filter
            if (filter is CardInstanceFilter)
            {
                return AcceptCard(card, filter as CardInstanceFilter);
            }
            // multiple card instance filter
            if (filter is MultipleCardInstanceFilter)
            {
                return AcceptCard(card, filter as MultipleCardInstanceFilter);
            }
            // card rarity filter
            if (filter is CardRarityFilter)
            {
                return AcceptCard(card, filter as CardRarityFilter);
            }
            // Reached only for filter types absent from the chain above, and the card is then
            // rejected rather than accepted.
            Debug.Log("Filter unkonwn " + filter.GetType());
            return false;
        }

        static bool AcceptCard(ICardInstance card, SpellCardsFilter filter)
        {
            var data = card.TradingCard.CardData;
            if (data.CardType != CardType.Spell)
            {
                return false;
            }
            // A spell filter without a SpellType accepts any spell card. With one set, only spells
            // whose SpellCardData carries that same type pass.
            if (!filter.SpellType.HasValue)
            {
                return true;
            }
            return filter.SpellType.Value == (data as SpellCardData).SpellType;
        }

        static bool AcceptCard(ICardInstance card, SummonCardsFilter filter)
        {
            var data = card.TradingCard.CardData;
            if (data.CardType != CardType.Summon)
            {
                return false;
            }
            if (!filter.SummonFamily.HasValue)
            {
                return true;
            }
            // A summon may belong to several families, and it passes if any of them equals the
            // filter's family.
            return data.GetSummonFamilies().Contains(filter.SummonFamily.Value);
        }

        static bool AcceptCard(ICardInstance card, AoeCardsFilter filter)
        {
            var data = card.TradingCard.CardData;
            if (data.CardType != CardType.Aoe)
            {
                return false;
            }
            if (!filter.AoeType.HasValue)
            {
                return true;
            }
            return filter.AoeType.Value == (data as AoeCardData).AoeType;
        }

        static bool AcceptCard(ICardInstance card, SpecificCardsFilter filter)
        {
            // Matching uses CardData.Id of the referenced trading card, not the trading card id,
            // so any trading card sharing that card data is accepted.
            var tc = GameSingleton.Instance.GetTradingCard(filter.TradingCardId);
            if (tc == null)
            {
                // bug, ignore the filter
                return true;
            }
            return tc.CardData.Id == card.TradingCard.CardData.Id;
        }

        static bool AcceptCard(ICardInstance card, MultipleSpecificCardsFilter filter)
        {
            // Ids that resolve to no trading card are dropped. If none resolve, or the list is
            // empty, every card is rejected, whereas the single-card filter then accepts all.
            var ids = filter.TradingCardIds.Select(id => GameSingleton.Instance.GetTradingCard(id)).Where(c => c != null).Select(c => c.CardData.Id);
            return ids.Contains(card.TradingCard.CardData.Id);
        }

        static bool AcceptCard(ICardInstance card, CardInstanceFilter filter)
        {
            // Instance filters match one particular card instance in play, not every copy of a
            // card.
            return (CardInstanceId)filter.InstanceId == card.Id;
        }

        static bool AcceptCard(ICardInstance card, MultipleCardInstanceFilter filter)
        {
            return filter.InstanceId.Contains(card.Id.Value);
        }

        static bool AcceptCard(ICardInstance card, CardRarityFilter filter)
        {
            return filter.Rarity.Contains(card.TradingCard.CardData.Rarity);
        }
    }
}
