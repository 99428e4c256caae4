/// <summary>
/// Produces a script context from a running script sequence instance.
/// </summary>
public interface IBaseTargetWithContext
{
    ScriptContext GetContext(ScriptSequenceInstance sequence);
}
