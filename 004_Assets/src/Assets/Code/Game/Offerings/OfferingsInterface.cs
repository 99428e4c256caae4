/*
 * Enums for offerings: the kind of content, the ownership status with a newly-owned step, and a
 * sheet's progress from running through done to rewarded.
 */
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
    public enum OfferingType
    {
        Story,
        Puzzle,
        Book,
        Video,
        Treasure,
        Eliacube,
        Card,
		Quest
    }
    public enum OfferingStatus
    {
        Locked,
        NewlyOwned,
        Owned
    }
    public enum OfferingSheetState
    {
        Running,
        Done,
        Rewarded,
    }
}
