/*
 * Holds when the sequence has a context tied to a FightStartedEvent. Setting IsTrue to false
 * inverts the test, so it holds only when no such context exists.
 */
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Is Executing Fight")]
public class ConditionIsExecutingFight : BaseScriptCondition
{
    protected bool m_isTrue = true;

    public bool IsTrue { get { return m_isTrue; } set { m_isTrue = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        var ctxt = sequence.GetFirstContextWithEvent<FightStartedEvent>();
        return (null != ctxt) == m_isTrue;
    }
}
