/*
 * Tells why a fight object was removed, for scripts triggered by a FightObjectRemovedEvent. A
 * removal that sits under a PhorzerkerTransformationEvent for the same fight object counts as
 * Phorzerker, and any other removal counts as Normal. The check passes when that reason matches
 * Cause.
 */
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Transformation cause")]
public class ConditionTransformationCause : BaseScriptCondition
{
    public enum Reason
    {
        Normal,
        Phorzerker,
    }

    protected Reason m_cause;

    public Reason Cause { get { return m_cause; } set { m_cause = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        FightObjectRemovedEvent evt = sequence.context.trigger as FightObjectRemovedEvent;
        if (evt == null)
        {
            // Any other kind of trigger is logged as an error and fails, whatever Cause is set to.
            UnityEngine.Debug.LogError("ConditionTransformationCause must be use on a FightObjectRemovedEvent");
            return false;
        }
        PhorzerkerTransformationEvent transformationEvt = Assets.Code.Game.Events.GameEventLogicExecutor.Hierarchy.GetParentEvent<PhorzerkerTransformationEvent>(evt);

        // The parent event must concern the same object; a transformation of another object leaves
        // this removal Normal.
        if ((transformationEvt != null) && (transformationEvt.ConcernedFightObject == evt.ConcernedFightObject))
        {
            return Cause == Reason.Phorzerker;
        }
        return Cause == Reason.Normal;
    }
}
