/*
 * Gives an instruction an ordered list of conditions. CheckConditions is true only when every
 * condition is valid for the sequence.
 */
using System.Collections.Generic;

public abstract class ConditionalInstruction : BaseInstruction
{
    private List<BaseScriptCondition> m_conditions = new List<BaseScriptCondition>();

    public List<BaseScriptCondition> Conditions
    {
        get
        {
            return m_conditions;
        }
        set
        {
            m_conditions = value;
        }
    }

    protected bool CheckConditions(ScriptSequenceInstance sequence)
    {
        // Stops at the first invalid condition, and an empty list passes. Conditions must not be
        // set to null, because the loop reads Count.
        for (int i = 0, c = m_conditions.Count; i < c; i++)
        {
            if (!m_conditions[i].IsValid(sequence))
                return false;
        }

        return true;
    }
}
