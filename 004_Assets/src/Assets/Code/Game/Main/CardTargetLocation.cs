/*
 * Defines the places a card can target in a fight: a cell, a row, a column, a side's god, or a
 * side's pile. Each class reports its kind through the Is flags of CardTargetLocation.
 * Equals(CardTargetLocation) reads those flags to decide which kind it compares against before it
 * casts. The four playable kinds build a Location protocol message through ToProto, while the deck
 * target has no ToProto and reports IsPlayable as false. Hash codes are built from the fields that
 * equality compares.
 */
using System;
using static Pelnerix.OMG.Games.Common;

namespace Assets.Code.Game.Main {


	/// <summary>
	/// A single board cell. It reports IsRow and IsColumn as true along with IsCell, so the row and
	/// column Equals checks test IsCell to keep cells out.
	/// </summary>
	public class CardTargetCell : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
		private readonly Coords m_coords;

		public CardTargetCell(Coords coords)
		{
			m_coords = coords;
		}

		public bool IsCell => true;
        public bool IsRow => true;
        public bool IsColumn => true;
        public bool IsGod => false;
        public bool IsDeck => false;
        public bool IsPlayable => true;

        public Coords Coords => m_coords;

        public Location ToProto ()
        {
            // Example: a cell at (2, 1) becomes a CELL location with x 2 and y 1.
            return Location.CreateBuilder().SetLocType(Location.Types.LocationType.CELL).SetCell(CellCoord.CreateBuilder().SetX(Coords.x).SetY(Coords.y)).Build();
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Coords hashes to 0.
                return (m_coords != null ? m_coords.GetHashCode() : 0);
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            // The double cast routes to the typed Equals below; GetType has already matched, so
            // the cast succeeds.
            return Equals((CardTargetLocation) (CardTargetCell) obj);
        }

        public bool Equals(CardTargetLocation other)
        {
            if (other == null) return false;
            if (!other.IsCell) return false;
            // Uses static object.Equals, so the result follows how Coords defines equality, and
            // two null coords count as equal.
            return Equals(m_coords, ((CardTargetCell)other).m_coords);
        }

		public override string ToString()
		{
			return $"cell: {m_coords}";
		}
	}

    /// <summary>
    /// A whole board row, given by its index.
    /// </summary>
    public class CardTargetRow : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
	    private readonly int m_rowIndex;

	    public CardTargetRow(int rowIndex)
	    {
		    m_rowIndex = rowIndex;
	    }

	    public bool IsCell => false;
        public bool IsRow => true;
        public bool IsColumn => false;
        public bool IsGod => false;
        public bool IsDeck => false;
        public bool IsPlayable => true;

	    public int RowIndex => m_rowIndex;
	    
	    public Location ToProto ()
        {
            return Location.CreateBuilder().SetLocType(Location.Types.LocationType.ROW).SetRowIndex(m_rowIndex).Build();
        }

        public override int GetHashCode()
        {
            // The index itself is the hash, so rows 0 and 1 hash to 0 and 1.
            return m_rowIndex;
        }

        public override bool Equals(object obj)
        {
	        if (ReferenceEquals(null, obj)) return false;
	        if (ReferenceEquals(this, obj)) return true;
	        if (obj.GetType() != GetType()) return false;
	        return Equals((CardTargetLocation) (CardTargetRow) obj);
        }

        public bool Equals(CardTargetLocation other)
        {
	        if (other == null) return false;
	        // A cell also reports IsRow, so IsCell is checked to keep a cell from being compared
	        // as a row.
	        if (!other.IsRow || other.IsCell) return false;
	        return Equals(m_rowIndex, ((CardTargetRow)other).m_rowIndex);
        }

        public override string ToString()
        {
	        return $"row: {m_rowIndex}";
        }
    }
    
    
    /// <summary>
    /// A whole board column; its index is exposed through the property named RowIndex.
    /// </summary>
    public class CardTargetColumn : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
	    private readonly int m_columnIndex;

	    public CardTargetColumn(int columnIndex)
	    {
		    m_columnIndex = columnIndex;
	    }

	    public bool IsCell => false;
        public bool IsRow => false;
        public bool IsColumn => true;
        public bool IsGod => false;
        public bool IsDeck => false;
        public bool IsPlayable => true;

	    public int RowIndex => m_columnIndex;

        public Location ToProto ()
        {
            return Location.CreateBuilder().SetLocType(Location.Types.LocationType.COLUMN).SetColumnIndex(m_columnIndex).Build();
        }

        public override int GetHashCode()
        {
            return m_columnIndex;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((CardTargetLocation) (CardTargetColumn) obj);
        }

        public bool Equals(CardTargetLocation other)
        {
            if (other == null) return false;
            // Same guard as for rows: cells report IsColumn too, so IsCell excludes them.
            if (!other.IsColumn || other.IsCell) return false;
            return Equals(m_columnIndex, ((CardTargetColumn)other).m_columnIndex);
        }

        public override string ToString()
        {
			return $"column: {m_columnIndex}";
		}
    }
    
    /// <summary>
    /// One side's god, given by fight side relative to the local player.
    /// </summary>
    public class CardTargetGod : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
		private readonly FightSide m_fightSide;

		public CardTargetGod(FightSide fightSide)
		{
			m_fightSide = fightSide;
		}

		public bool IsCell => false;
        public bool IsRow => false;
        public bool IsColumn => false;
        public bool IsGod => true;
        public bool IsDeck => false;
        public bool IsPlayable => true;

        public Location ToProto ()
        {
            return Location.CreateBuilder().SetLocType(LocationType).Build();
        }

        /// <summary>
        /// Turns the relative side into the absolute slot the protocol uses. If the local player is
        /// first, Allied maps to FIRST_PLAYER_GOD. If the local player is second, Opponent maps to
        /// FIRST_PLAYER_GOD. The other side in each case gets SECOND_PLAYER_GOD.
        /// </summary>
        private Location.Types.LocationType LocationType
        {
	        get
	        {
		        // Read on each ToProto call from the current OmgMain.FightInfo.
		        if (OmgMain.FightInfo.PlayerIsFirst)
		        {
			        return m_fightSide == FightSide.Allied ?
				        Location.Types.LocationType.FIRST_PLAYER_GOD : Location.Types.LocationType.SECOND_PLAYER_GOD;
		        }
		        return m_fightSide == FightSide.Opponent ?
			        Location.Types.LocationType.FIRST_PLAYER_GOD : Location.Types.LocationType.SECOND_PLAYER_GOD;
	        }
        }

        public bool IsMyAvatar => m_fightSide.IsMine();

        public override int GetHashCode()
        {
            // Hashes only whether the side is the local player's, so god targets have at most two
            // hash values.
            return IsMyAvatar.GetHashCode();
        }

        public override bool Equals(object obj)
        {
	        if (ReferenceEquals(null, obj)) return false;
	        if (ReferenceEquals(this, obj)) return true;
	        if (obj.GetType() != GetType()) return false;
	        return Equals((CardTargetLocation) (CardTargetGod) obj);
        }

        public bool Equals(CardTargetLocation other)
        {
	        if (other == null) return false;
	        if (!other.IsGod) return false;
	        return m_fightSide == ((CardTargetGod)other).m_fightSide;
        }

        public override string ToString()
        {
	        return $"god: isMine: {IsMyAvatar}";
        }
    }
    
    /// <summary>
    /// A pile of the given type on one side. It is not playable, so it has no ToProto and does not
    /// implement CardTargetLocationPlayable.
    /// </summary>
    public class CardTargetDeck : IEquatable<CardTargetLocation>, CardTargetLocation
    {
	    private readonly FightSide m_fightSide;
	    private readonly BoardPile.PileType m_pileType;

	    public CardTargetDeck(FightSide fightSide, BoardPile.PileType pileType)
	    {
		    m_fightSide = fightSide;
		    m_pileType = pileType;
	    }

	    public bool IsCell => false;
        public bool IsRow => false;
        public bool IsColumn => false;
        public bool IsGod => false;
        public bool IsDeck => true;

        public bool IsPlayable => false;

	    public FightSide FightSide => m_fightSide;

	    public BoardPile.PileType Type => m_pileType;

	    public override int GetHashCode()
	    {
		    // Shifts the side's hash left two bits and then ORs in the pile's hash. For example, a
		    // side hash of 1 and a pile hash of 2 give 4 | 2 = 6.
		    return m_fightSide.GetHashCode() << 2 | m_pileType.GetHashCode();
	    }

	    public override bool Equals(object obj)
	    {
		    if (ReferenceEquals(null, obj)) return false;
		    if (ReferenceEquals(this, obj)) return true;
		    if (obj.GetType() != GetType()) return false;
		    return Equals((CardTargetLocation) (CardTargetDeck) obj);
	    }

	    public bool Equals(CardTargetLocation other)
	    {
		    if (other == null) return false;
		    if (!other.IsDeck) return false;
		    var otherDeck = (CardTargetDeck) other;
		    // Both the side and the pile type must match.
		    return m_fightSide == otherDeck.m_fightSide && m_pileType == otherDeck.m_pileType;
	    }

	    public override string ToString()
	    {
		    return $"deck: type: {m_pileType}, side: {m_fightSide}";
	    }
    }
}
