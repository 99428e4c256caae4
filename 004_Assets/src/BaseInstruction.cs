/*
 * Base for scripted instructions that run as coroutines over a ScriptSequenceInstance. Subclasses
 * implement Execute and may override ExecuteReconnection, which does nothing by default.
 * GetContext finds the context an instruction should act on.
 */
using com.pelnerix.omg.data;
using System.Collections;
using System.Collections.Generic;

public abstract class BaseInstruction
{
    public abstract IEnumerator Execute(ScriptSequenceInstance sequence);

	public virtual IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
	{
		yield break;
	}

    /// <summary>
    /// A target that carries its own context takes priority. If that target returns null, this
    /// warns and returns null instead of falling back to the sequence's first context of type T.
    /// </summary>
    public static IScriptContext GetContext<T>(ScriptSequenceInstance sequence, IBaseTarget target) where T : IScriptContext
    {
        var contextTarget = target as IBaseTargetWithContext;
        if (contextTarget != null)
        {
            var context = contextTarget.GetContext(sequence);
            if (context == null)
            {
                UnityEngine.Debug.LogWarning("Could not find target context in sequence named '" + sequence.data.name + "'.");
                return null;
            }

            return context;
        }

        return sequence.GetFirstContext<T>();
    }
}
