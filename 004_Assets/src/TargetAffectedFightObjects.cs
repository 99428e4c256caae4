/*
 * Turns the triggering game event of a script context into one context per fight object affected
 * by its follow-up events of a chosen type. Attack events give the attacker and then the defender.
 * Other events with a single concerned fight object give that object. Ids that do not resolve to a
 * fight object are skipped, and a context without a trigger yields an empty array.
 */
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using UnityEngine;

public class TargetAffectedFightObjects : BaseMultipleTargets
{
    #region serialize properties
    /// <summary>
    /// Only triggered events of this type are turned into contexts.
    /// </summary>
    protected GameEventData.Types.EventType m_eventType;
    #endregion
    #region properties
    public GameEventData.Types.EventType EventType
    {
        get { return m_eventType; }
        set { m_eventType = value; }
    }
    #endregion
    public override ScriptContext[] GetContexts(IScriptContext context)
    {
        List<ScriptContextIsoObject> contextList = new List<ScriptContextIsoObject>();

        GameEvent triggerEvent = context.trigger;

        if (null != triggerEvent)
        {
            foreach (GameEvent targetedEvent in triggerEvent.TriggeredEvents)
            {
                if (targetedEvent.EventType == m_eventType)
                {
                    // An event that has an attacker and a defender takes this branch even if it
                    // also names a concerned object.
                    WithAttackerDefender actionAttack = targetedEvent as WithAttackerDefender;
                    if (actionAttack != null)
                    {
                        int attackerId = actionAttack.Attacker;
                        Pelnerix.Core.Option<FightObject> fightObjectOption = OmgMain.GetFightObject<FightObject>(attackerId);
                        // The attacker's context is added before the defender's, so callers get
                        // them in that order.
                        if (fightObjectOption.HasValue)
                        {
                            ScriptContextIsoObject attackContext = new ScriptContextIsoObject(targetedEvent, fightObjectOption.Value);

                            contextList.Add(attackContext);
                        }

                        int defenderId = actionAttack.Defender;
                        Pelnerix.Core.Option<FightObject> cibleOption = OmgMain.GetFightObject<FightObject>(defenderId);
                        if (cibleOption.HasValue)
                        {
                            ScriptContextIsoObject defenseContext = new ScriptContextIsoObject(targetedEvent, cibleOption.Value);

                            contextList.Add(defenseContext);
                        }
                    }
                    else if (targetedEvent is WithConcernedFightObject)
                    {
                        WithConcernedFightObject actionSimple = (WithConcernedFightObject)targetedEvent;

                        int concernedFightObject = actionSimple.ConcernedFightObject;
                        Pelnerix.Core.Option<FightObject> fightObjectOption = OmgMain.GetFightObject<FightObject>(concernedFightObject);
                        if (fightObjectOption.HasValue)
                        {
                            ScriptContextIsoObject actionContext = new ScriptContextIsoObject(targetedEvent, fightObjectOption.Value);

                            contextList.Add(actionContext);
                        }
                    }
                }
            }
        }
        // Returns an empty array, never null, when nothing matched.
        return contextList.ToArray();
    }
}
