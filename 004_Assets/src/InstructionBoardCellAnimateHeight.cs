/*
 * Scripted instruction that animates the height of one board cell. Execute first checks that the
 * target can yield a cell location. GetCellLocation then resolves the location from a context,
 * which comes either from the target or from the sequence's first context that has a target cell.
 * The location is translated to board coordinates and the cell is looked up. GetHeight turns
 * HeightMode into a height and a BoardCell.HeightAnimationType, and both go to
 * BoardCell.AnimateHeight. Only when that call returns true does the instruction hold the
 * sequence, for duration plus delay or for a separately evaluated wait time.
 */
using System;
using System.Collections;
using UnityEngine;

[EditionName("Animate Board Cell Height")]
public class InstructionBoardCellAnimateHeight : BaseInstruction
{
	public enum HeightValue
	{
		Specific = 0,		// float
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
	protected HeightValue m_heightMode = default(HeightValue);
	/// <summary>
	/// The editor attribute ties this field's visibility to HeightMode; the value is read only in
	/// GetHeight's Specific branch.
	/// </summary>
	[EditionHide("HeightMode", EditionHideComparator.NOTEQUAL, (int)HeightValue.Specific)]
	protected DynamicFloat m_height = new DynamicFloatValue();		// [HeightValue.Specific] Value for Height
	protected DynamicFloat m_duration = new DynamicFloatValue();
	protected DynamicFloat m_delay = new DynamicFloatValue();
	/// <summary>
	/// When false, Execute passes a null curve to AnimateHeight instead of m_curve.
	/// </summary>
	protected bool m_useCurve = true;
	[EditionHide("UseCurve", EditionHideComparator.EQUAL, 0)]
	protected AnimationCurve m_curve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
	[EditionClass("ConstantFMODAssetSelectorGUI")]
	protected string m_fmodAssetId;
	protected WaitMode m_wait = default(WaitMode);
	/// <summary>
	/// Evaluated only in the WaitTime case of Execute, after a successful AnimateHeight.
	/// </summary>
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

	public DynamicFloat Height
	{
		get { return m_height; }
		set { m_height = value; }
	}

	public DynamicFloat Duration
	{
		get { return m_duration; }
		set { m_duration = value; }
	}

	public DynamicFloat Delay
	{
		get { return m_delay; }
		set { m_delay = value; }
	}

	public bool UseCurve
	{
		get { return m_useCurve; }
		set { m_useCurve = value; }
	}

	public AnimationCurve Curve
	{
		get { return m_curve; }
		set { m_curve = value; }
	}

	public string FMODAsset
	{
		get { return m_fmodAssetId; }
		set { m_fmodAssetId = value; }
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
	public InstructionBoardCellAnimateHeight() : base() {}


	/// <summary>
	/// Each failure path ends the coroutine with yield break and no wait, so the sequence goes on
	/// at once.
	/// </summary>
	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// Find cell location
		if(!(m_target is IBaseTargetWithLocation))
		{
			Debug.LogWarning("InstructionBoardCellChangeHeight: Target doesn't handle cells in sequence named '" + sequence.data.name + "'.");
			yield break;
		}
		IScriptContext context;
		Vector2? cellLocation = GetCellLocation(sequence, out context);
		if(!cellLocation.HasValue)
		{
			Debug.LogWarning("InstructionBoardCellChangeHeight: Context doesn't have a target cell in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		Board board = OmgMain.Playground.Board;

		// Cell locations from script contexts are translated into board coordinates before the
		// cell lookup.
		Vector2 boardCellLocation = board.TranslateCellLocation(cellLocation.Value);

		BoardCell cell = board.GetBoardCell(boardCellLocation);
		// A missing cell ends the instruction silently: no warning, no animation and no wait.
		if(null != cell)
		{
			BoardCell.HeightAnimationType heightAnimationType;
			float height = GetHeight(sequence, cell, out heightAnimationType);
			// Duration and delay are evaluated once, so the same values drive the animation and
			// the WaitEnd wait.
			float duration = m_duration.GetValue(sequence);
			float delay = m_delay.GetValue(sequence);
			AnimationCurve curve = (m_useCurve ? m_curve : null);
			// If AnimateHeight returns false, nothing waits, whatever m_wait says; DontWait also
			// falls through the switch without yielding.
			if(cell.AnimateHeight(height, duration, delay, curve, m_fmodAssetId, heightAnimationType))
			{
				switch(m_wait)
				{
					case WaitMode.WaitEnd:
						// Covers the delay as well as the animation; for example, duration 0.5 and
						// delay 0.25 wait 0.75 seconds.
						yield return new WaitForSeconds(duration + delay);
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
	/// Precondition: m_target must implement IBaseTargetWithLocation, which Execute checks first;
	/// otherwise the final as-cast yields null and the call throws. Without a context-providing
	/// target, the context may be null and is passed on as is.
	/// </summary>
	protected Vector2? GetCellLocation(ScriptSequenceInstance sequence, out IScriptContext context)
	{
		if(m_target is IBaseTargetWithContext)
		{
			context = (m_target as IBaseTargetWithContext).GetContext(sequence);
			if(null == context)
			{
				Debug.LogWarning("InstructionBoardCellChangeHeight: Could not find target context in sequence named '" + sequence.data.name + "'.");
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
	/// Picks both the height and the matching animation type: Specific gives the evaluated m_height
	/// with Default, CellTargetValue gives cell.targetHeight with ToTargetValue, and CellBaseValue
	/// gives cell.baseHeight with ToBaseValue. Any other enum value, such as a cast integer 3,
	/// throws ArgumentException.
	/// </summary>
	protected float GetHeight(ScriptSequenceInstance sequence, BoardCell cell, out BoardCell.HeightAnimationType type)
	{
		switch(m_heightMode)
		{
			case HeightValue.Specific:
				type = BoardCell.HeightAnimationType.Default;
				return m_height.GetValue(sequence);
			case HeightValue.CellTargetValue:
				type = BoardCell.HeightAnimationType.ToTargetValue;
				return cell.targetHeight;
			case HeightValue.CellBaseValue:
				type = BoardCell.HeightAnimationType.ToBaseValue;
				return cell.baseHeight;
			default:
				throw new ArgumentException("InstructionBoardCellChangeHeight: Invalid HeightValue: " + m_heightMode, "m_heightMode");
		}
	}
}
