/// <summary>
/// Marker of what a script instruction acts on; a target that also resolves its own context
/// implements IBaseTargetWithContext.
/// </summary>
public interface IBaseTarget
{
}
