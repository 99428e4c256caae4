/*
 * Represents an immutable board cell with value equality, so cells compare with == and can serve
 * as hash keys. From copies a protocol CellCoord into it.
 */
using System;

/// <summary>
/// A board cell as column x and row y; the client's form of the protocol's CellCoord.
/// </summary>
public struct Coords : IEquatable<Coords>
{
    public readonly int x;
    public readonly int y;

    public Coords(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public static Coords From(Pelnerix.OMG.Games.Common.CellCoord cell)
    {
        return new Coords(cell.X, cell.Y);
    }

    public bool Equals(Coords other)
    {
        return x == other.x && y == other.y;
    }

    public override bool Equals(object other)
    {
        // Null or an object of another type gives false instead of throwing.
        return other is Coords && Equals((Coords)other);
    }

    public override int GetHashCode()
    {
        // Example: (1, 2) hashes to 397 ^ 2 = 399, and (2, 1) hashes to 794 ^ 1 = 795, so the
        // multiplier keeps swapped coordinates apart.
        return (x * 397) ^ y;
    }

    public static bool operator ==(Coords a, Coords b)
    {
        return a.Equals(b);
    }

    public static bool operator !=(Coords a, Coords b)
    {
        return !a.Equals(b);
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ")";
    }
}
