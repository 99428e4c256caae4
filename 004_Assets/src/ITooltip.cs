/// <summary>
/// Tooltip contract made of two parameterless void methods, Create and Release.
/// </summary>
public interface ITooltip {
    void Create();
    void Release();
}
