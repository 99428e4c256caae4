/*
 * Instruction that highlights or un-highlights a board cell's content and can also raise or lower
 * the cell with the "FX Up" or "FX Down" height animation. HighlightDirection keeps the direction
 * in bits 0 and 1 and a no-animation flag in bit 2, and Execute tests each part separately. The
 * animation is looked up before the cell is resolved, so a missing animation also stops the
 * no-animation directions.
 */
using System.Collections;
using UnityEngine;

[EditionName("Board Cell Highlight")]
public class InstructionBoardCellHighlight : BaseInstruction
{
	public enum WaitMode
	{
		DontWait = 0,	// Don't wait, continue executing the rest of the instructions
		WaitEnd,		// Wait for the animation to end before continuing
		WaitTime,		// Wait for a fixed amount of time before continuing
	}

	/// <summary>
	/// Values are Up=1, Down=2, UpNoAnimation=5 and DownNoAnimation=6; bit 2 marks no animation.
	/// </summary>
	public enum HighlightDirection
	{
		Up = 1 << 0,
		Down = 1 << 1,
		UpNoAnimation = 1 << 2 | Up,
		DownNoAnimation = 1 << 2 | Down,
	}

	/// <summary>
	/// An int copy of the no-animation bit, usable as an attribute argument and cast back to the
	/// enum in Execute.
	/// </summary>
	private const int HighlightDirectionNoAnimation = 1 << 2;

	/// <summary>
	/// The default target type differs from the TargetScriptContext used by the other cell
	/// instructions.
	/// </summary>
	protected BaseTarget m_target = new TargetIsoObject();
	protected HighlightDirection m_direction = HighlightDirection.Up;
	/// <summary>
	/// The wait options matter only when the animation branch runs, which needs bit 2 clear; the
	/// attributes tie visibility to the same bit.
	/// </summary>
	[EditionHide("Direction", EditionHideComparator.BITWISE_AND, HighlightDirectionNoAnimation)]
	protected WaitMode m_wait = default(WaitMode);
	[EditionHide("Direction", EditionHideComparator.BITWISE_AND, HighlightDirectionNoAnimation)]
	[EditionHide("Wait", EditionHideComparator.NOTEQUAL, (int)WaitMode.WaitTime)]
	protected DynamicFloat m_waitTime = new DynamicFloatValue();	// [WaitMode.WaitTime]


	#region Accessors
	public BaseTarget Target
	{
		get { return m_target; }
		set { m_target = value; }
	}

	public HighlightDirection Direction
	{
		get { return m_direction; }
		set { m_direction = value; }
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
	public InstructionBoardCellHighlight() : base() {}


	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// Example: DownNoAnimation is 6, 6 & 1 is 0, so up is false and "FX Down" is chosen;
		// UpNoAnimation is 5, 5 & 1 is 1, so up is true.
		bool up = (0 != (m_direction & HighlightDirection.Up));
		string animationName = (up ? "FX Up" : "FX Down");
		BoardCellEffectDictionary.HeightAnimationDefinition animation = OmgMain.BoardCellEffectDictionary.GetHeightAnimation(animationName);
		if(null == animation)
		{
			Debug.LogWarning("InstructionBoardCellHighlight: Could not find animation with name '" + animationName + "' in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		if(!(m_target is IBaseTargetWithLocation))
		{
			Debug.LogWarning("InstructionBoardCellHighlight: Target doesn't handle cells in sequence named '" + sequence.data.name + "'.");
			yield break;
		}
		IScriptContext context;
		Vector2? cellLocation = GetCellLocation(sequence, out context);
		if(!cellLocation.HasValue)
		{
			Debug.LogWarning("InstructionBoardCellHighlight: Context doesn't have a target cell in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		Board board = OmgMain.Playground.Board;
		Vector2 boardCellLocation = board.TranslateCellLocation(cellLocation.Value);

		BoardCell cell = board.GetBoardCell(boardCellLocation);
		// The highlight is applied to any existing cell, before and regardless of the no-animation
		// bit.
		if(null != cell)
		{
			// Highlight
			board.HighlightCellContent(cell, up);

			// Animate
			if(0 == (m_direction & (HighlightDirection)HighlightDirectionNoAnimation))
			{
				// Up animates to the definition's height with ToTargetValue; down animates to
				// cell.targetHeight with ToBaseValue.
				float height = (up ? animation.height : cell.targetHeight);
				float duration = animation.duration;
				AnimationCurve curve = animation.curve;
				string fmodAssetId = (null == animation.fmodAsset ? null : animation.fmodAsset.id);
				BoardCell.HeightAnimationType type = (up ? BoardCell.HeightAnimationType.ToTargetValue : BoardCell.HeightAnimationType.ToBaseValue);
				// Zero delay, so WaitEnd waits exactly the animation duration; a false return
				// skips any wait.
				if(cell.AnimateHeight(height, duration, 0, curve, fmodAssetId, type))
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
	}


	/// <summary>
	/// Requires the IBaseTargetWithLocation check Execute makes beforehand; otherwise the as-cast
	/// gives null and the call throws.
	/// </summary>
	protected Vector2? GetCellLocation(ScriptSequenceInstance sequence, out IScriptContext context)
	{
		if(m_target is IBaseTargetWithContext)
		{
			context = (m_target as IBaseTargetWithContext).GetContext(sequence);
			if(null == context)
			{
				Debug.LogWarning("InstructionBoardCellHighlight: Could not find target context in sequence named '" + sequence.data.name + "'.");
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
