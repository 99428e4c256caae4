using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.data;
using Assets.Code.Game.Main;

/// <summary>
/// Helper class for interpretation of ambiguous card target location data into individual playable location types.
/// </summary>
public static class CardTargetLocationHelper
{
    /// <summary>
    /// Each side flag set in the mask yields its own god target, allied first, so a mask holding
    /// both sides gives two targets and a mask holding neither gives none.
    /// </summary>
    public static IEnumerable<CardTargetLocationPlayable> ToLocation(this FightSide fightSide)
    {
        if ((fightSide & FightSide.Allied) != 0)
            yield return new CardTargetGod(FightSide.Allied);
        if ((fightSide & FightSide.Opponent) != 0)
            yield return new CardTargetGod(FightSide.Opponent);
    }
}
