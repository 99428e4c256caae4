using com.pelnerix.omg.data;


/// <summary>
/// Scriptable object representation of a RewardsData proto
/// </summary>
public abstract class Rewards<T> : SerializableData<T>, IRewards where T : class, new()
{
    /// <summary>
    /// T must have a parameterless constructor; new data starts with default values.
    /// </summary>
    public override T CreateNewData()
    {
        return new T();
    }
}
