/// <summary>
/// Marks the data assets that describe a set of rewards.
/// </summary>
public interface IRewards
{
}
