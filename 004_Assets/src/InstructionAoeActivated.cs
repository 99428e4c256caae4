/*
 * Plays the visual side of an AOE being activated. It finds the first context triggered by an
 * AOEActivatedEvent, marks the AoeController as activated and may swap in the real definition of
 * an opponent's trap. It then plays the attack animation and spawns an activation particle,
 * choosing both by whether an ally or an opponent triggered it. ExecuteReconnection only restores
 * the activated flag, without animation or particle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Graphics;
using com.pelnerix.omg.data;

[EditionName("AOE Activation")]
public class InstructionAoeActivated : BaseInstruction
{
	/// <summary>
	/// Evaluated against the sequence when the instruction runs, to name the attack animation.
	/// </summary>
	protected DynamicString m_attackAnimationName = new DynamicStringValue();

	public DynamicString AttackAnimationName
	{
		get
		{
			return m_attackAnimationName;
		}
		set
		{
			m_attackAnimationName = value;
		}
	}

	#region Default behaviour compatibility properties / fields

	/// <summary>
	/// Fallbacks used when the definition has no particle for the activating side but
	/// UseDefaultParticle is set. The prefab strings are names resolved through
	/// sequence.data.GetPrefab.
	/// </summary>
	protected Vector3 m_defaultActivatedByAllyOffset = new Vector3();
	[EditionClass("ConstantGameObjectSelectorGUI")]
	protected string m_defaultActivatedByAllyPrefab = null;
	protected Vector3 m_defaultActivatedByOpponentOffset = new Vector3();
	[EditionClass("ConstantGameObjectSelectorGUI")]
	protected string m_defaultActivatedByOpponentPrefab = null;

	public Vector3 DefaultActivatedByAllyOffset
	{
		get
		{
			return m_defaultActivatedByAllyOffset;
		}
		set
		{
			m_defaultActivatedByAllyOffset = value;
		}
	}

	public string DefaultActivatedByAllyPrefab
	{
		get
		{
			return m_defaultActivatedByAllyPrefab;
		}
		set
		{
			m_defaultActivatedByAllyPrefab = value;
		}
	}

	public Vector3 DefaultActivatedByOpponentOffset
	{
		get
		{
			return m_defaultActivatedByOpponentOffset;
		}
		set
		{
			m_defaultActivatedByOpponentOffset = value;
		}
	}

	public string DefaultActivatedByOpponentPrefab
	{
		get
		{
			return m_defaultActivatedByOpponentPrefab;
		}
		set
		{
			m_defaultActivatedByOpponentPrefab = value;
		}
	}
	#endregion

	public override System.Collections.IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		var context = sequence.GetFirstContextWithEvent<AOEActivatedEvent>();
		if (context == null)
		{
			UnityEngine.Debug.LogWarning("InstructionAoeActivated: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		// The cast requires the found context to implement IScriptContextWithIsoObject. A target
		// that is not an AoeController is left untouched below.
		var target = ((IScriptContextWithIsoObject) context).isoObject;
		if(null == target)
			yield break;

		var aoe = target as AoeController;
		if (null != aoe)
		{
			aoe.IsActivated = true;

			var evt = (AOEActivatedEvent) context.trigger;
			// For an opponent's trap whose card differs from the card named in the event, the
			// definition is replaced with the event card's AOE definition. The model definition is
			// loaded first when that definition is not yet loaded.
			if(!aoe.IsMine && aoe.Is(AoeType.Trap) && aoe.CardInstance.TradingCard.Id != (TradingCardId) evt.TradingCardId)
			{
				var tradingCardAsset = GameSingleton.Instance.GetTradingCard((TradingCardId) evt.TradingCardId);
				var cardDataAsset = tradingCardAsset.CardDataAsset;

				AoeDefinition realDefinition = cardDataAsset.AoeDefinition;
				if (null == realDefinition)
				{
					yield return cardDataAsset.LoadModelDefinition();
					realDefinition = cardDataAsset.AoeDefinition;
				}

				aoe.Definition = realDefinition;
			}

			var definition = aoe.Definition;
			if(null == definition)
			{
				UnityEngine.Debug.LogError("InstructionAoeActivated: could not find a definition in sequence named '" + sequence.data.name + "'.");
				yield break;
			}

			var activatedByAlly = evt.ActivatedByAlly;
			// The attack animation plays for every opponent activation, and for ally activations
			// only when AttackWhenActivatedByAlly is set. For example, an ally activation with the
			// flag off goes straight to the particle.
			if (!activatedByAlly || definition.AttackWhenActivatedByAlly)
			{
				var animationName = m_attackAnimationName.GetValue(sequence);
				yield return AnimatedObjectUtility.PlayAnimAndWaitForCompletion(aoe, animationName);
			}

			Vector3 offset;
			GameObject prefab;

			// A definition particle is placed at the AOE cell with a zero offset. The default
			// prefab and its side-specific offset are used only when no such particle exists and
			// UseDefaultParticle is set, and nothing spawns if the name resolves to null.
			var aoeActivationParticle = activatedByAlly ? definition.ActivatedByAllyParticle : definition.ActivatedByOpponentParticle;
			if (null != aoeActivationParticle)
			{
				InstructionPrefabInBoard.Instantiate(aoeActivationParticle, aoe.Coords, Vector3.zero);
			}
			else if(definition.UseDefaultParticle)
			{
				prefab = sequence.data.GetPrefab(activatedByAlly ? m_defaultActivatedByAllyPrefab : m_defaultActivatedByOpponentPrefab);
				if(null != prefab)
				{
					offset = activatedByAlly ? m_defaultActivatedByAllyOffset : m_defaultActivatedByOpponentOffset;
					InstructionPrefabInBoard.Instantiate(prefab, aoe.Coords, offset);
				}
			}
		}
	}

	public override System.Collections.IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
	{
		var context = sequence.GetFirstContextWithEvent<AOEActivatedEvent>();
		if (context == null)
		{
			UnityEngine.Debug.LogWarning("InstructionAoeActivated: Could not find a ScriptContextIsoObject context in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		var target = ((IScriptContextWithIsoObject) context).isoObject;
		if(null == target)
			yield break;

		var aoe = target as AoeController;
		if (null != aoe)
		{
			aoe.IsActivated = true;
		}
	}
}
