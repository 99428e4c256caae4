/*
 * Holds a static mapping between isometric cell coordinates and world or local positions, built
 * from one of two authored transforms, one for the normal board and one for the reversed board.
 * Setup picks the side and the line offset, then assigns the active transform and collider; their
 * setters rebuild the cached matrices and resize the collider. Awake records the instance and runs
 * Setup again, so Setup and the conversions need an IsoWorld to have woken first. The Static
 * conversions use the non-reversed transform directly, whatever Setup chose.
 */
using UnityEngine;

[ExecuteInEditMode]
public class IsoWorld : MonoBehaviour
{
    public const float CellWorldScale = 1.8667619f;

    [SerializeField]
    protected Transform m_worldTransform;
    [SerializeField]
    protected Transform m_reversedWorldTransform;
    [SerializeField]
    protected BoxCollider m_worldCollider;
    [SerializeField]
    protected BoxCollider m_reversedWorldCollider;

    /// <summary>
    /// Adds half a cell on x and y so integer coordinates land on cell centres: (2,3,0) becomes
    /// (2.5,3.5,0) before the matrix.
    /// </summary>
    private static readonly Vector3 m_centerCellOffset = new Vector3(0.5f, 0.5f, 0f);

    private static IsoWorld m_instance = null;
    protected static bool m_reversed = false;
    protected static int m_lineCountOffset = 0;
    protected static int m_lineOffset = 0;

    protected static Matrix4x4 m_localToWorld;
    protected static Matrix4x4 m_worldToLocal;

    private static Transform m_activeTransform;
    protected static BoxCollider m_activeCollider;


    // ------------------------------------------
    // Accessors
    // ------------------------------------------
    public static IsoWorld instance
    {
        get { return m_instance; }
    }

	public static bool reversed
	{
		get { return m_reversed; }
	}

	public static int lineCountOffset
	{
		get { return m_lineCountOffset; }
	}

	public static int lineOffset
	{
		get { return m_lineOffset; }
	}

    // ------------------------------------------
    // Statics Methods
    // ------------------------------------------
    public static void Setup(bool reversed, int boardLineCountOffset)
    {
        m_reversed = reversed;
        // Must be set before the setters below run, since both of them read m_lineCountOffset.
        m_lineCountOffset = boardLineCountOffset;

        if (m_reversed)
        {
            // The reversed side rounds half the offset up and the normal side rounds it down: an
            // offset of 3 gives 2 and 1, an offset of 4 gives 2 on both.
            m_lineOffset = (boardLineCountOffset + 1) >> 1;
            activeTransform = m_instance.m_reversedWorldTransform;
            activeCollider = m_instance.m_reversedWorldCollider;
            // Only the unused collider is disabled here; the activeCollider setter enables the
            // chosen one.
            m_instance.m_worldCollider.enabled = false;
        }
        else
        {
            m_lineOffset = boardLineCountOffset >> 1;
            activeTransform = m_instance.m_worldTransform;
            activeCollider = m_instance.m_worldCollider;
            m_instance.m_reversedWorldCollider.enabled = false;
        }
    }

    public static Transform activeTransform
    {
        get
        {
            return m_activeTransform;
        }
        protected set
        {
            // Shifts the origin by half the line offset, rounded down, along the transform's up
            // axis in world units, scale included; an offset of 3 moves it up 1 unit. Since m is
            // applied after localToWorldMatrix, the shift happens in world space.
            Vector3 offsetOrigin = (m_lineCountOffset >> 1) * value.TransformVector(Vector3.up);
            Matrix4x4 m = Matrix4x4.TRS(offsetOrigin, Quaternion.identity, Vector3.one);
            m_localToWorld = m * value.localToWorldMatrix;
            // The inverse is cached so WorldPositionToIso is a single multiply.
            m_worldToLocal = m_localToWorld.inverse;
            m_activeTransform = value;
        }
    }

    public static BoxCollider activeCollider
    {
        get
        {
            return m_activeCollider;
        }
        protected set
        {
            // Sizes the collider to the board's remaining lines and centres it on y. Example: 5
            // lines is odd, so offset 0 and centre y 2.5; 6 lines gives offset 1 and centre y 2.0.
            int boardLineCount = Board.LineCount - m_lineCountOffset;
            int offset = 1 - (boardLineCount % 2);
            Vector3 size = value.size;
            size.y = boardLineCount;
            Vector3 center = value.center;
            center.y = 0.5f * (5 - offset);
            value.center = center;
            value.size = size;

            value.enabled = true;
            m_activeCollider = value;
        }
    }

    public static Vector3 IsoToLocal(Vector3 isoPosition)
    {
        // Subtracts the active transform's world position, giving an offset along world axes from
        // it; no rotation or scale of that transform is undone.
        return IsoToWorld(isoPosition) - m_activeTransform.position;
    }

    public static Vector3 IsoToWorld(Vector3 isoPosition)
    {
        return m_localToWorld.MultiplyPoint3x4(isoPosition + m_centerCellOffset);
    }

    public static Vector3 LocalPositionToIso(Vector3 globalPosition)
    {
        return WorldPositionToIso(globalPosition + m_activeTransform.position);
    }

    public static Vector3 WorldPositionToIso(Vector3 position)
    {
        // No half-cell is removed here, so WorldPositionToIso(IsoToWorld(p)) gives p +
        // (0.5,0.5,0).
        return m_worldToLocal.MultiplyPoint3x4(position);
    }

    public static Vector3 StaticIsoToLocal(Vector3 isoPosition)
    {
        return StaticIsoToWorld(isoPosition) - m_instance.m_worldTransform.position;
    }

    public static Vector3 StaticIsoToWorld(Vector3 isoPosition)
    {
        return m_instance.m_worldTransform.TransformPoint(isoPosition + m_centerCellOffset);
    }

    public static float GetCellZOffset()
    {
        // m21 is the z row, y column entry: world z change per unit of iso y. Abs drops its sign.
        return Mathf.Abs(m_localToWorld.m21);
    }

    public static Coords GetReversedCoords(Coords coords)
    {
        // Mirrors across a 10 by 5 grid: (0,0) becomes (9,4) and (9,4) becomes (0,0).
        return new Coords(9 - coords.x, 4 - coords.y);
    }

    protected void Awake()
    {
        m_instance = this;
        // Applies the static settings again, those of an earlier Setup or the defaults false and
        // 0, against this instance's transforms.
        Setup(m_reversed, m_lineCountOffset);
    }

    protected void OnDestroy()
    {
        m_instance = null;
    }
}
