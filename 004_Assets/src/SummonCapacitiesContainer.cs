using System.Collections.Generic;
using Pelnerix.OMG.Games;

/// <summary>
/// Triggerable capacities a board object holds, by the unique id the server gives each one
/// (the id NewTriggerableCapacityEvent and TriggerableCapacityEndedEvent both carry).
/// </summary>
public class SummonCapacitiesContainer
{
    protected readonly Dictionary<int, Common.TriggerableCapacityType> m_capacities = new Dictionary<int, Common.TriggerableCapacityType>();

    public void Add(int uniqueId, Common.TriggerableCapacityType type)
    {
        m_capacities[uniqueId] = type;
    }

    public void Remove(int uniqueId)
    {
        m_capacities.Remove(uniqueId);
    }

    public bool TryGetCapacityType(int uniqueId, out Common.TriggerableCapacityType type)
    {
        return m_capacities.TryGetValue(uniqueId, out type);
    }
}
