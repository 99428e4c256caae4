/*
 * Instruction that branches on the outcome of the event that triggered the sequence.
 * GetEventSuccess turns that event into true, false or no answer. Execute runs the heads list on
 * true, the tails list on false and nothing on no answer.
 */
using System.Collections.Generic;
using Assets.Code.Game;
using Assets.Code.Game.Events;
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Coin Flip")]
public class InstructionCoinFlip : BaseInstruction
{
	protected List<BaseInstruction> m_headsInstructions = new List<BaseInstruction>();
	protected List<BaseInstruction> m_tailsInstructions = new List<BaseInstruction>();


	#region Accessors
	public List<BaseInstruction> HeadsInstructions
	{
		get { return m_headsInstructions; }
		set { m_headsInstructions = value; }
	}

	public List<BaseInstruction> TailsInstructions
	{
		get { return m_tailsInstructions; }
		set { m_tailsInstructions = value; }
	}
	#endregion // Accessors


	// Constructors
	public InstructionCoinFlip() : base() {}


	/// <summary>
	/// Runs the heads instructions when the triggering event succeeded, the tails ones when it
	/// failed, and neither when it gives no answer.
	/// </summary>
	public override System.Collections.IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		// The trigger comes from the sequence's context, so the answer depends on what started
		// this sequence.
		bool? success = GetEventSuccess(sequence.context.trigger);
		if(!success.HasValue)
		{
			yield break;
		}

		// Instructions in the chosen list run in order, each yielded before the next starts.
		foreach(BaseInstruction instruction in (success.Value ? m_headsInstructions : m_tailsInstructions))
		{
			yield return instruction.Execute(sequence);
		}
	}


	/// <summary>
	/// Dice throws count only with ThrowType 2: a Value of 2 gives false and any other value true,
	/// so Value 1 selects heads. Dice throws of other types fall through to null. Any other event
	/// succeeds unless the hierarchy has a CardEffectFailedEvent parent for it.
	/// </summary>
	public static bool? GetEventSuccess(GameEvent evt)
	{
		if(evt is DiceThrowEvent)
		{
			DiceThrowEvent diceThrowEvent = (DiceThrowEvent)evt;
			if(diceThrowEvent.ThrowType == 2)
			{
				return (diceThrowEvent.Value == 2 ? false : true);
			}
		}
		else
		{
			CardEffectFailedEvent cardEffectFailedEvent = GameEventLogicExecutor.Hierarchy.GetParentEvent<CardEffectFailedEvent>(evt);
			return (null == cardEffectFailedEvent);
		}
		return default(bool?);
	}
}
