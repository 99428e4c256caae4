/*
 * Serializable script constant holding a GameObject reference in a serialized private field.
 */
using UnityEngine;
using System;

[Serializable]
public class GameObjectConstant : BaseScriptConstant
{
	[SerializeField]
	private GameObject m_value;

	public GameObject Value
	{
		get
		{
			return m_value;
		}

		set
		{
			m_value = value;
		}
	}
}
