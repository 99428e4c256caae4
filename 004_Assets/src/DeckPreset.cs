/*
 * Editor-set deck preset data saved as JSON under "deckPresets/" and keyed by its uuid string.
 * CreateNewData builds fresh data from that uuid and the asset name.
 */
using System;
using UnityEngine;
using com.pelnerix.omg.data;
using Assets.Code.Core;

public class DeckPreset : SerializableData<DeckPresetData>
{
    [SerializeField]
    private string         m_uuid;
    [SerializeField]
    private int            m_difficulty;

    public string Uuid => m_uuid;
    public int Difficulty { get { return m_difficulty; } set { m_difficulty = value; } }

    public override DeckPresetData CreateNewData()
    {
        // new Guid(string) throws FormatException when m_uuid is not in a valid GUID format.
        return new DeckPresetData(new Guid(m_uuid), name, God.None, true, false);
    }

    public override string GetFileName()
    {
        return "deckPresets/" + m_uuid + ".json";
    }
}
