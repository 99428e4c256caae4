/*
 * Works out which board locations a card's effect reaches from a given location and cast target,
 * building on the validation in CardTargetValidator. Row and column targets turn a chosen cell
 * into a whole line. Every other target, and a row or column target on a non-cell location, is
 * resolved by GetValidTargets. The protected overrides answer board lookups from
 * OmgMain.BoardSynchronizedState. Each one passes the matching locations through FilterCells
 * before returning them.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Core;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;

public class CardTargetAffectedSelector : CardTargetValidator
{
    public CardTargetAffectedSelector()
    { }

    /// <summary>
    /// Lazily concatenates the results for each cast target in list order, so a location reached by
    /// two targets is yielded twice and an empty list yields nothing. As an iterator, it reads
    /// castTargets only when enumeration starts, so later changes to the list are still seen.
    /// </summary>
    public IEnumerable<CardTargetLocationPlayable> GetAffectedTargets(
        ICardInstance card,
        List<CastTarget> castTargets,
        CardTargetLocationPlayable location)
    {
        var castTargetCount = castTargets.Count;
        for(var castTargetIndex = 0; castTargetIndex < castTargetCount; ++castTargetIndex)
        {
            foreach(var affectedTargetsForCastTarget in GetAffectedTargets(card, castTargets[castTargetIndex], location))
                yield return affectedTargetsForCastTarget;
        }
    }


    public IEnumerable<CardTargetLocationPlayable> GetAffectedTargets(ICardInstance card, CastTarget castTarget, CardTargetLocationPlayable location)
    {
        // Only AnyRow and AnyColumn on a cell are expanded here. For any other location the break
        // falls through to GetValidTargets, like every other cast target.
        switch(castTarget)
        {
            case CastTarget.AnyRow:
                // The row comes from the cell's y coordinate and the column from its x. For
                // example, a cell at (3, 2) gives row 2 for AnyRow and column 3 for AnyColumn.
                if(location.IsCell)
                    return  BoardHelper.GetCardTargetsForRow(((CardTargetCell)location).Coords.y, 1);
                break;

            case CastTarget.AnyColumn:
                if(location.IsCell)
                    return BoardHelper.GetCardTargetsForColumn(((CardTargetCell)location).Coords.x);
                break;
        }

        return GetValidTargets(card, castTarget, location);
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummons()
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations());
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummons(Predicate<SummonSynchronizedState> predicate)
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(predicate));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(bool allied, int value)
    {
        // allied is compared with isMine, so true keeps summons marked as the local player's and
        // false keeps the others. The bound is inclusive: a value of 2 keeps attacks 0, 1 and 2.
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s =>  s.isMine == allied && s.attack <= value));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(int value)
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack <= value));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(int value)
    {
        // Inclusive lower bound on attack, applied to summons on both sides.
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack >= value));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(bool allied, int value)
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetSummonLocations(s =>  s.isMine == allied && s.attack >= value));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetAoes(Option<Coords> primaryCoords)
    {
        // With primary coordinates given, any AoE at exactly those coordinates is left out of the
        // result. Without them, every AoE location is returned.
        if (primaryCoords.HasValue)
        {
            var unvalidCoords = primaryCoords.Value;
            return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations(aoe => aoe.coords != unvalidCoords));
        }


        return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations());
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetAoes(Predicate<AoeSynchronizedState> predicate, Option<Coords> primaryCoords)
    {
        if (primaryCoords.HasValue)
        {
            var unvalidCoords = primaryCoords.Value;
            // Combines the caller's predicate with the coordinate exclusion. Because the caller's
            // predicate comes first, it is evaluated for every AoE.
            bool currentPredicate(AoeSynchronizedState aoe) => predicate(aoe) && aoe.coords != unvalidCoords;
            return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations(currentPredicate));
        }

        return FilterCells(OmgMain.BoardSynchronizedState.GetAOELocations(predicate));
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetDofuses()
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetDofusLocations());
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetDofuses(Predicate<DofusSynchronizedState> predicate)
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetDofusLocations(predicate));
    }

    /// <summary>
    /// Destroyed dofuses come from their own lookup and are not part of GetDofuses.
    /// </summary>
    protected override IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses()
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations());
    }

    protected override IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses(Predicate<DofusSynchronizedState> predicate)
    {
        return FilterCells(OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations(predicate));
    }
}
