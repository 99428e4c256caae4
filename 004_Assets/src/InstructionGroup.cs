/*
 * Runs its child instructions one after another, each to completion, when the inherited conditions
 * pass.
 */
using System.Collections;
using System.Collections.Generic;

[EditionName("Instruction Group")]
public class InstructionGroup : ConditionalInstruction
{
    #region Members

    protected List<BaseInstruction> m_instructions = new List<BaseInstruction>(); //!< Instructions to execute withing this group.

    #endregion

    #region Properties

    public List<BaseInstruction> Instructions
    {
        get { return m_instructions; }
        set { m_instructions = value; }
    }

    #endregion

    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        // Conditions are checked once, before the first child; a false result skips the whole
        // group.
        if (!CheckConditions(sequence))
        {
            yield break;
        }

        // The count is read once, so instructions added to the list during execution are not run
        // in this pass.
        IList<BaseInstruction> instructions = m_instructions;
        int instructionCount = instructions.Count;
        for (int i = 0; i < instructionCount; ++i)
        {
            yield return instructions[i].Execute(sequence);
        }
    }

    /// <summary>
    /// Reconnection skips the condition check and forwards ExecuteReconnection to every child in
    /// order.
    /// </summary>
    public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
    {
        IList<BaseInstruction> instructions = m_instructions;
        int instructionCount = instructions.Count;
        for (int i = 0; i < instructionCount; ++i)
        {
            yield return instructions[i].ExecuteReconnection(sequence);
        }
    }

    #endregion
}
