/*
 * Maps each concrete game event type to the singleton executor that handles it and hands that
 * executor back on request. GameEventLogicExecutor calls GetExecutor for every event it runs
 * immediately, then calls ExecuteImmediate or StopImmediate on the result. The table is filled
 * once in the static constructor and only read afterwards. A new event type needs an executor with
 * an Instance property registered here.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Game.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
	public static class GameEventLogic
	{
		/// <summary>
		/// Keyed by the exact runtime type, so registering a base event type does not cover its
		/// subclasses; each executor instance is shared by every event of its type.
		/// </summary>
		private static readonly IDictionary<Type, IEventExecutor> m_executors = new Dictionary<Type, IEventExecutor>();

		/// <summary>
		/// Runs once before the first use of GameEventLogic; reading each Instance property also
		/// triggers that executor class's own static initialisation. Dictionary.Add throws on a
		/// repeated key, so registering the same event type twice makes this constructor fail and
		/// every later use of the class throw a TypeInitializationException.
		/// </summary>
		static GameEventLogic()
		{
			m_executors.Add( typeof( NowEvent ), NowExecutor.Instance );
			// GameEventLogicExecutor sends EffectStoppedEvent down its StopImmediate path, and
			// this executor is the one asked to stop it; its triggered events are then stopped in
			// turn rather than executed.
			m_executors.Add( typeof( EffectStoppedEvent ), EffectStoppedExecutor.Instance );

			m_executors.Add( typeof( TurnStartedEvent ), TurnStartedExecutor.Instance );
			m_executors.Add( typeof( TurnEndedEvent ), TurnEndedExecutor.Instance );

			m_executors.Add( typeof( MovementPhaseStartedEvent ), MovementPhaseStartedExecutor.Instance );
			// Its executor sends the player's ready message to the server when the phase ends.
			m_executors.Add( typeof( MovementPhaseEndedEvent ), MovementPhaseEndedExecutor.Instance );

			m_executors.Add( typeof( FightStartedEvent ), FightStartedExecutor.Instance );
			m_executors.Add( typeof( FightEndedEvent ), FightEndedExecutor.Instance );
			m_executors.Add( typeof( CardMovedEvent ), CardMovedExecutor.Instance );
			m_executors.Add( typeof( CardToBePlayedEvent ), CardToBePlayedExecutor.Instance );
			m_executors.Add( typeof( CardPlayedEvent ), CardPlayedExecutor.Instance );
			m_executors.Add( typeof( CardEffectFailedEvent ), CardEffectFailedExecutor.Instance );

			m_executors.Add( typeof( ActionPointsLostEvent ), ActionPointsLostExecutor.Instance );
			m_executors.Add( typeof( ActionPointsGainedEvent ), ActionPointsGainedExecutor.Instance );
			m_executors.Add( typeof( ActionPointsGainedForTurnEvent ), ActionPointsGainedForTurnExecutor.Instance );
			m_executors.Add( typeof( ActionPointsUsedEvent ), ActionPointsUsedExecutor.Instance );

			m_executors.Add( typeof( PropertyAppliedEvent ), PropertyAppliedExecutor.Instance );
			m_executors.Add( typeof( PropertyUnappliedEvent ), PropertyUnappliedExecutor.Instance );

			m_executors.Add( typeof( NewSummonEvent ), NewSummonExecutor.Instance );
			m_executors.Add( typeof( FightObjectMovedEvent ), FightObjectMovedExecutor.Instance );
			m_executors.Add( typeof( SummoningChangedTeamEvent ), SummoningChangedTeamExecutor.Instance );
			
			m_executors.Add( typeof( DamageEvent ), DamageExecutor.Instance );
			// LifeHealedExecutor also writes synchronized board life in its immediate step, so
			// heals apply even when events run through ExecuteImmediate without animation.
			m_executors.Add( typeof( LifeHealedEvent ), LifeHealedExecutor.Instance );
			m_executors.Add( typeof( ArmorGainedEvent ), ArmorGainedExecutor.Instance );
			m_executors.Add( typeof( MovementPointBoostEvent ), MovementPointBoostExecutor.Instance );
			m_executors.Add( typeof( DamageGainedEvent ), DamageGainedExecutor.Instance );
			m_executors.Add( typeof( PlayerDamagesBoostEvent ), PlayerDamagesBoostExecutor.Instance );
			m_executors.Add( typeof( DamageReflectionRegistrationEvent ), DamageReflectionRegistrationExecutor.Instance );
			m_executors.Add( typeof( FightObjectRemovedEvent ), FightObjectRemovedExecutor.Instance );
			m_executors.Add( typeof( DofusRevealedEvent ), DofusRevealedExecutor.Instance );
			m_executors.Add( typeof( SetHitLimitEvent ), SetHitLimitExecutor.Instance );
			m_executors.Add( typeof( LastDofusDestroyedEvent ), LastDofusDestroyedExecutor.Instance );
			m_executors.Add( typeof( ShooterRangeEvent ), ShooterRangeExecutor.Instance );
			m_executors.Add( typeof( ResistanceEvent ), ResistanceExecutor.Instance );
			m_executors.Add( typeof( PlayerCardCostModifiedEvent ), PlayerCardCostModifiedExecutor.Instance );
			m_executors.Add( typeof( DiceThrowEvent ), DiceThrowExecutor.Instance );

			m_executors.Add( typeof( TurnStartedReadyEvent ), TurnStartedReadyExecutor.Instance );
			
			m_executors.Add( typeof( NewAOEEvent ), NewAOEExecutor.Instance );
			m_executors.Add( typeof( AOEActivatedEvent ), AOEActivatedExecutor.Instance );
			m_executors.Add( typeof( SpawnAreaExpandedEvent ), SpawnAreaExpandedExecutor.Instance );
			
			m_executors.Add( typeof( FightObjectTransformedEvent ), FightObjectTransformedExecutor.Instance );
			m_executors.Add( typeof( NoMoreCardToDrawEvent ), NoMoreCardToDrawExecutor.Instance );
			// HandFullExecutor shows its popup only for the local side; other sides pass through
			// silently.
			m_executors.Add( typeof( HandFullEvent), HandFullExecutor.Instance );
			m_executors.Add( typeof( DamageReflectedEvent ), DamageReflectedExecutor.Instance );
			m_executors.Add( typeof( FightObjectSilencedEvent ), FightObjectSilencedExecutor.Instance );
			m_executors.Add( typeof( NewTriggerableCapacityEvent ), NewTriggerableCapacityExecutor.Instance );
			m_executors.Add( typeof( TriggerableCapacityEndedEvent ), TriggerableCapacityEndedExecutor.Instance );


			m_executors.Add( typeof( XelorClockUpdatedEvent ), XelorClockUpdatedExecutor.Instance );

			m_executors.Add( typeof( AdminCommandEventEvent ), AdminCommandEventExecutor.Instance );
			
			m_executors.Add( typeof( AttackGainedEvent ), AttackGainedExecutor.Instance );
			m_executors.Add( typeof( DamageDodgedEvent ), DamageDodgedExecutor.Instance );

			m_executors.Add( typeof( FightAttackEvent ), FightAttackExecutor.Instance );

			m_executors.Add( typeof( EvolutiveCardXpGainedEvent), EvolutiveCardXpGainedExecutor.Instance );

			m_executors.Add( typeof (APReserveModifiedEvent ), APReserveModifiedExecutor.Instance );
			m_executors.Add( typeof (APReserveUsedEvent ), APReserveUsedExecutor.Instance );

			m_executors.Add( typeof (SummonFamiliesModifiedEvent ), SummonFamiliesModifiedExecutor.Instance );
			
			m_executors.Add( typeof( PersistentFxEvent), PersistentFxExecutor.Instance );
			
			m_executors.Add( typeof (AddSummoningSicknessEvent), AddSummoningSicknessExecutor.Instance );

			m_executors.Add( typeof (RunDialogEvent), RunDialogExecutor.Instance);
			m_executors.Add( typeof (RunEmoteEvent), RunEmoteExecutor.Instance);

			m_executors.Add( typeof (TagPlayedByAIEvent), TagPlayedByAIExecutor.Instance);
			m_executors.Add( typeof (TagPlayedByHumanEvent), TagPlayedByHumanExecutor.Instance);

			m_executors.Add( typeof (PhorzerkerTransformationEvent), PhorzerkerTransformationExecutor.Instance);
			m_executors.Add( typeof (DynamicCardValuesEvent), DynamicCardValuesExecutor.Instance);
			
			// HitBoostedExecutor builds contexts only for summons, so boosts on other fight
			// objects play no vulnerability script.
			m_executors.Add( typeof (HitBoostedEvent), HitBoostedExecutor.Instance);

			m_executors.Add( typeof (CardFusionEvent), CardFusionExecutor.Instance);
			
			m_executors.Add( typeof (CardCounterCreatedEvent), CardCounterCreatedExecutor.Instance);
			m_executors.Add( typeof (CardCounterChangedEvent), CardCounterChangedExecutor.Instance);
			
			// Registration order does not matter, since every lookup goes by key.
			m_executors.Add( typeof (KamaReceivedEvent), KamaReceivedExecutor.Instance);
		}
		
		public static IEventExecutor GetExecutor( GameEvent evt )
		{
			IEventExecutor executor;
			// TryGetValue avoids an exception on an unknown key; e.g. an event of an unregistered
			// subclass of DamageEvent misses here even though DamageEvent is registered.
			if( m_executors.TryGetValue( evt.GetType(), out executor ) )
			{
				return executor;
			}

			// Unhandled types are logged with their type name and get null back.
			UnityEngine.Debug.LogError( "[GameEventLogic] " + evt.GetType() + " is not handled." );
			return null;
		}
	}
}
