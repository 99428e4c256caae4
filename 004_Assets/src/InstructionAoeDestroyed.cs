/*
 * Plays the configured destruction animation on the AOE found in the first context triggered by a
 * FightObjectRemovedEvent, and waits for it to finish.
 */
using Pelnerix.OMG.Games.Data.Events;
using com.pelnerix.omg.data;
using Assets.Code.Core.Graphics;

[EditionName("AOE Destruction")]
public class InstructionAoeDestroyed : BaseInstruction
{
	protected DynamicString m_destructionAnimationName = new DynamicStringValue();

	public DynamicString DestructionAnimationName
	{
		get
		{
			return m_destructionAnimationName;
		}

		set
		{
			m_destructionAnimationName = value;
		}
	}

	public override System.Collections.IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		var context = sequence.GetFirstContextWithEvent<FightObjectRemovedEvent>();
		if (context == null)
		{
			UnityEngine.Debug.LogWarning("InstructionAoeDestroyed: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		var target = ((IScriptContextWithIsoObject) context).isoObject;
		if(null == target)
			yield break;

		var aoe = target as AoeController;
		if (null != aoe)
		{
			// Skipped only when both hold: the AOE was activated and it is a Tambourine. An
			// unactivated Tambourine, or an activated AOE of another type, still animates.
			if (!aoe.IsActivated || !aoe.Is(AoeType.Tambourine))// Some AOEs shouldn't play the destruction animation
			{
				var animationName = m_destructionAnimationName.GetValue(sequence);
				yield return AnimatedObjectUtility.PlayAnimAndWaitForCompletion(aoe, animationName);
			}
		}
	}
}
