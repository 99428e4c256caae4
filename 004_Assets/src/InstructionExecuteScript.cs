/*
 * Runs another script sequence, named by m_script and looked up in the current sequence's data,
 * with the current sequence's first ScriptContext, and waits for it to finish.
 */
using System.Collections;
using UnityEngine;

[EditionName("Execute Script")]
public class InstructionExecuteScript : BaseInstruction
{
    #region Members

    [EditionClass("ConstantScriptSequenceSelectorGUI")]
    protected string m_script;

    #endregion

    #region Properties

    public string Script
    {
        get { return m_script; }
        set { m_script = value; }
    }

    #endregion

    #region Methods

    public override IEnumerator Execute(ScriptSequenceInstance sequence)
    {
        if (string.IsNullOrEmpty(m_script))
        {
            Debug.LogWarning("InstructionExecuteScript: No Script set in sequence named '" + sequence.data.name + "'.");
            yield break;
        }

        ScriptSequence script = sequence.data.GetScriptSequence(m_script);
        if (null == script)
        {
            Debug.LogWarning("InstructionExecuteScript: Script set in sequence named '" + sequence.data.name + "' is null.");
            yield break;
        }

        // With no context the instruction stops silently, unlike the two checks above, which log a
        // warning.
        ScriptContext context = sequence.GetFirstContext<ScriptContext>();
        if (context == null)
        {
            yield break;
        }

        // Yielding the result makes this coroutine wait for the called script.
        yield return OmgMain.ScriptManager.ExecuteScript(script, context);
    }

    #endregion
}
