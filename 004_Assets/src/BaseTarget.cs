/// <summary>
/// Empty abstract base that target classes inherit to implement IBaseTarget.
/// </summary>
public abstract class BaseTarget : IBaseTarget
{
    #region Constructors
    protected BaseTarget()
    {
    }
    #endregion
}
