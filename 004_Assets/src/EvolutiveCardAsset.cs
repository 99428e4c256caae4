/*
 * Asset for an evolutive card: its stored uint gives the typed id and the JSON path under
 * evolutiveCards/.
 */
using System.Linq;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

public class EvolutiveCardAsset : SerializableData<EvolutiveCardData>
{
    public const int LevelsCount = 9;

    [NonEditable]
    [SerializeField]
    private uint m_uuid;

    public EvolutiveCardId Id
    {
        get { return (EvolutiveCardId) m_uuid; }
    }

    /// <summary>
    /// New data gets LevelsCount levels. Enumerable.Range(1, 9) numbers them 1 through 9, so the
    /// first level is 1, not 0.
    /// </summary>
    public override EvolutiveCardData CreateNewData()
    {
        return new EvolutiveCardData
        {
            Id = Id,
            Levels = Enumerable.Range(1, LevelsCount).Select(i => new EvolutiveCardLevelData(i)).ToList()
        };
    }

    public override string GetFileName()
    {
        return "evolutiveCards/" + m_uuid + ".json";
    }
}
