/*
 * Float parameters for scripts that are resolved on each call. DynamicFloatValue returns its own
 * stored literal and ignores the sequence, while DynamicFloatConstant stores a constant's name and
 * looks that name up in the sequence.
 */
using UnityEngine;

public abstract class DynamicFloat
{
    public abstract float GetValue(ScriptSequence sequence);
}

public class DynamicFloatValue : DynamicFloat
{
    float m_value;

    public float Value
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

    public DynamicFloatValue()
    {
    }


    public DynamicFloatValue(float init)
    {
        m_value = init;
    }

    public override float GetValue(ScriptSequence sequence)
    {
        return Value;
    }
}

public class DynamicFloatConstant : DynamicFloat
{
    [EditionClass("ConstantFloatSelectorGUI")]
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

    public override float GetValue(ScriptSequence sequence)
    {
        // The lookup runs on every call, so the result is whatever the sequence's GetFloat returns
        // for this name at that moment.
        return sequence.GetFloat(m_value);
    }
}
