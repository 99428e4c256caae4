/*
 * Extension helpers for FightSide and FightObject that treat Allied and Opponent as the two
 * concrete sides. GetFighter reads the fighters from OmgMain.FightInfo.
 */
using System.ComponentModel;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;

public static class FightSideExtension
{
    /// <summary>
    /// Any other value, such as AlliedOrOpponent, is returned unchanged.
    /// </summary>
    public static FightSide Swap(this FightSide side)
    {
        if (side == FightSide.Allied) return FightSide.Opponent;
        if (side == FightSide.Opponent) return FightSide.Allied;
        return side;
    }

    /// <summary>
    /// Throws for any value other than the two concrete sides.
    /// </summary>
    public static bool IsMine(this FightSide side)
    {
        if (side == FightSide.Allied) return true;
        if (side == FightSide.Opponent) return false;
        throw new InvalidEnumArgumentException();
    }

    /// <summary>
    /// AlliedOrOpponent matches every object.
    /// </summary>
    public static bool IsSide(this FightObject obj, FightSide side)
    {
        if (side == FightSide.AlliedOrOpponent)
            return true;

        return obj.FightSide == side;
    }

    /// <summary>
    /// Throws for any value other than the two concrete sides, and needs OmgMain.FightInfo to be
    /// set.
    /// </summary>
    public static Fighter GetFighter(this FightSide side)
    {
        if (side == FightSide.Allied) return OmgMain.FightInfo.Allied;
        if (side == FightSide.Opponent) return OmgMain.FightInfo.Opponent;
        throw new InvalidEnumArgumentException();
    }
}
