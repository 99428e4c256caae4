/*
 * Extension methods that decide whether the player can craft, recycle or roll back a trading card,
 * how it is displayed, and which summon families card data belongs to. The availability checks
 * read current state from OmgMain (owned counts, fragments, deck configuration, offerings) and
 * GameSingleton. They test conditions in a fixed order and return the first reason that applies,
 * so reordering the if statements changes the reason a caller sees. MaxCardOccurence supplies the
 * per-rarity copy limit that the craft, recycle and rollback checks compare the owned count
 * against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Core;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class CardExtensions
    {
        public static bool Is(this CraftAvailability v1, CraftAvailability value)
        {
            // Exact equality, so a combined value matches only the identical combination.
            return (v1 == value);
        }

        public static bool Has(this RecycleAvailability value, RecycleAvailability content)
        {
            // True when every bit of content is set in value. For example, Ok | RecycleBonus has
            // Ok, has RecycleBonus and has both together. A content of 0 always tests true.
            return ((content & value) == content);
        }

        /// <summary>
        /// Each listed exclusivity maps to its own craft refusal. ExclusivityType.None and any
        /// unlisted value give Ok.
        /// </summary>
        private static CraftAvailability ToCraftAvailability(this ExclusivityType type)
        {
            switch (type)
            {
                case ExclusivityType.Dungeon:
                    return CraftAvailability.CantCraftDungeonCards;

                case ExclusivityType.Tournament:
                    return CraftAvailability.CantCraftTournamentCards;

                case ExclusivityType.Promotional:
                    return CraftAvailability.CantCraftPromotionalCards;

                case ExclusivityType.Community:
                    return CraftAvailability.CantCraftCommunityCards;

                case ExclusivityType.Treasure:
                    return CraftAvailability.CantCraftTreasureCards;

                default:
                    return CraftAvailability.Ok;
            }
        }

        /// <summary>
        /// Each listed exclusivity maps to its own recycle refusal. None and unlisted values give
        /// RecycleAvailability.None, which is what the callers get for an unlisted exclusivity.
        /// </summary>
        private static RecycleAvailability ToRecycleAvailability(this ExclusivityType type)
        {
            switch (type)
            {
                case ExclusivityType.Dungeon:
                    return RecycleAvailability.CantRecycleDungeonCards;

                case ExclusivityType.Tournament:
                    return RecycleAvailability.CantRecycleTournamentCards;

                case ExclusivityType.Promotional:
                    return RecycleAvailability.CantRecyclePromotionalCards;

                case ExclusivityType.Community:
                    return RecycleAvailability.CantRecycleCommunityCards;

                case ExclusivityType.Treasure:
                    return RecycleAvailability.CantRecycleTreasureCards;

                default:
                    return RecycleAvailability.None;
            }
        }

        public static CardDisplayType DisplayType(this TradingCardAsset card)
        {
            // Checked in this order: base evolutive cards, then level-up-only evolutive cards,
            // then offering rewards. A card in several sets takes the first match.
            if (GameSingleton.Instance.EvolutiveCardBaseTradingCards.Contains(card.Id))
                return CardDisplayType.InfiniteLvl1;

            if (GameSingleton.Instance.EvolutiveCardLevelUpOnlyTradingCards.ContainsKey(card.Id))
                return CardDisplayType.InfiniteLvl23;

            // A sheet id other than the default means the card is unlocked through an offering
            // sheet.
            if (OmgMain.OfferingsManager.UnlockedCardsPerSheet.GetIfExists(card.Id) != default(OfferingSheetId))
                return CardDisplayType.OfferingEliacubeReward;

            return CardDisplayType.Regular;
        }

        public static RecycleAvailability CanBeRecycled(this TradingCardAsset card)
        {
            var versionManager = OmgMain.PlayerProfile.VersionManager;
            var cardHave = OmgMain.PlayerProfile.Cards.GetIfExists(card.Id, 0);

            // The preset and exclusivity refusals apply only while the owned count is at or under
            // the rarity cap. With a cap of 3, owning 3 copies of a preset card gives
            // IsPresetCard, while owning 4 skips both checks.
            if (cardHave <= card.MaxCardOccurence() && OmgMain.DeckConfiguration.PresetCards.Contains(card.Id))
                return RecycleAvailability.IsPresetCard;

            if (cardHave <= card.MaxCardOccurence() && card.CardData.Exclusivity != ExclusivityType.None)
                return card.CardData.Exclusivity.ToRecycleAvailability();
            
            // A recyclable, non-infinite card with at least one copy gets the bonus flag combined
            // with Ok.
            if (versionManager.IsRecyclable(card) && cardHave > 0 && card.CardData.Rarity != CardRarity.Infinite)
                return RecycleAvailability.Ok | RecycleAvailability.RecycleBonus;

            // && binds tighter than ||, so this reads (Infinite and at most 1 copy) or no copies
            // at all. An infinite card with 1 copy is refused, while a common card with 1 copy
            // falls through to Ok.
            if (card.CardData.Rarity == CardRarity.Infinite && cardHave <= 1 || cardHave <= 0)
                return RecycleAvailability.NotEnoughCardsAvailable;
            
            return RecycleAvailability.Ok;
        }

        public static RecycleAvailability CanBeRollbacked(this TradingCardAsset card)
        {
            var versionManager = OmgMain.PlayerProfile.VersionManager;
            var cardHave = OmgMain.PlayerProfile.Cards.GetIfExists(card.Id, 0);
            // Exclusive cards at or under the cap are refused first, before the rarity check.
            if (cardHave <= card.MaxCardOccurence() && card.CardData.Exclusivity != ExclusivityType.None)
                return card.CardData.Exclusivity.ToRecycleAvailability();
            
            if (card.CardData.Rarity != CardRarity.Infinite)
                return RecycleAvailability.OnlyInfiniteCanBeRollbacked;
            
            var isRecyclable = versionManager.IsRecyclable(card);
            // value is either RecycleBonus or 0, so the result can carry two flags. For example, a
            // recyclable infinite card with 0 copies gives RecycleBonus | NotEnoughCardsAvailable,
            // which is why single flags are tested with Has.
            var value = isRecyclable ? RecycleAvailability.RecycleBonus : 0;

            if (cardHave == 0)
                return value | RecycleAvailability.NotEnoughCardsAvailable;
            
            return value | RecycleAvailability.Ok;
        }

        public static CraftAvailability CanBeCrafted(this TradingCardAsset card)
        {
            // The cap check comes first, so owning the maximum hides every other reason. Unlike
            // recycling, exclusivity refuses crafting at any owned count.
            if (OmgMain.PlayerProfile.Cards.GetIfExists(card.Id, 0) >= MaxCardOccurence(card))
                return CraftAvailability.AlreadyMaxedOut;
            if (card.CardData.Exclusivity != ExclusivityType.None)
                return card.CardData.Exclusivity.ToCraftAvailability();
                
            if (OmgMain.DeckConfiguration.PresetCards.Contains(card.Id))
                return CraftAvailability.IsPresetCard;

            if (GameSingleton.Instance.EvolutiveCardLevelUpOnlyTradingCards.ContainsKey(card.Id))
                return CraftAvailability.OnlyAvailableThroughEvolutiveCards;

            if (OmgMain.OfferingsManager.UnlockedCardsPerSheet.GetIfExists(card.Id) != default(OfferingSheetId))
                return CraftAvailability.OnlyAvailableThroughOfferingPageCompletion;

            // The price depends only on rarity and the fixed false argument. Having exactly the
            // price in fragments is enough.
            var cardPrice = OmgMain.DeckConfiguration.GetBuyingPrice(card.CardData.Rarity, false);

            if (OmgMain.PlayerProfile.Fragments < cardPrice)
                return CraftAvailability.NotEnoughResources;
            return CraftAvailability.Ok;
        }

        /// <summary>
        /// An unlisted rarity gives a cap of 0. CanBeCrafted then reports AlreadyMaxedOut for any
        /// owned count that is 0 or more.
        /// </summary>
        public static int MaxCardOccurence(this TradingCardAsset card)
        {
            switch (card.CardData.Rarity)
            {
                case CardRarity.Common: return OmgMain.DeckConfiguration.Data.MaxCardOccurences.Common;
                case CardRarity.Silver: return OmgMain.DeckConfiguration.Data.MaxCardOccurences.Silver;
                case CardRarity.Gold: return OmgMain.DeckConfiguration.Data.MaxCardOccurences.Gold;
                case CardRarity.Krosmic: return OmgMain.DeckConfiguration.Data.MaxCardOccurences.Krosmic;
                case CardRarity.Infinite: return OmgMain.DeckConfiguration.Data.MaxCardOccurences.Infinite;
                default: return 0;
            }
        }

        /// <summary>
        /// Summon data gives its Families, spell data gives the single family of its god (or none),
        /// and any other card data gives an empty sequence.
        /// </summary>
        public static IEnumerable<SummonFamily> GetSummonFamilies(this CardData card) =>
            card is SummonCardData
                ? (card as SummonCardData).Families
                : card is SpellCardData
                    ? (card as SpellCardData).GodType.AsSummonFamily()
                    : Enumerable.Empty<SummonFamily>();

        public static IEnumerable<SummonFamily> AsSummonFamily(this God god)
        {
            switch (god)
            {
                case God.Iop: return SummonFamily.Iop.Yield();
                case God.Ecaflip: return SummonFamily.Ecaflip.Yield();
                case God.Enutrof: return SummonFamily.Enutrof.Yield();
                case God.Cra: return SummonFamily.Cra.Yield();
                case God.Xelor: return SummonFamily.Xelor.Yield();
                case God.Eniripsa: return SummonFamily.Eniripsa.Yield();
                // Each god maps to the family of the same name (the numbers differ).
                case God.Sram: return SummonFamily.Sram.Yield();
                case God.Sadida: return SummonFamily.Sadida.Yield();
                case God.Sacrieur: return SummonFamily.Sacrieur.Yield();
                // Rushu has no family of its own and, like an unlisted god, gives none.
                default: return Enumerable.Empty<SummonFamily>();
            }
        }

        /// <summary>
        /// Only the first secondary target is used, wrapped as an Option.
        /// </summary>
        public static Option<CastTarget> SecondaryTargetOption(this CardData card) => card.SecondaryTarget.FirstOption();
    }
}
