/// <summary>
/// Maps one script context to an array of resulting script contexts.
/// </summary>
public interface IBaseMultipleTargets
{
    ScriptContext[] GetContexts(IScriptContext context);
}
