/*
 * Instruction that registers a callback with the card animation controller for card movements
 * between two locations at a given step index. Execute returns right after registering. The nested
 * instructions run later, each time the controller invokes the callback, against the sequence
 * instance captured when the listener was added.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.pelnerix.omg.data;

[EditionName("Execute On Card Movement Callback")]
public class InstructionCardMovementCallback : BaseInstruction
{
	protected CardLocation m_from;
	protected CardLocation m_to;
	protected int m_stepIndex;
	/// <summary>
	/// Passed unchanged to AddListener; empty by default.
	/// </summary>
	protected string m_context = string.Empty;
	protected List<BaseInstruction> m_instructions = new List<BaseInstruction>();


	#region Accessors
	public CardLocation From
	{
		get { return m_from; }
		set { m_from = value; }
	}

	public CardLocation To
	{
		get  { return m_to; }
		set { m_to = value; }
	}

	public int StepIndex
	{
		get { return m_stepIndex; }
		set { m_stepIndex = value; }
	}

	public string Context
	{
		get { return m_context; }
		set { m_context = value; }
	}

	public List<BaseInstruction> Instructions
	{
		get { return m_instructions; }
		set { m_instructions = value; }
	}
	#endregion // Accessors
	

	// Constructors
	public InstructionCardMovementCallback() : base() {}


	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		CardAnimationController controller = OmgMain.FrontGameUI.CardAnimationController;
		// Without a controller, nothing is registered and the nested instructions never run.
		if(null == controller)
		{
			Debug.LogWarning("InstructionCardMovementCallback: Could not find the Card Animation Controller.");
			yield break;
		}

		// The lambda captures this execution's sequence, so deferred runs use that instance even
		// after Execute has finished.
		controller.AddListener(m_from, m_to, m_stepIndex, (CardView c) => { return CardAnimationControllerCallback(c, sequence); }, m_context);
	}


	/// <summary>
	/// Runs the nested instructions in list order, yielding each one's enumerator in turn.
	/// </summary>
	protected IEnumerator CardAnimationControllerCallback(CardView cardView, ScriptSequenceInstance sequence)
	{
		int count = m_instructions.Count;
		for(int i=0; i<count; ++i)
		{
			yield return m_instructions[i].Execute(sequence);
		}
	}
}
