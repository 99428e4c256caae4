/*
 * Instruction that plays a predefined height animation, looked up by name in the board-cell effect
 * dictionary, on the target cell. The definition supplies duration, curve, an optional sound asset
 * and, in Predefined mode, the height. HeightMode can replace that height with the cell's target
 * or base height. After locating and translating the cell like the other cell instructions, it
 * calls BoardCell.AnimateHeight with zero delay and holds the sequence only if that call returns
 * true.
 */
using System;
using System.Collections;
using UnityEngine;

[EditionName("Board Cell Height Animation")]
public class InstructionBoardCellHeightAnimation : BaseInstruction
{
	public enum HeightValue
	{
		/// <summary>
		/// Takes animation.height from the definition, with the Default animation type.
		/// </summary>
		Predefined = 0,		// Uses animation information
		CellTargetValue,	// uses BoardCell.targetHeight
		CellBaseValue,		// uses BoardCell.baseHeight
	}

	public enum WaitMode
	{
		DontWait = 0,	// Don't wait, continue executing the rest of the instructions
		WaitEnd,		// Wait for the animation to end before continuing
		WaitTime,		// Wait for a fixed amount of time before continuing
	}

	protected BaseTarget m_target = new TargetScriptContext();
	protected DynamicString m_animationName = new DynamicStringValue();
	protected HeightValue m_heightMode = default(HeightValue);
	protected WaitMode m_wait = default(WaitMode);
	[EditionHide("Wait", EditionHideComparator.NOTEQUAL, (int)WaitMode.WaitTime)]
	protected DynamicFloat m_waitTime = new DynamicFloatValue();	// [WaitMode.WaitTime]


	#region Accessors
	public BaseTarget Target
	{
		get { return m_target; }
		set { m_target = value; }
	}

	public HeightValue HeightMode
	{
		get { return m_heightMode; }
		set { m_heightMode = value; }
	}

	public DynamicString AnimationName
	{
		get { return m_animationName; }
		set { m_animationName = value; }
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
	public InstructionBoardCellHeightAnimation() : base() {}


	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// The name is evaluated from the sequence, so it can differ per execution; null or empty
		// stops with a warning.
		string animationName = m_animationName.GetValue(sequence);
		if(string.IsNullOrEmpty(animationName))
		{
			Debug.LogWarning("InstructionBoardCellHeightAnimation: Animation Name is empty in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		// The lookup comes before the target checks, so when several things are wrong only this
		// first failure is reported.
		BoardCellEffectDictionary.HeightAnimationDefinition animation = OmgMain.BoardCellEffectDictionary.GetHeightAnimation(animationName);
		if(null == animation)
		{
			Debug.LogWarning("InstructionBoardCellHeightAnimation: Could not find animation with name '" + animationName + "' in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		if(!(m_target is IBaseTargetWithLocation))
		{
			Debug.LogWarning("InstructionBoardCellHeightAnimation: Target doesn't handle cells in sequence named '" + sequence.data.name + "'.");
			yield break;
		}
		IScriptContext context;
		Vector2? cellLocation = GetCellLocation(sequence, out context);
		if(!cellLocation.HasValue)
		{
			Debug.LogWarning("InstructionBoardCellHeightAnimation: Context doesn't have a target cell in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		Board board = OmgMain.Playground.Board;

		Vector2 boardCellLocation = board.TranslateCellLocation(cellLocation.Value);

		// A missing cell ends the instruction without a warning or a wait.
		BoardCell cell = board.GetBoardCell(boardCellLocation);
		if(null != cell)
		{
			BoardCell.HeightAnimationType heightAnimationType;
			float height = GetHeight(animation, cell, out heightAnimationType);
			float duration = animation.duration;
			AnimationCurve curve = animation.curve;
			// A definition without a sound asset passes a null id rather than dereferencing null.
			string fmodAssetId = (null == animation.fmodAsset ? null : animation.fmodAsset.id);
			// Delay is fixed at 0, so WaitEnd waits just the definition's duration; for example,
			// 0.4 gives 0.4 seconds.
			if(cell.AnimateHeight(height, duration, 0, curve, fmodAssetId, heightAnimationType))
			{
				switch(m_wait)
				{
					case WaitMode.WaitEnd:
						yield return new WaitForSeconds(duration);
						break;
					case WaitMode.WaitTime:
						float waitTime = m_waitTime.GetValue(sequence);
						yield return new WaitForSeconds(waitTime);
						break;
				}
			}
		}
	}


	/// <summary>
	/// Expects m_target to be an IBaseTargetWithLocation, which Execute checks first. A target
	/// without its own context falls back to the sequence's first IScriptContextWithTargetCell.
	/// </summary>
	protected Vector2? GetCellLocation(ScriptSequenceInstance sequence, out IScriptContext context)
	{
		if(m_target is IBaseTargetWithContext)
		{
			context = (m_target as IBaseTargetWithContext).GetContext(sequence);
			if(null == context)
			{
				Debug.LogWarning("InstructionBoardCellHeightAnimation: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}
		}
		else
		{
			context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
		}

		return (m_target as IBaseTargetWithLocation).GetCellLocation(context);
	}


	/// <summary>
	/// Maps HeightMode to a height and an animation type: Predefined reads the definition with
	/// Default, and the cell modes read targetHeight or baseHeight with ToTargetValue or
	/// ToBaseValue. Unknown values throw ArgumentException.
	/// </summary>
	protected float GetHeight(BoardCellEffectDictionary.HeightAnimationDefinition animation, BoardCell cell, out BoardCell.HeightAnimationType type)
	{
		switch(m_heightMode)
		{
			case HeightValue.Predefined:
				type = BoardCell.HeightAnimationType.Default;
				return animation.height;
			case HeightValue.CellTargetValue:
				type = BoardCell.HeightAnimationType.ToTargetValue;
				return cell.targetHeight;
			case HeightValue.CellBaseValue:
				type = BoardCell.HeightAnimationType.ToBaseValue;
				return cell.baseHeight;
			default:
				throw new ArgumentException("InstructionBoardCellHeightAnimation: Invalid HeightValue: " + m_heightMode, "m_heightMode");
		}
	}
}
