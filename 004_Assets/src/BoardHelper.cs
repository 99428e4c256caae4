/*
 * Maps fight sides to columns and rows of a 10-by-5 board and yields the cells a card may target.
 * A side counts as the left half when side.IsMine() agrees with !IsoWorld.reversed. Reversing the
 * world therefore mirrors column results, with column c becoming 9 - c. Row counts subtract
 * IsoWorld.lineCountOffset from the five rows. The target enumerators walk column bounds from
 * GetColumnBounds, or a single row or column, and wrap each coordinate in a CardTargetCell,
 * optionally filtered by a predicate.
 */
using System;
using Assets.Code.Game.Main;
using System.Collections.Generic;
using UnityEngine;

public static class BoardHelper
{
    #region Constants

    private const int CellPerLine = 10;
    private const int CellPerColumn = 5;

    #endregion Constants

    #region Structs

    private struct ColumnBounds
    {
        public int from;
        public int to;
    }

    #endregion Structs

    #region Method

    public static bool IsInBoard(Coords coords)
    {
        return (coords.x >= 0 && coords.x < CellPerLine && coords.y >= 0 && coords.y < CellPerColumn);
    }

	public static bool IsInSide(Coords coords, FightSide side)
	{
		if (!IsInBoard(coords))
		{
			return false;
		}

		// True when the side is mine and the world is not reversed, or when neither holds. That
		// side owns x = 0..4, and the other side owns x = 5..9.
		bool isMine = (side.IsMine() == !IsoWorld.reversed);

		return isMine ? coords.x < CellPerLine / 2 : coords.x >= CellPerLine / 2;
    }

    public static int GetColumn(bool isMine, int deltaFromDofus)
    {
        bool isLeft = (isMine == !IsoWorld.reversed);

        // Mirrors across the board: deltaFromDofus 1 gives column 1 on the left and 10 - 1 - 1 = 8
        // on the right.
        return isLeft ? deltaFromDofus : (CellPerLine - 1 - deltaFromDofus);
    }

    public static int GetColumn(FightSide side, int deltaFromDofus = 0)
    {
        bool isMine = (side.IsMine() == !IsoWorld.reversed);

        return isMine ? deltaFromDofus : (CellPerLine - 1 - deltaFromDofus);
    }

    public static int GetInFrontOfDofusColumn(bool isMine)
    {
        bool isLeft = (isMine == !IsoWorld.reversed);

        return isLeft ? (CellPerLine - 2) : 1;
    }

    /// <summary>
    /// Half-open column range [from, to). E.g. delta 1 and count 4 give 1..4 for mine; for the
    /// other side opposite = 9, giving 5..8. The range is not clamped, so delta + count above 10
    /// reaches past the board.
    /// </summary>
    private static BoardHelper.ColumnBounds GetColumnBounds(FightSide side, int deltaFromDofus, int count)
    {
        BoardHelper.ColumnBounds bounds;
        
        bool isMine = (side.IsMine() == !IsoWorld.reversed);

        if (isMine)
        {
            bounds.from = deltaFromDofus;
            bounds.to = deltaFromDofus + count;
        }
        else
        {
            int opposite = CellPerLine - deltaFromDofus;

            bounds.from = (opposite - count);
            bounds.to = opposite;
        }

        return bounds;
    }

    public static int GetFirstRow(bool isMine)
    {
        // Usable rows shrink by lineCountOffset; e.g. an offset of 1 leaves rows 0..3, so the top
        // row is 3.
        int linesInBoard = CellPerColumn - IsoWorld.lineCountOffset;

        bool isTop = (isMine == !IsoWorld.reversed);

        return (isTop ? (linesInBoard - 1) : 0);
    }

    public static int GetCenterRow()
    {
        int linesInBoard = CellPerColumn - IsoWorld.lineCountOffset;

        return (linesInBoard / 2);
    }

    public static int GetCenterRow(FightSide side, int centerOffset)
    {
        int linesInBoard = CellPerColumn - IsoWorld.lineCountOffset;

        bool isMine = (side.IsMine() == !IsoWorld.reversed);

        int relativeOffset = (isMine ? centerOffset : -centerOffset);

        // The offset is mirrored for the other side, then clamped. E.g. with five rows, offset 3
        // on the other side gives 2 - 3 = -1, which is returned as 0.
        int row = (linesInBoard / 2) + relativeOffset;

        if (row < 0)
        {
            return 0;
        }

        if (row >= linesInBoard)
        {
            return (linesInBoard - 1);
        }

        return row;
    }

    /// <summary>
    /// The iterator body runs only when enumerated, so lineCountOffset and reversed are read at
    /// that time, not at call time. The defaults give columns 1..8 for either side.
    /// </summary>
    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargets(int deltaFromDofus = 1, int count = 8, FightSide side = FightSide.Allied)
    {
        int lineCount = CellPerColumn - IsoWorld.lineCountOffset;

        ColumnBounds bounds = GetColumnBounds(side, deltaFromDofus, count);

        for (int x = bounds.from; x < bounds.to; ++x)
        {
            for (int y = 0; y < lineCount; ++y)
            {
                Coords coords = new Coords(x, y);

                yield return new CardTargetCell(coords);
            }
        }
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargets(Predicate<Coords> predicate, int deltaFromDofus = 1, int count = 8, FightSide side = FightSide.Allied)
    {
        int lineCount = CellPerColumn - IsoWorld.lineCountOffset;

        ColumnBounds bounds = GetColumnBounds(side, deltaFromDofus, count);

        for (int x = bounds.from; x < bounds.to; ++x)
        {
            for (int y = 0; y < lineCount; ++y)
            {
                Coords coords = new Coords(x, y);

                if (predicate(coords))
                {
                    yield return new CardTargetCell(coords);
                }
            }
        }
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargetsForSide(FightSide side)
    {
        return GetCardTargets(1, 4, side);
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargetsForSide(Predicate<Coords> predicate, FightSide side)
    {
        return GetCardTargets(predicate, 1, 4, side);
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargetsForRow(int rowIndex, int deltaFromDofus = 1)
    {
        // x runs from deltaFromDofus to 9 - deltaFromDofus, which is 1..8 by default. rowIndex is
        // not checked against the board.
        for (int x = deltaFromDofus; x < CellPerLine - deltaFromDofus; ++x)
        {
            Coords coords = new Coords(x, rowIndex);

            yield return new CardTargetCell(coords);
        }
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargetsForColumn(int columnIndex)
	{
        // Walks all five rows; columnIndex is not checked against the board.
        for (int y = 0; y < CellPerColumn; ++y)
        {
            Coords coords = new Coords(columnIndex, y);

            yield return new CardTargetCell(coords);
        }
    }

    public static IEnumerable<Assets.Code.Game.Main.CardTargetLocationPlayable> GetCardTargetsForRow(Predicate<Coords> predicate, int rowIndex, int deltaFromDofus = 1)
    {
        for (int x = deltaFromDofus; x < CellPerLine - deltaFromDofus; ++x)
        {
            Coords coords = new Coords(x, rowIndex);

            if (predicate(coords))
            {
                yield return new CardTargetCell(coords);
            }
        }
    }

    #endregion Method
}
