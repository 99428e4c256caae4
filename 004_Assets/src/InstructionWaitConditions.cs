/*
 * Holds the sequence until CheckConditions passes, rechecking once per frame; if already true, it
 * finishes immediately.
 */
using System.Collections;
using UnityEngine;

[EditionName("Wait Conditions")]
public class InstructionWaitConditions : ConditionalInstruction
{
    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        while (!CheckConditions(sequence))
        {
            yield return null;
        }
    }
}
