using UnityEngine;

/// <summary>
/// Keeps a grid position and turns it into transform.localPosition lazily, when position is read or
/// UpdateIfDirty is called.
/// </summary>
public class IsoObject : MonoBehaviour
{
	[SerializeField]
	protected Vector3 m_localIsoPosition;

	protected bool m_localIsoPositionIsDirty = true;

	public Vector3 LocalIsoPosition
	{
		get { return m_localIsoPosition; }
		// Only marks dirty; the transform changes when position is read or UpdateIfDirty runs.
		set 
		{
			m_localIsoPosition = value; 
			m_localIsoPositionIsDirty = true;
		}
	}

	public Coords Coords
	{
		get { return LocalIsoPosition.ToCoords(); }
	}

	/// <summary>
	/// Get local isometric position
	/// </summary>
	public Vector3 localPosition
	{
		get
		{
			if (m_localIsoPositionIsDirty)
			{
				UpdatePosition();
			}
			return transform.localPosition;
		}
	}

	/// <summary>
	/// Get global isometric position
	/// </summary>
	public Vector3 position
	{
		get
		{
			if (m_localIsoPositionIsDirty)
			{
				UpdatePosition();
			}
			return transform.position;
		}
	}

    private void OnEnable()
    {
        // Needs the playground board to exist whenever this object is enabled or disabled.
        Board board = OmgMain.Playground.Board;
        board.RegisterIsoObject(this);
    }

    private void OnDisable()
    {
        Board board = OmgMain.Playground.Board;
        board.UnregisterIsoObject(this);
    }

	/// <summary>
	/// Call this function to refresh local position value.
	/// </summary>
	public void UpdateIfDirty()
	{
		if (m_localIsoPositionIsDirty)
			UpdatePosition();
	}

	/// <summary>
	/// DO NOT ADD ANY HEAVY SHIT HERE : this function is liable to be called often.
	/// </summary>
	protected virtual void UpdatePosition()
	{
		// Uses the active, possibly reversed, board transform.
		transform.localPosition = IsoWorld.IsoToLocal(m_localIsoPosition);
		m_localIsoPositionIsDirty = false;	
	}

	protected void OnDidApplyAnimationProperties()
	{
		// An animation may have written m_localIsoPosition directly, so the transform is
		// recomputed on next read.
		m_localIsoPositionIsDirty = true;
	}

}
