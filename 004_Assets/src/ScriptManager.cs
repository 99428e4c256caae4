using System.Collections;
using UnityEngine;

/// <summary>
/// Runs script sequences (the visual side of game events): each instruction of a sequence in
/// turn, each finishing before the next. While Reconnection is set (a running game being
/// restored), instructions run their reconnection variant, which by default does nothing.
/// </summary>
public class ScriptManager
{
    public static bool Reconnection { get; set; }

    /// <summary>
    /// Coroutine running the script with the given context; a null script does nothing.
    /// </summary>
    public IEnumerator ExecuteScript(ScriptSequence script, ScriptContext context)
    {
        if (null == script)
        {
            yield break;
        }

        script.LoadData();
        SequenceData data = script.Data;
        if (null == data)
        {
            Debug.LogWarning("ScriptManager: Could not load the data of the sequence named '" + script.name + "'.");
            yield break;
        }

        ScriptSequenceInstance sequence = new ScriptSequenceInstance(script, context);
        if (null != context)
        {
            context.sequence = sequence;
        }

        // A copy, so a list replaced while the sequence runs does not change this run.
        BaseInstruction[] instructions = data.Sequence.ToArray();
        for (int i = 0; i < instructions.Length; ++i)
        {
            BaseInstruction instruction = instructions[i];
            if (null == instruction)
            {
                continue;
            }
            yield return Reconnection ? instruction.ExecuteReconnection(sequence) : instruction.Execute(sequence);
        }
    }

    /// <summary>
    /// Starts the script on its own; the returned coroutine can be waited on.
    /// </summary>
    public Coroutine StartScript(ScriptSequence script, ScriptContext context)
    {
        return GameSingleton.Instance.StartCoroutine(ExecuteScript(script, context));
    }
}
