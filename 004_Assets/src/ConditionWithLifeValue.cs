/*
 * Compares the life of the first iso object in the sequence's contexts against Value, using
 * Comparator. It fails when there is no such context or the object is not a WithLife, and any
 * operator that the switch does not cover also returns false.
 */
using Pelnerix.OMG.Games.Data.Events;

[EditionName("IsoObject Has Life")]
public class ConditionWithLifeValue : BaseScriptCondition
{
    public enum Operator
    {
        EqualTo,
        NotEqualTo,
        GreaterThan,
        LessThan
    }

    protected Operator m_comparator;
    protected int m_value;

    public Operator Comparator { get { return m_comparator; } set { m_comparator = value; } }
    public int Value { get { return m_value; } set { m_value = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        IScriptContextWithIsoObject ctxt = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if (ctxt == null)
        {
            return false;
        }

        IsoObject isoObject = ctxt.isoObject;
        if(isoObject is WithLife)
        {
            int life;
            GameEvent trigger = ctxt.trigger;
            // For a damage trigger, the life left after that damage is read from the event rather
            // than from the object's own Life, which is used in every other case.
            if (trigger is DamageEvent)
            {
                life = (trigger as DamageEvent).LifeLoss.ValueAfter;
            }
            else
            {
                life = (isoObject as WithLife).Life;
            }
            // Example: LessThan with Value 1 passes when a hit leaves ValueAfter at 0, since 0 <
            // 1.
            switch (m_comparator)
            {
            case Operator.EqualTo:
                return (life == m_value);
            case Operator.NotEqualTo:
                return (life != m_value);
            case Operator.GreaterThan:
                return (life > m_value);
            case Operator.LessThan:
                return (life < m_value);
            }
        }

        return false;
    }
}
