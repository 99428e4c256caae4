/// <summary>
/// Subclasses answer IsValid for a running ScriptSequenceInstance, returning whether the condition
/// holds.
/// </summary>
public abstract class BaseScriptCondition
{
    public abstract bool IsValid(ScriptSequenceInstance sequence);
}
