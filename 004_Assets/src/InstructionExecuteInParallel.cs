/*
 * Runs a list of instructions at the same time and finishes only when all of them have finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[EditionName("Execute In Parallel")]
public class InstructionExecuteInParallel : BaseInstruction
{
    #region Members

    protected List<BaseInstruction> m_instructions = new List<BaseInstruction>();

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
        GameSingleton gameSingleton = GameSingleton.Instance;
        // One executor is shared by all child coroutines, so its counter tracks how many of them
        // are still running.
        CoroutineExecutor executor = new CoroutineExecutor();

        IList<BaseInstruction> instructions = m_instructions;
        int instructionCount = instructions.Count;
        for (int i = 0; i < instructionCount; ++i)
        {
            // StartCoroutine runs each child up to its first yield at once, so each counter
            // increment happens before the wait loop below reads running.
            gameSingleton.StartCoroutine(executor.ExecuteInstruction(sequence, instructions[i]));
        }

        // The do-while always waits at least one frame, even for an empty list, where running is
        // already false.
        do
        {
            yield return null;
        }
        while (executor.running);
    }

    #endregion

    #region Classes

    protected class CoroutineExecutor
    {
        protected int m_counter = 0;

        public bool running
        {
            get { return m_counter > 0; }
        }

        public IEnumerator ExecuteInstruction(ScriptSequenceInstance sequence, BaseInstruction instruction)
        {
            ++m_counter;
            yield return instruction.Execute(sequence);
            --m_counter;
        }
    }

    #endregion
}
