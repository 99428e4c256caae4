using UnityEngine;

public class FXSettings : MonoBehaviour
{
	protected enum FlipType
	{
		flipX,
		rotateY
	}

	[SerializeField]
	protected GameObject m_rootFX;
	[SerializeField]
	protected FlipType m_flipType;
	[SerializeField]
	protected bool m_flipFX;

	protected Transform m_initialTransform;
	private Vector3 m_initialScale;

	public bool flipFX
	{
		set
		{
			m_flipFX = value;
		}
	}

	void Awake()
	{
		if(m_rootFX == null)
		{
			m_rootFX = gameObject;
		}
		// This stores a reference to the transform, not a copy; flipX uses the scale copied here.
		m_initialTransform = m_rootFX.transform;
		m_initialScale = m_initialTransform.localScale;
	}

	protected void FlipIt(FlipType flipType, GameObject go)
	{
		switch(flipType)
		{
			case FlipType.flipX:
			{
				// Negates the initial x scale, so enabling a flipped effect again keeps it
				// flipped.
				go.transform.localScale = new Vector3(-m_initialScale.x, m_initialScale.y, m_initialScale.z);   
				break;
			}
			case FlipType.rotateY:
			{
				go.transform.localRotation = Quaternion.Euler(0,180,0);
				break;
			}
		}
	}

	void OnEnable()
	{
		if(m_flipFX)
		{
			FlipIt(m_flipType, m_rootFX);
		}
	}
}
