/*
 * Serializable script constant holding one string in a serialized private field.
 */
using UnityEngine;
using System;

[Serializable]
public class StringConstant : BaseScriptConstant
{
	[SerializeField]
	private string m_value;

	public string Value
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
