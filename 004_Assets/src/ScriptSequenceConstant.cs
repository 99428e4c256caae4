/*
 * Serializable script constant that references another ScriptSequence through a serialized private
 * field.
 */
using UnityEngine;
using System;

[Serializable]
public class ScriptSequenceConstant : BaseScriptConstant
{
	[SerializeField]
	private ScriptSequence m_value;

	public ScriptSequence Value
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
