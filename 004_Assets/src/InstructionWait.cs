/*
 * Pauses a sequence for a delay read from a DynamicFloat, evaluated against the running sequence
 * when Execute runs.
 */
using System.Collections;
using UnityEngine;

[EditionName("Wait")]
public class InstructionWait : BaseInstruction
{
    protected DynamicFloat m_delay = new DynamicFloatValue();

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        yield return new WaitForSeconds(m_delay.GetValue((ScriptSequence)sequence));
    }

    public DynamicFloat Delay { get { return m_delay; } set { m_delay = value; } }
}
