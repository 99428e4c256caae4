/*
 * Instruction that spawns a named board-cell effect at the target cell. Execute evaluates the
 * effect name and looks up its parameters by name and type in the effect dictionary. It then
 * resolves and translates the cell location the same way the other cell instructions do, and
 * passes type, parameters and location to Board.AddEffect. It never fetches a BoardCell, so no
 * cell existence check happens here. Afterwards it can hold the sequence for the effect's duration
 * or for a configured time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[EditionName("Board Cell Effect")]
public class InstructionBoardCellEffect : BaseInstruction
{
	public enum WaitMode
	{
		DontWait = 0,	// Don't wait, continue executing the rest of the instructions
		WaitEnd,		// Wait for the animation to end before continuing
		WaitTime,		// Wait for a fixed amount of time before continuing
	}
	
	protected BaseTarget m_target = new TargetScriptContext();
	protected DynamicString m_effectName = new DynamicStringValue();
	/// <summary>
	/// The same value selects the parameters in the dictionary lookup and is passed to AddEffect,
	/// so both calls see one type.
	/// </summary>
	protected BoardCellEffect.Type m_effectType;
	protected WaitMode m_wait = default(WaitMode);
	[EditionHide("Wait", EditionHideComparator.NOTEQUAL, (int)WaitMode.WaitTime)]
	protected DynamicFloat m_waitTime = new DynamicFloatValue();	// [WaitMode.WaitTime]
	

	#region Accessors
	public BaseTarget Target
	{
		get { return m_target; }
		set { m_target = value; }
	}

	public DynamicString EffectName
	{
		get { return m_effectName; }
		set { m_effectName = value; }
	}

	public BoardCellEffect.Type EffectType
	{
		get { return m_effectType; }
		set { m_effectType = value; }
	}

	public WaitMode Wait
	{
		get { return m_wait; }
		set { m_wait = value; }
	}

	public DynamicFloat WaitTime
	{
		get { return m_waitTime; }
		set { m_waitTime = value; }
	}
	#endregion // Accesors
	

	// Constructors
	public InstructionBoardCellEffect() : base() {}


	/// <summary>
	/// Name, parameters, target and location are each checked before the board is touched; the
	/// first failure logs a warning and ends the instruction with nothing added.
	/// </summary>
	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		string effectName = m_effectName.GetValue(sequence);
		if(string.IsNullOrEmpty(effectName))
		{
			Debug.LogWarning("InstructionBoardCellEffect: Animation Name is empty in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		// A null result means no effect of this name exists for m_effectType.
		BoardCellEffect.Parameters effectParameters = OmgMain.BoardCellEffectDictionary.GetEffectParameters(effectName, m_effectType);
		if(null == effectParameters)
		{
			Debug.LogWarning("InstructionBoardCellEffect: Could not find effect with name '" + effectName + "' in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		if(!(m_target is IBaseTargetWithLocation))
		{
			Debug.LogWarning("InstructionBoardCellEffect: Target doesn't handle cells in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		IScriptContext context;
		Vector2? cellLocation = GetCellLocation(sequence, out context);
		if(!cellLocation.HasValue)
		{
			Debug.LogWarning("InstructionBoardCellEffect: Context doesn't have a target cell in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		Board board = OmgMain.Playground.Board;
		// Converts the script-side location into board coordinates for AddEffect.
		Vector2 boardCellLocation = board.TranslateCellLocation(cellLocation.Value);

		// Create Board Cell Effect
		board.AddEffect(m_effectType, effectParameters, boardCellLocation);
		

		// Wait
		switch(m_wait)
		{
			// No result from AddEffect is checked, so the wait happens whenever execution reaches
			// here; the length comes from the effect parameters, not from this instruction.
			case WaitMode.WaitEnd:
				yield return new WaitForSeconds(effectParameters.duration);
				break;
			case WaitMode.WaitTime:
				float waitTime = m_waitTime.GetValue(sequence);
				yield return new WaitForSeconds(waitTime);
				break;
		}
	}


	/// <summary>
	/// Requires m_target to implement IBaseTargetWithLocation, as Execute checks before calling.
	/// Without a context-providing target, the sequence's first target-cell context is used even if
	/// it is null.
	/// </summary>
	protected Vector2? GetCellLocation(ScriptSequenceInstance sequence, out IScriptContext context)
	{
		if(m_target is IBaseTargetWithContext)
		{
			context = (m_target as IBaseTargetWithContext).GetContext(sequence);
			if(null == context)
			{
				Debug.LogWarning("InstructionBoardCellEffect: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}
		}
		else
		{
			context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
		}

		return (m_target as IBaseTargetWithLocation).GetCellLocation(context);
	}
}
