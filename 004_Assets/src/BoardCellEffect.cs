/*
 * Base for effects that change cell heights on the board. A caller passes board cells to Build,
 * which keeps those whose local iso position the subclass's Affects accepts. Start plays the
 * configured sound at the origin cell. Setting time updates progress against parameters.duration,
 * and Run adds each kept cell's GetEffect value to its deltaHeight. Subclasses supply the shape
 * (Affects), the per-cell height (GetEffect) and their own Parameters.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class BoardCellEffect
{
	#region Enum

	/// <summary>
	/// The low nibble is 0 for Circle-based and 1 for Disc-based shapes, and the high nibble picks
	/// the family; e.g. Line = (Disc + 0x20) + 0x20 = 0x41.
	/// </summary>
	public enum Type
	{
        // base types
		Circle	  	    = 0x00,
        Disc            = 0x01,

        // extended types
        Rectangle       = Circle + 0x10,
        Area            = Disc + 0x10,

        // derived types
        CrossWave       = Circle + 0x20,
        Cross           = Disc + 0x20,

        ColumnWave      = CrossWave + 0x10,
        Column          = Cross + 0x10,

        LineWave        = CrossWave + 0x20,
        Line            = Cross + 0x20, 
	}

    #endregion Enum

    #region Class

    [System.Serializable]
    public abstract class Parameters
    {
        public FMODAsset fmodAsset = null;
        public float duration = 1.0f;
    }

    #endregion Class

    #region Field

    protected Vector2 m_origin  = new Vector2( 4, 2 );

    protected List<BoardCell> m_affectedCells = new List<BoardCell>();
    protected float m_time = 0.0f;
    protected float m_progress = 0.0f;

    #endregion Field

    #region Properties

    public Vector2 origin
    {
        get
        {
            return m_origin;
        }

        set
        {
            m_origin = value;
        }
    }

    public abstract Parameters parameters
    {
        get;
        set;
    }

    public virtual float time
    {
        get
        {
            return m_time;
        }

        set
        {
            m_time = value;
            // Progress is time as a fraction of duration and is not clamped; e.g. 0.5 s of a 2 s
            // effect gives 0.25, and 2 s gives 1, which makes done true.
            m_progress = value / parameters.duration;
        }
    }

    public virtual bool done
    {
        get
        {
            return ( m_progress >= 1.0f );
        }
    }

    public bool isEmpty
    {
        get
        {
            return ( m_affectedCells.Count == 0 );
        }
    }

    #endregion Properties

    #region Method

    protected abstract bool Affects(Vector3 localIsoPosition);

    protected abstract float GetEffect(Vector3 localIsoPosition);

    public void Build(BoardCell cell)
    {
        if ( Affects( cell.isoObject.LocalIsoPosition ) )
        {
            m_affectedCells.Add( cell );
        }
    }

    public void Start()
    {
        if ( null != parameters.fmodAsset )
        {
            Pelnerix.OMG.Audio.AudioManager audioManager = OmgMain.AudioManager;

            if ( null != audioManager )
            {
                // The sound is attached to the cell at origin, so set origin before calling Start.
                BoardCell cell = OmgMain.Playground.Board.GetBoardCell( origin );

                audioManager.PlayAsset( parameters.fmodAsset, cell.transform, true );
            }
        }
    }

    public void Run()
    {
        foreach ( BoardCell cell in m_affectedCells )
        {
            // Adds rather than assigns, so several effects on one cell sum. Only cells kept by
            // Build are touched, so Build must run first.
            cell.deltaHeight += GetEffect( cell.isoObject.LocalIsoPosition );
        }
    }

    #endregion Method
}
