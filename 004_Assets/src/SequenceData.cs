/*
 * Wraps an ordered list of BaseInstruction items that starts empty; the Sequence property gets and
 * replaces that list object directly.
 */
using System.Collections.Generic;

public class SequenceData
{
    private List<BaseInstruction> m_sequence = new List<BaseInstruction>();

    public SequenceData()
    {

    }
    public List<BaseInstruction> Sequence
    {
        get
        {
            return m_sequence;
        }
        set
        {
            m_sequence = value;
        }
    }
}
