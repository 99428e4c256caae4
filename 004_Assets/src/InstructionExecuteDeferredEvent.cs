/*
 * Runs the pre-execution instructions in order within the sequence, then registers a callback for
 * one game event type. Each time that event fires, the callback launches the post-execution
 * instructions on the execution tree. In auto-cancel mode, the callback cancels itself after
 * launching them.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.Events;
using Assets.Code.Game.Events;

[EditionName("Execute On Event Callback")]
public class InstructionExecuteDeferredEvent : BaseInstruction
{
    protected GameEventData.Types.EventType m_eventType;
    protected ExecutionCallback.Mode m_callbackMode;

    protected List<BaseInstruction> m_preExecutionInstructions = new List<BaseInstruction>();
    protected List<BaseInstruction> m_postExecutionInstructions = new List<BaseInstruction>();

    public GameEventData.Types.EventType EventType
    {
        get { return m_eventType; }
        set { m_eventType = value; }
    }

    public ExecutionCallback.Mode CallbackMode
    {
        get { return m_callbackMode; }
        set { m_callbackMode = value; }
    }

    public List<BaseInstruction> PreExecutionInstruction
    {
        get { return m_preExecutionInstructions; }
        set { m_preExecutionInstructions = value; }
    }

    public List<BaseInstruction> PostExecutionInstructions
    {
        get { return m_postExecutionInstructions; }
        set { m_postExecutionInstructions = value; }
    }


    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        var context = sequence;

        // The tree is captured before any waiting, so the callback launches on the tree that was
        // current when this instruction started.
        ExecutionTree executionTree = context.CurrentExecutionContext.ExecutionTree;

        foreach (var instruction in m_preExecutionInstructions)
        {
            // Each nested enumerator is yielded so the instructions run one after another. Execute
            // ends once the callback is registered, not when the event fires.
            yield return instruction.Execute(sequence);
        }

        // This is declared first so the lambda can reach the callback that RegisterEventCallback
        // returns.
        ExecutionCallback executionCallback = null;
        executionCallback = ExecutionCallback.RegisterEventCallback(m_eventType, (e) =>
            {
                executionTree.Launch(ExecuteInstructions(sequence, e, m_postExecutionInstructions), true);
                if (m_callbackMode == ExecutionCallback.Mode.AutoCancel)
                {
                    executionCallback.Cancel();
                }
            },
            m_callbackMode == ExecutionCallback.Mode.AutoCancel);
    }

    /// <summary>
    /// The event argument is accepted but not read here.
    /// </summary>
    protected IEnumerator ExecuteInstructions(ScriptSequenceInstance sequence, GameEvent e, List<BaseInstruction> instructions)
    {
        foreach (var instruction in instructions)
        {
            yield return instruction.Execute(sequence);
        }
    }
}
