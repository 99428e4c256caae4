/*
 * Result of a recycle check stored as bit flags, so several reasons can be combined.
 */
namespace Pelnerix.Framework.Helpers.Extensions {
    [System.FlagsAttribute]
    public enum RecycleAvailability : int {
        /// <summary>
        /// None is 0 and every other member is a distinct power of two, so test members with masks
        /// or HasFlag.
        /// </summary>
        None = 0,
        Ok = 1,
        RecycleBonus = 2,
        NotEnoughCardsAvailable = 4,
        OnlyInfiniteCanBeRollbacked = 8,
        IsPresetCard = 16,
        CantRecycleCommunityCards = 32,
        CantRecycleTournamentCards = 64,
        CantRecycleTreasureCards = 128,
        CantRecyclePromotionalCards = 256,
        CantRecycleDungeonCards = 512,
    }
}
