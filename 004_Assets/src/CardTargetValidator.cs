/*
 * Computes where a card may be aimed by reading the board's synchronized state through OmgMain.
 * GetValidTargets answers god, row, column and global targets itself and hands every other cast
 * target to GetValidCells, whose result then passes through the registered filters in order.
 * GetValidCells maps each cast target to a board query, and names that match the attack threshold
 * pattern fall through to GetSummonsByAttack, which parses the enum name. The summon, AOE and
 * Dofus queries are virtual, so a subclass can change where locations come from. The filter list
 * is shared state that stays in force until RemoveAllFilters clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using Pelnerix.Core;

/// <summary>
/// Finds where a card may be aimed: the locations (cells, rows, columns, gods) its cast target
/// allows on the board as the board state stands. A secondary target is looked for relative to
/// the primary location given as reference. Cell results go through the cell filters (the
/// tutorial narrows the choice with them).
/// </summary>
public class CardTargetValidator
{
    /// <summary>
    /// FilterCells applies these in insertion order to every GetValidCells result, including
    /// summon, Dofus and AOE locations, but never to gods, rows or columns. Each filter receives
    /// the previous stage's sequence and returns the sequence the next stage gets.
    /// </summary>
    protected readonly List<Func<IEnumerable<CardTargetLocationPlayable>, IEnumerable<CardTargetLocationPlayable>>> m_cellFilters =
        new List<Func<IEnumerable<CardTargetLocationPlayable>, IEnumerable<CardTargetLocationPlayable>>>();

    public CardTargetValidator()
    { }

    /// <summary>
    /// Filters stack rather than replace each other, and the same delegate added twice runs twice.
    /// </summary>
    public void AddCellFilter(Func<IEnumerable<CardTargetLocationPlayable>, IEnumerable<CardTargetLocationPlayable>> filter)
    {
        m_cellFilters.Add(filter);
    }

    /// <summary>
    /// Drops every filter at once, after which results are the raw board queries again.
    /// </summary>
    public void RemoveAllFilters()
    {
        m_cellFilters.Clear();
    }

    /// <summary>
    /// True when the location (as aimed, before translation) is one of the card's valid targets.
    /// </summary>
    public bool IsValid(ICardInstance card, CardTargetLocation location)
    {
        // Only playable locations can be valid, and any other kind returns false without querying
        // the board.
        CardTargetLocationPlayable playable = location as CardTargetLocationPlayable;
        if (playable == null)
        {
            return false;
        }
        // No reference is passed, so secondary targets that need a primary cell (adjacent row, in
        // front) give nothing here. AOEs are not excluded by cell either. Contains uses the
        // default equality of the location types, and the cell filters apply to this check too.
        return GetValidTargets(card, card.TradingCard.CardData.CastTarget, null).Contains(playable);
    }

    /// <summary>
    /// The location to send for the aimed one: a row aimed by an AnyRow card stands for the Dofus
    /// of the first player on that row; any other location is sent as it is.
    /// </summary>
    public CardTargetLocationPlayable TranslateCardTargetForCard(CardTargetLocationPlayable location, CardData cardData)
    {
        // Only the AnyRow card aimed at a row is translated. An AnyRow card aimed elsewhere, or a
        // row aimed by another card, passes through unchanged.
        if (cardData.CastTarget == CastTarget.AnyRow && location is CardTargetRow)
        {
            // The column belongs to whichever side plays first, seen from the local player. For
            // example, if the local player is second and row 2 is aimed, the result is the cell at
            // the Opponent column, row 2.
            FightSide firstPlayer = OmgMain.FightInfo.PlayerIsFirst ? FightSide.Allied : FightSide.Opponent;
            return new CardTargetCell(new Coords(BoardHelper.GetColumn(firstPlayer), ((CardTargetRow)location).RowIndex));
        }
        return location;
    }

    public IEnumerable<CardTargetLocationPlayable> GetValidTargets(ICardInstance card, CastTarget castTarget)
    {
        return GetValidTargets(card, castTarget, null);
    }

    public IEnumerable<CardTargetLocationPlayable> GetValidTargets(ICardInstance card, CastTarget castTarget, CardTargetLocationPlayable reference)
    {
        // Only a cell reference gives primary coordinates. A null, god, row or column reference
        // leaves none, because `is` is false for null and for other types.
        Option<Coords> primaryCoords = (reference is CardTargetCell) ? Option.Some(((CardTargetCell)reference).Coords) : Option.None<Coords>();

        // These cases return directly and skip the cell filters.
        switch (castTarget)
        {
            case CastTarget.AnyGod:
                return new CardTargetLocationPlayable[] { new CardTargetGod(FightSide.Allied), new CardTargetGod(FightSide.Opponent) };
            case CastTarget.AlliedGod:
                return new CardTargetLocationPlayable[] { new CardTargetGod(FightSide.Allied) };
            case CastTarget.OpponentGod:
                return new CardTargetLocationPlayable[] { new CardTargetGod(FightSide.Opponent) };
            case CastTarget.AnyRow:
                // Gives rows 0 to LineCount - lineCountOffset - 1. If LineCount were 7 and the
                // offset 2, rows 0 to 4 would be produced, the same bound GetAdjacentRowCells
                // checks.
                return Enumerable.Range(0, Board.LineCount - IsoWorld.lineCountOffset).Select(y => (CardTargetLocationPlayable)new CardTargetRow(y)).ToList();
            case CastTarget.AnyColumn:
                // Columns 1 to 8, the same range GetCellsInFront treats as playable.
                return Enumerable.Range(1, 8).Select(x => (CardTargetLocationPlayable)new CardTargetColumn(x)).ToList();
            case CastTarget.GlobalFightObject:
                // Played on no location: dropped anywhere, it is cast on the allied god (as the
                // board redirects it).
                return new CardTargetLocationPlayable[] { new CardTargetGod(FightSide.Allied) };
        }

        // ToList runs the board queries and filters now, so callers get a snapshot of the board at
        // this call rather than a sequence re-evaluated on each enumeration.
        return FilterCells(GetValidCells(card, castTarget, primaryCoords)).ToList();
    }

    protected IEnumerable<CardTargetLocationPlayable> GetValidCells(ICardInstance card, CastTarget castTarget, Option<Coords> primaryCoords)
    {
        // Used only by the spawn-cell case. The other branches go through helpers that read the
        // state themselves.
        BoardSynchronizedState board = OmgMain.BoardSynchronizedState;
        switch (castTarget)
        {
            case CastTarget.Cell: return BoardHelper.GetCardTargets();
            case CastTarget.EmptyCell: return BoardHelper.GetCardTargets(HasNoSummon);
            case CastTarget.EmptyAlliedCells: return BoardHelper.GetCardTargetsForSide(HasNoSummon, FightSide.Allied);
            case CastTarget.EmptyOpponentCells: return BoardHelper.GetCardTargetsForSide(HasNoSummon, FightSide.Opponent);
            case CastTarget.EmptyAlliedCellsWithNoAOE: return BoardHelper.GetCardTargetsForSide(c => HasNoSummon(c) && HasNoAoe(c), FightSide.Allied);
            case CastTarget.EmptyAlliedSpawnCells: return board.GetEmptyAlliedSpawnCellLocations(false);
            // Unlike the opponent case below, the range passed is fixed at 1 rather than depending
            // on a spawn area size.
            case CastTarget.InitialEmptyAlliedSpawnCells: return BoardHelper.GetCardTargets(HasNoSummon, 1, 1, FightSide.Allied);
            case CastTarget.EmptyOpponentSpawnCells: return BoardHelper.GetCardTargets(HasNoSummon, 1, OmgMain.FightInfo.Opponent.spawnAreaSize, FightSide.Opponent);
            // Both depend on the primary cell and give no target without a cell reference.
            case CastTarget.EmtpyAdjacentCellOnAdjacentRow: return GetAdjacentRowCells(primaryCoords);
            case CastTarget.EmptyCellInFrontUpTo3Away: return GetCellsInFront(primaryCoords, 3);

            case CastTarget.AnySummon: return GetSummons();
            case CastTarget.AlliedSummon: return GetSummons(s => s.isMine);
            case CastTarget.OpponentSummon: return GetSummons(s => !s.isMine);
            // FamiliesOf is called inside the lambda, so it runs once per summon tested. A
            // non-summon card gives an empty family list.
            case CastTarget.AnySummonSameFamily: return GetSummons(s => s.HasFamily(FamiliesOf(card)));
            case CastTarget.AlliedSummonSameFamily: return GetSummons(s => s.isMine && s.HasFamily(FamiliesOf(card)));
            case CastTarget.AnyWoundedSummon: return GetSummons(s => s.isWounded);
            case CastTarget.AlliedWoundedSummon: return GetSummons(s => s.isMine && s.isWounded);
            case CastTarget.OpponentWoundedSummon: return GetSummons(s => !s.isMine && s.isWounded);
            // Summons whose range has no value are excluded. The GreaterThan1 forms also need Max
            // above 1: a range with Max 1 fails and Max 2 passes.
            case CastTarget.AnySummonWithRange: return GetSummons(s => s.range.HasValue);
            case CastTarget.AlliedSummonWithRange: return GetSummons(s => s.isMine && s.range.HasValue);
            case CastTarget.OpponentSummonWithRange: return GetSummons(s => !s.isMine && s.range.HasValue);
            case CastTarget.AnySummonWithRangeGreaterThan1: return GetSummons(s => s.range.HasValue && s.range.Value.Max > 1);
            case CastTarget.AlliedSummonWithRangeGreaterThan1: return GetSummons(s => s.isMine && s.range.HasValue && s.range.Value.Max > 1);
            case CastTarget.OpponentSummonWithRangeGreaterThan1: return GetSummons(s => !s.isMine && s.range.HasValue && s.range.Value.Max > 1);
            case CastTarget.AnySummonWithArmor: return GetSummons(s => s.armor > 0);
            case CastTarget.AlliedSummonWithArmor: return GetSummons(s => s.isMine && s.armor > 0);
            case CastTarget.OpponentSummonWithArmor: return GetSummons(s => !s.isMine && s.armor > 0);
            case CastTarget.AnySummonButStatue: return GetSummons(s => !s.HasProperty(SummonProperty.Statue));
            case CastTarget.AlliedSummonButStatue: return GetSummons(s => s.isMine && !s.HasProperty(SummonProperty.Statue));
            case CastTarget.OpponentSummonButStatue: return GetSummons(s => !s.isMine && !s.HasProperty(SummonProperty.Statue));
            case CastTarget.AnySummonThatCanCharge: return GetSummons(CanCharge);
            case CastTarget.AlliedSummonThatCanCharge: return GetSummons(s => s.isMine && CanCharge(s));
            case CastTarget.AnySummonNotRooted: return GetSummons(s => !s.HasProperty(SummonProperty.Rooted));
            case CastTarget.AlliedSummonNotRooted: return GetSummons(s => s.isMine && !s.HasProperty(SummonProperty.Rooted));
            case CastTarget.OpponentSummonNotRooted: return GetSummons(s => !s.isMine && !s.HasProperty(SummonProperty.Rooted));
            // Damage reflection is read as FightObjectProtecting having a value, so only summons
            // without one qualify.
            case CastTarget.AlliedSummonWithoutDamageReflection: return GetSummons(s => s.isMine && !s.FightObjectProtecting.HasValue);
            case CastTarget.AlliedTofu: return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Tofu));
            case CastTarget.AlliedXelor: return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Xelor));
            case CastTarget.AlliedDoll: return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Doll));
            case CastTarget.AlliedPhorreur: return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Phorreur));
            // Board side is decided by the summon's coordinates, not its owner, so an allied
            // summon standing on the opponent's half matches the OpponentBoardSide form.
            case CastTarget.AlliedSummonInSummonAlliedBoardSide: return GetSummons(s => s.isMine && BoardHelper.IsInSide(s.coords, FightSide.Allied));
            case CastTarget.AlliedSummonInSummonOpponentBoardSide: return GetSummons(s => s.isMine && BoardHelper.IsInSide(s.coords, FightSide.Opponent));
            case CastTarget.OpponentSummonInSummonAlliedBoardSide: return GetSummons(s => !s.isMine && BoardHelper.IsInSide(s.coords, FightSide.Allied));
            case CastTarget.OpponentSummonInSummonOpponentBoardSide: return GetSummons(s => !s.isMine && BoardHelper.IsInSide(s.coords, FightSide.Opponent));
            case CastTarget.AnySummonInOpponentBoardSide: return GetSummons(s => !s.isMine && BoardHelper.IsInSide(s.coords, FightSide.Opponent));

            case CastTarget.AnyDofus: return GetDofuses();
            case CastTarget.AlliedDofus: return GetDofuses(d => d.isMine);
            case CastTarget.OpponentDofus: return GetDofuses(d => !d.isMine);
            // Destroyed Dofuses come from their own board query rather than GetDofuses.
            case CastTarget.AlliedDofusDestroyed: return GetDestroyedDofuses(d => d.isMine);
            case CastTarget.AlliedDofusWithEquipement: return GetDofuses(d => d.isMine && d.HasProperty(SummonProperty.EquipementAttached));
            case CastTarget.AlliedDofusWithoutEquipement: return GetDofuses(d => d.isMine && !d.HasProperty(SummonProperty.EquipementAttached));
            case CastTarget.AlliedDofusWithoutInvulnerable: return GetDofuses(d => d.isMine && !d.HasProperty(SummonProperty.Invulnerable));
            case CastTarget.AlliedDofusWithoutDamageReflection: return GetDofuses(d => d.isMine && !d.FightObjectProtecting.HasValue);
            // Wounded means life below the configured base life, as IsWounded computes.
            case CastTarget.AnyWoundedDofus: return GetDofuses(IsWounded);
            case CastTarget.AlliedWoundedDofus: return GetDofuses(d => d.isMine && IsWounded(d));
            case CastTarget.OpponentWoundedDofus: return GetDofuses(d => !d.isMine && IsWounded(d));

            // Concat keeps summons first, then Dofuses, and removes no duplicates.
            case CastTarget.SummonOrDofus: return GetSummons().Concat(GetDofuses());
            case CastTarget.AlliedWoundedSummonOrDofus: return GetSummons(s => s.isMine && s.isWounded).Concat(GetDofuses(d => d.isMine && IsWounded(d)));
            case CastTarget.AlliedSummonOrDofusWithoutDamageReflection:
                return GetSummons(s => s.isMine && !s.FightObjectProtecting.HasValue).Concat(GetDofuses(d => d.isMine && !d.FightObjectProtecting.HasValue));

            // Every AOE query passes the primary cell, so an AOE under the primary target is left
            // out. With no reference, all matching AOEs are returned.
            case CastTarget.Aoe: return GetAoes(primaryCoords);
            case CastTarget.AoeTrap: return GetAoes(a => a.type == AoeType.Trap, primaryCoords);
            case CastTarget.AlliedAoeTrap: return GetAoes(a => a.isMine && a.type == AoeType.Trap, primaryCoords);
            case CastTarget.OpponentAoeTrap: return GetAoes(a => !a.isMine && a.type == AoeType.Trap, primaryCoords);
            case CastTarget.AoeGlyph: return GetAoes(a => a.type == AoeType.Glyph, primaryCoords);
            case CastTarget.AlliedAoeGlyph: return GetAoes(a => a.isMine && a.type == AoeType.Glyph, primaryCoords);
            case CastTarget.OpponentAoeGlyph: return GetAoes(a => !a.isMine && a.type == AoeType.Glyph, primaryCoords);
            case CastTarget.AoeSeed: return GetAoes(a => a.type == AoeType.Seed, primaryCoords);
            case CastTarget.AlliedAoeSeed: return GetAoes(a => a.isMine && a.type == AoeType.Seed, primaryCoords);
            case CastTarget.OpponentAoeSeed: return GetAoes(a => !a.isMine && a.type == AoeType.Seed, primaryCoords);
            case CastTarget.AoeBush: return GetAoes(a => a.type == AoeType.Bush, primaryCoords);
            case CastTarget.AlliedAoeBush: return GetAoes(a => a.isMine && a.type == AoeType.Bush, primaryCoords);
            case CastTarget.OpponentAoeBush: return GetAoes(a => !a.isMine && a.type == AoeType.Bush, primaryCoords);
            case CastTarget.AoePrism: return GetAoes(a => a.type == AoeType.Prism, primaryCoords);
            case CastTarget.AlliedAoePrism: return GetAoes(a => a.isMine && a.type == AoeType.Prism, primaryCoords);
            case CastTarget.OpponentAoePrism: return GetAoes(a => !a.isMine && a.type == AoeType.Prism, primaryCoords);
            case CastTarget.AoeLoot: return GetAoes(a => a.type == AoeType.Loot, primaryCoords);
            case CastTarget.AlliedPhorreurOrAlliedAoePrism:
                return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Phorreur)).Concat(GetAoes(a => a.isMine && a.type == AoeType.Prism, primaryCoords));
            case CastTarget.AlliedPhorreurOrAnyAoePrism:
                return GetSummons(s => s.isMine && s.HasFamily(SummonFamily.Phorreur)).Concat(GetAoes(a => a.type == AoeType.Prism, primaryCoords));
        }

        // Any cast target not listed above is tried as an attack threshold name.
        return GetSummonsByAttack(castTarget);
    }

    /// <summary>
    /// The attack threshold targets, named [Any|Allied|Opponent]Summon[LessEqual|MoreEqual]{n}AT,
    /// possibly ButStatue. A cast target this validator does not know gives no target.
    /// </summary>
    protected IEnumerable<CardTargetLocationPlayable> GetSummonsByAttack(CastTarget castTarget)
    {
        // Matches the enum member's name, so renaming a CastTarget member changes whether and how
        // it is read. For example, AlliedSummonLessEqual2ATButStatue gives side Allied, LessEqual,
        // value 2 and the ButStatue group. OpponentSummonMoreEqual5AT gives side Opponent,
        // MoreEqual and value 5, with no fourth group.
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(castTarget.ToString(), @"^(Any|Allied|Opponent)Summon(LessEqual|MoreEqual)(\d+)AT(ButStatue)?$");
        if (!match.Success)
        {
            UnityEngine.Debug.LogWarning("CardTargetValidator: no target for cast target " + castTarget + ".");
            // An unmatched target logs a warning and yields an empty array instead of throwing, so
            // the card simply has no valid location.
            return new CardTargetLocationPlayable[0];
        }

        string side = match.Groups[1].Value;
        bool lessEqual = match.Groups[2].Value == "LessEqual";
        // The pattern allows only digits, but a number beyond int.MaxValue would still make
        // int.Parse throw OverflowException.
        int value = int.Parse(match.Groups[3].Value);
        // For Opponent, allied is false, so the isMine == allied tests below select the opponent's
        // summons. For Any it is never consulted.
        bool allied = side == "Allied";

        // ButStatue forms filter inline through GetSummons rather than through the threshold
        // methods, so overrides of those methods do not reach them.
        if (match.Groups[4].Success)
        {
            return GetSummons(s => (side == "Any" || s.isMine == allied)
                && (lessEqual ? s.attack <= value : s.attack >= value)
                && !s.HasProperty(SummonProperty.Statue));
        }
        // Any ignores ownership. Allied and Opponent pass allied, which isMine must equal.
        if (side == "Any")
        {
            return lessEqual ? GetSummonsWithAttackLessEquals(value) : GetSummonsWithAttackMoreEquals(value);
        }
        return lessEqual ? GetSummonsWithAttackLessEquals(allied, value) : GetSummonsWithAttackMoreEquals(allied, value);
    }

    /// <summary>
    /// The board queries from here down are virtual, so a subclass can supply its own summons, AOEs
    /// or Dofuses without touching the cast target mapping.
    /// </summary>
    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummons()
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations();
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummons(Predicate<SummonSynchronizedState> predicate)
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations(predicate);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(bool allied, int value)
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.isMine == allied && s.attack <= value);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackLessEquals(int value)
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack <= value);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(int value)
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.attack >= value);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetSummonsWithAttackMoreEquals(bool allied, int value)
    {
        return OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.isMine == allied && s.attack >= value);
    }

    /// <summary>
    /// An AOE standing on the primary target's cell is left out.
    /// </summary>
    protected virtual IEnumerable<CardTargetLocationPlayable> GetAoes(Option<Coords> primaryCoords)
    {
        return GetAoes(a => true, primaryCoords);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetAoes(Predicate<AoeSynchronizedState> predicate, Option<Coords> primaryCoords)
    {
        if (primaryCoords.HasValue)
        {
            // Copied into a local so the lambda captures a plain Coords rather than the option.
            Coords excluded = primaryCoords.Value;
            // The exclusion compares coordinates, so every AOE on the primary cell is dropped,
            // whatever the predicate accepts.
            return OmgMain.BoardSynchronizedState.GetAOELocations(a => predicate(a) && a.coords != excluded);
        }
        return OmgMain.BoardSynchronizedState.GetAOELocations(predicate);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetDofuses()
    {
        return OmgMain.BoardSynchronizedState.GetDofusLocations();
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetDofuses(Predicate<DofusSynchronizedState> predicate)
    {
        return OmgMain.BoardSynchronizedState.GetDofusLocations(predicate);
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses()
    {
        return OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations();
    }

    protected virtual IEnumerable<CardTargetLocationPlayable> GetDestroyedDofuses(Predicate<DofusSynchronizedState> predicate)
    {
        return OmgMain.BoardSynchronizedState.GetDestroyedDofusLocations(predicate);
    }

    /// <summary>
    /// Runs the cells through every cell filter, in the order they were added.
    /// </summary>
    protected IEnumerable<CardTargetLocationPlayable> FilterCells(IEnumerable<CardTargetLocationPlayable> cells)
    {
        // Each filter gets the previous filter's output, so their order matters. With no filter
        // registered, the input is returned as it is.
        foreach (var filter in m_cellFilters)
        {
            cells = filter(cells);
        }
        return cells;
    }

    /// <summary>
    /// Empty cells on the rows just above and below the primary target, in the same column.
    /// </summary>
    protected IEnumerable<CardTargetLocationPlayable> GetAdjacentRowCells(Option<Coords> primaryCoords)
    {
        // Iterator method: nothing runs until the result is enumerated, and no primary cell means
        // an empty sequence.
        if (!primaryCoords.HasValue)
        {
            yield break;
        }
        Coords primary = primaryCoords.Value;
        // Tries the row above (y - 1), then the row below (y + 1). A primary at (3, 0) can yield
        // only (3, 1), since y = -1 fails the range check.
        foreach (int dy in new[] { -1, 1 })
        {
            Coords coords = new Coords(primary.x, primary.y + dy);
            // Uses the same row bound as the AnyRow case, plus the board's own check. HasNoSummon
            // queries the board once per candidate.
            if (coords.y >= 0 && coords.y < Board.LineCount - IsoWorld.lineCountOffset && BoardHelper.IsInBoard(coords) && HasNoSummon(coords))
            {
                yield return new CardTargetCell(coords);
            }
        }
    }

    /// <summary>
    /// Empty cells on the primary target's row, up to count cells in front of it towards the
    /// opponent, stopping at the first occupied one or at the last playable column.
    /// </summary>
    protected IEnumerable<CardTargetLocationPlayable> GetCellsInFront(Option<Coords> primaryCoords, int count)
    {
        if (!primaryCoords.HasValue)
        {
            yield break;
        }
        Coords primary = primaryCoords.Value;
        // Steps away from the allied column: +1 when that column is 0, otherwise -1. With the
        // allied column at 0, a primary at (2, 1) and a count of 3, the cells tried are (3, 1),
        // (4, 1) and (5, 1).
        int direction = BoardHelper.GetColumn(FightSide.Allied) == 0 ? 1 : -1;
        for (int i = 1; i <= count; ++i)
        {
            Coords coords = new Coords(primary.x + direction * i, primary.y);
            // Stops at the first occupied or out-of-range cell instead of skipping it, so a summon
            // two cells ahead limits the result to one cell. AOEs on the way are not checked.
            if (coords.x < 1 || coords.x > 8 || !HasNoSummon(coords))
            {
                yield break;
            }
            yield return new CardTargetCell(coords);
        }
    }

    protected static bool HasNoSummon(Coords coords)
    {
        // A summon of either side occupying the coordinates makes the cell non-empty. Each call
        // scans the board's summons again.
        return !OmgMain.BoardSynchronizedState.GetSummonLocations(s => s.coords == coords).Any();
    }

    protected static bool HasNoAoe(Coords coords)
    {
        // Used only by the EmptyAlliedCellsWithNoAOE case, where a cell must be free of both
        // summons and AOEs.
        return !OmgMain.BoardSynchronizedState.GetAOELocations(a => a.coords == coords).Any();
    }

    /// <summary>
    /// Stunned summons and statues cannot charge.
    /// </summary>
    protected static bool CanCharge(SummonSynchronizedState summon)
    {
        // Either property alone blocks charging.
        return !summon.HasProperty(SummonProperty.Stunned) && !summon.HasProperty(SummonProperty.Statue);
    }

    protected static bool IsWounded(DofusSynchronizedState dofus)
    {
        // A Dofus at or above base life is unwounded. With a base of 10, life 7 counts as wounded
        // and life 10 does not.
        return dofus.life < OmgMain.FightInfo.FightConfig.DofusBaseLife;
    }

    protected static IEnumerable<SummonFamily> FamiliesOf(ICardInstance card)
    {
        SummonCardData summonCard = card.TradingCard.CardData as SummonCardData;
        // A non-summon card gives an empty array rather than null, so the HasFamily calls always
        // get a sequence.
        return (summonCard != null) ? (IEnumerable<SummonFamily>)summonCard.Families : new SummonFamily[0];
    }
}
