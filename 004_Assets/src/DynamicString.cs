/*
 * String parameters for scripts. DynamicStringValue returns the literal it stores, while
 * DynamicStringConstant stores a constant's name and resolves it through the sequence on each
 * GetValue call.
 */
using UnityEngine;

public abstract class DynamicString
{
    public abstract string GetValue(ScriptSequence sequence);
}

public class DynamicStringValue : DynamicString
{
    string m_value;

    public string Value
    {
        get
        {
            return m_value;
        }
        set
        {
            m_value = value;
        }
    }

    public override string GetValue(ScriptSequence sequence)
    {
        return Value;
    }
}

public class DynamicStringConstant : DynamicString
{
    [EditionClass("ConstantStringSelectorGUI")]
    string m_value;

    public string Value
    {
        get
        {
            return m_value;
        }
        set
        {
            m_value = value;
        }
    }

    public override string GetValue(ScriptSequence sequence)
    {
        // m_value is the name passed to the sequence's GetString, not the text that is returned.
        return sequence.GetString(m_value);
    }
}
