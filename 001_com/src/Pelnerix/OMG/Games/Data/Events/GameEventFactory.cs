/*
 * Turns GameEventData messages into typed game event objects. FromProto switches on the message's
 * EventType and hands the whole message to the matching event class's constructor, which reads its
 * own fields. ToGameEvent is the same call written as an extension method. The event classes call
 * FromProto again for each nested triggered event, so decoding is recursive and a tree of events
 * is built from one message. An unhandled type throws InvalidEnumArgumentException, which is why
 * System.ComponentModel is imported.
 */
using System.ComponentModel;
using static Pelnerix.OMG.Games.Events;

namespace Pelnerix.OMG.Games.Data.Events
{
  public static class GameEventFactory
  {
    /// <summary>
    /// Lets callers write message.ToGameEvent(). It adds nothing beyond FromProto.
    /// </summary>
    public static GameEvent ToGameEvent(this GameEventData proto)
    {
      return FromProto(proto);
    }

    /// <summary>
    /// Exceptions come from two places. The default branch throws InvalidEnumArgumentException for
    /// an unhandled type, and the chosen constructor throws ArgumentException when a required field
    /// is missing. Neither is caught here, so one bad nested event fails the whole outer decode.
    /// </summary>
    public static GameEvent FromProto(GameEventData proto)
    {
      // Worked example: a FIGHT_STARTED message with Int1 = 3, Int2 = 7, Bool1 = false, holding
      // one nested FIGHT_OBJECT_REMOVED message with Int1 = 7, Bool1 = true. It becomes a
      // FightStartedEvent for attacker 3 and defender 7. Its TriggeredEvents holds one
      // FightObjectRemovedEvent for object 7 with Killed true.
      switch (proto.EventType)
      {
      // For the event classes shown with this factory, each class's EventType property returns the
      // same value as its case, so a decoded event reports the type it came from. A new event type
      // needs both a case here and that matching property.
      case GameEventData.Types.EventType.NOW:
        return new NowEvent(proto);

      case GameEventData.Types.EventType.EFFECT_STOPPED:
        return new EffectStoppedEvent(proto);

      case GameEventData.Types.EventType.TURN_STARTED:
        return new TurnStartedEvent(proto);

      case GameEventData.Types.EventType.TURN_ENDED:
        return new TurnEndedEvent(proto);

      // Both movement phase events read a fighter id, but from different slots: the started event
      // uses Int2 and the ended event uses Int1.
      case GameEventData.Types.EventType.MOVEMENT_PHASE_STARTED:
        return new MovementPhaseStartedEvent(proto);

      case GameEventData.Types.EventType.MOVEMENT_PHASE_ENDED:
        return new MovementPhaseEndedEvent(proto);

      // FIGHT_STARTED needs Int1, Int2 and Bool1 set, or its constructor throws before any nested
      // event is decoded.
      case GameEventData.Types.EventType.FIGHT_STARTED:
        return new FightStartedEvent(proto);

      case GameEventData.Types.EventType.FIGHT_ENDED:
        return new FightEndedEvent(proto);

      case GameEventData.Types.EventType.CARD_MOVED:
        return new CardMovedEvent(proto);

      case GameEventData.Types.EventType.CARD_TO_BE_PLAYED:
        return new CardToBePlayedEvent(proto);

      case GameEventData.Types.EventType.CARD_PLAYED:
        return new CardPlayedEvent(proto);

      case GameEventData.Types.EventType.CARD_EFFECT_FAILED:
        return new CardEffectFailedEvent(proto);

      case GameEventData.Types.EventType.ACTION_POINTS_LOST:
        return new ActionPointsLostEvent(proto);

      case GameEventData.Types.EventType.ACTION_POINTS_GAINED:
        return new ActionPointsGainedEvent(proto);

      case GameEventData.Types.EventType.ACTION_POINTS_GAINED_FOR_TURN:
        return new ActionPointsGainedForTurnEvent(proto);

      case GameEventData.Types.EventType.ACTION_POINTS_USED:
        return new ActionPointsUsedEvent(proto);

      case GameEventData.Types.EventType.PROPERTY_APPLIED:
        return new PropertyAppliedEvent(proto);

      case GameEventData.Types.EventType.PROPERTY_UNAPPLIED:
        return new PropertyUnappliedEvent(proto);

      case GameEventData.Types.EventType.NEW_SUMMON:
        return new NewSummonEvent(proto);

      case GameEventData.Types.EventType.FIGHT_OBJECT_MOVED:
        return new FightObjectMovedEvent(proto);

      case GameEventData.Types.EventType.SUMMONING_CHANGED_TEAM:
        return new SummoningChangedTeamEvent(proto);

      case GameEventData.Types.EventType.DAMAGE:
        return new DamageEvent(proto);

      // LIFE_HEALED and MOVEMENT_POINT_BOOST both require Int1 and ValueModification1, and fail
      // with ArgumentException if either is absent.
      case GameEventData.Types.EventType.LIFE_HEALED:
        return new LifeHealedEvent(proto);
      
      case GameEventData.Types.EventType.ARMOR_GAINED:
        return new ArmorGainedEvent(proto);
      
      case GameEventData.Types.EventType.MOVEMENT_POINT_BOOST:
        return new MovementPointBoostEvent(proto);

      case GameEventData.Types.EventType.DAMAGE_GAINED:
        return new DamageGainedEvent(proto);

      case GameEventData.Types.EventType.PLAYER_DAMAGES_BOOST:
        return new PlayerDamagesBoostEvent(proto);

      case GameEventData.Types.EventType.DAMAGE_REFLECTION_REGISTRATION:
        return new DamageReflectionRegistrationEvent(proto);

      case GameEventData.Types.EventType.FIGHT_OBJECT_REMOVED:
        return new FightObjectRemovedEvent(proto);

      case GameEventData.Types.EventType.DOFUS_REVEALED:
        return new DofusRevealedEvent(proto);

      case GameEventData.Types.EventType.SET_HIT_LIMIT:
        return new SetHitLimitEvent(proto);

      case GameEventData.Types.EventType.LAST_DOFUS_DESTROYED:
        return new LastDofusDestroyedEvent(proto);

      case GameEventData.Types.EventType.SHOOTER_RANGE:
        return new ShooterRangeEvent(proto);

      case GameEventData.Types.EventType.RESISTANCE:
        return new ResistanceEvent(proto);

      case GameEventData.Types.EventType.PLAYER_CARD_COST_MODIFIED:
        return new PlayerCardCostModifiedEvent(proto);

      case GameEventData.Types.EventType.DICE_THROW:
        return new DiceThrowEvent(proto);

      case GameEventData.Types.EventType.TURN_STARTED_READY:
        return new TurnStartedReadyEvent(proto);

      // Enum names such as NEW_A_O_E and TAG_PLAYED_BY_A_I split letters with underscores that the
      // class names join, so a search for the class should drop those underscores.
      case GameEventData.Types.EventType.NEW_A_O_E:
        return new NewAOEEvent(proto);

      case GameEventData.Types.EventType.A_O_E_ACTIVATED:
        return new AOEActivatedEvent(proto);

      case GameEventData.Types.EventType.SPAWN_AREA_EXPANDED:
        return new SpawnAreaExpandedEvent(proto);

      case GameEventData.Types.EventType.FIGHT_OBJECT_TRANSFORMED:
        return new FightObjectTransformedEvent(proto);

      case GameEventData.Types.EventType.NO_MORE_CARD_TO_DRAW:
        return new NoMoreCardToDrawEvent(proto);

      case GameEventData.Types.EventType.HAND_FULL:
        return new HandFullEvent(proto);

      case GameEventData.Types.EventType.DAMAGE_REFLECTED:
        return new DamageReflectedEvent(proto);

      case GameEventData.Types.EventType.FIGHT_OBJECT_SILENCED:
        return new FightObjectSilencedEvent(proto);

      case GameEventData.Types.EventType.NEW_TRIGGERABLE_CAPACITY:
        return new NewTriggerableCapacityEvent(proto);

      case GameEventData.Types.EventType.TRIGGERABLE_CAPACITY_ENDED:
        return new TriggerableCapacityEndedEvent(proto);

      case GameEventData.Types.EventType.XELOR_CLOCK_UPDATED:
        return new XelorClockUpdatedEvent(proto);

      // ADMIN_COMMAND_EVENT maps to AdminCommandEventEvent, which is the enum name plus the usual
      // Event suffix.
      case GameEventData.Types.EventType.ADMIN_COMMAND_EVENT:
        return new AdminCommandEventEvent(proto);

      case GameEventData.Types.EventType.ATTACK_GAINED:
        return new AttackGainedEvent(proto);

      case GameEventData.Types.EventType.DAMAGE_DODGED:
        return new DamageDodgedEvent(proto);

      case GameEventData.Types.EventType.FIGHT_ATTACK:
        return new FightAttackEvent(proto);

      case GameEventData.Types.EventType.EVOLUTIVE_CARD_XP_GAINED:
        return new EvolutiveCardXpGainedEvent(proto);

      case GameEventData.Types.EventType.A_P_RESERVE_MODIFIED:
        return new APReserveModifiedEvent(proto);

      case GameEventData.Types.EventType.A_P_RESERVE_USED:
        return new APReserveUsedEvent(proto);

      case GameEventData.Types.EventType.SUMMON_FAMILIES_MODIFIED:
        return new SummonFamiliesModifiedEvent(proto);

      case GameEventData.Types.EventType.PERSISTENT_FX:
        return new PersistentFxEvent(proto);

      case GameEventData.Types.EventType.ADD_SUMMONING_SICKNESS:
        return new AddSummoningSicknessEvent(proto);

      case GameEventData.Types.EventType.RUN_DIALOG:
        return new RunDialogEvent(proto);

      case GameEventData.Types.EventType.RUN_EMOTE:
        return new RunEmoteEvent(proto);

      case GameEventData.Types.EventType.TAG_PLAYED_BY_A_I:
        return new TagPlayedByAIEvent(proto);

      case GameEventData.Types.EventType.TAG_PLAYED_BY_HUMAN:
        return new TagPlayedByHumanEvent(proto);

      case GameEventData.Types.EventType.PHORZERKER_TRANSFORMATION:
        return new PhorzerkerTransformationEvent(proto);

      case GameEventData.Types.EventType.DYNAMIC_CARD_VALUES:
        return new DynamicCardValuesEvent(proto);

      case GameEventData.Types.EventType.HIT_BOOSTED:
        return new HitBoostedEvent(proto);

      case GameEventData.Types.EventType.CARD_FUSION:
        return new CardFusionEvent(proto);

      case GameEventData.Types.EventType.CARD_COUNTER_CREATED:
        return new CardCounterCreatedEvent(proto);

      case GameEventData.Types.EventType.CARD_COUNTER_CHANGED:
        return new CardCounterChangedEvent(proto);

      case GameEventData.Types.EventType.KAMA_RECEIVED:
        return new KamaReceivedEvent(proto);

      // Reached by any value without a case, including a value added to the enum but not to this
      // switch. The exception carries no message or argument name.
      default:
        throw new InvalidEnumArgumentException();
      }
    }
  }
}
