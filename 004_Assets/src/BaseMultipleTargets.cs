/// <summary>
/// Base for targets that turn one script context into an array of script contexts.
/// </summary>
public abstract class BaseMultipleTargets : IBaseMultipleTargets
{
    #region IBaseMultipleTargets members
    public abstract ScriptContext[] GetContexts(IScriptContext context);
    #endregion

    #region Constructor
    protected BaseMultipleTargets()
    {
    }
    #endregion
}
