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
		// This stores a reference to the transform, not a copy, so flipX reads the current scale.
		m_initialTransform = m_rootFX.transform;
	}

	protected void FlipIt(FlipType flipType, GameObject go)
	{
		switch(flipType)
		{
			case FlipType.flipX:
			{
				// Negates the current x scale, so enabling a flipped effect twice restores the
				// original orientation.
				go.transform.localScale = new Vector3(-m_initialTransform.localScale.x, m_initialTransform.localScale.y, m_initialTransform.localScale.z);   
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
