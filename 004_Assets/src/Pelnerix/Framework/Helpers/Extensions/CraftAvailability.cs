/*
 * Result of a craft check: either Ok or the single reason crafting is refused.
 */
namespace Pelnerix.Framework.Helpers.Extensions {
    public enum CraftAvailability : int {
        /// <summary>
        /// Ok is 0, so a default-initialized value of this enum reads as allowed.
        /// </summary>
        Ok = 0,
        NotEnoughResources = 1,
        AlreadyMaxedOut = 2,
        OnlyAvailableThroughEvolutiveCards = 3,
        OnlyAvailableThroughOfferingPageCompletion = 4,
        IsPresetCard = 5,
        CantCraftCommunityCards = 6,
        CantCraftTournamentCards = 7,
        CantCraftTreasureCards = 8,
        CantCraftPromotionalCards = 9,
        CantCraftDungeonCards = 10,
    }
}
