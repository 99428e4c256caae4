/*
 * If-else instruction. When every condition holds, it yields each If instruction's enumerator in
 * list order; otherwise it does the same with the Else list. An empty condition list logs a
 * warning and runs neither branch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[EditionName("If-Else")]
public class InstructionBranch : BaseInstruction
{
	protected List<BaseScriptCondition> m_conditions = new List<BaseScriptCondition>();
	
	protected List<BaseInstruction> m_if = new List<BaseInstruction>();
	protected List<BaseInstruction> m_else = new List<BaseInstruction>();


	#region Accecssors
	public List<BaseScriptCondition> Conditions
	{
		get { return m_conditions; }
		set { m_conditions = value; }
	}

	public List<BaseInstruction> If
	{
		get { return m_if; }
		set { m_if = value; }
	}

	public List<BaseInstruction> Else
	{
		get { return m_else; }
		set { m_else = value; }
	}
	#endregion Accecssors


	// constructor
	public InstructionBranch() : base() {}


	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// Without this guard, TestConditions would return true for an empty list and the If branch
		// would run.
		if (m_conditions.Count == 0)
		{
			Debug.LogWarning("InstructionBranching: no condition set in '" + sequence.data.name + "'.");
			yield break;
		}

		if(TestConditions(sequence))
		{
			// Count is read once, before the loop starts.
			int count = m_if.Count;
			for(int i=0; i<count; ++i)
			{
				yield return m_if[i].Execute(sequence);
			}
		}
		else
		{
			int count = m_else.Count;
			for(int i=0; i<count; ++i)
			{
				yield return m_else[i].Execute(sequence);
			}
		}
	}

	/// <summary>
	/// Reconnection runs the full Execute path, so conditions are tested again against the current
	/// sequence.
	/// </summary>
	public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
	{
		return Execute (sequence);
	}


	/// <summary>
	/// Logical AND over the list: it stops at the first invalid condition, so later conditions are
	/// not evaluated.
	/// </summary>
	protected bool TestConditions(ScriptSequenceInstance sequence)
	{
		int condCount = m_conditions.Count;
		for(int j=0; j<condCount; ++j)
		{
			if(!m_conditions[j].IsValid(sequence))
				return false;
		}
		return true;
	}
}
