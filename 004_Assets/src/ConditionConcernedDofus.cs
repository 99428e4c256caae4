/*
 * Checks whether the first context that carries an iso object holds a DofusView. IsTrue, which
 * defaults to true, sets which answer passes, and a missing context always fails.
 */
using Pelnerix.OMG.Games.Data.Events;

[EditionName("Concerned a Dofus")]
public class ConditionConcernedDofus : BaseScriptCondition
{
    protected bool m_isTrue = true;

    public bool IsTrue { get { return m_isTrue; } set { m_isTrue = value; } }

    public override bool IsValid(ScriptSequenceInstance sequence)
    {
        var ctxt = sequence.GetFirstContext<IScriptContextWithIsoObject>();
        if(ctxt == null)
        {
            return false;
        }

        return (ctxt.isoObject is DofusView) == m_isTrue;
    }
}
