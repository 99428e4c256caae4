/*
 * A per-god asset that pairs serialized editor fields (the god type, a gender flag and emotion
 * sounds) with config data loaded as JSON through SerializableData. The file path is built from
 * the type as "gods/" plus the enum name plus ".json".
 */
using UnityEngine;

using com.pelnerix.omg.data;

public class GodDataAsset : SerializableData<GodConfigData>, IDataConfiguration
{
    [SerializeField] private God m_type;
    [SerializeField] private bool m_man;
    [SerializeField] private GodEmotionSound[] m_emotionSounds;

    public override GodConfigData CreateNewData()
    {
        return new GodConfigData();
    }

    public override string GetFileName()
    {
        return "gods/" + m_type.ToString() + ".json";
    }

    public God Type { get { return m_type; } }

    public bool isMan{ get { return m_man; }}

    /// <summary>
    /// Linear scan that returns the first entry matching the emotion. It returns null when no entry
    /// matches, so callers must handle a missing sound.
    /// </summary>
    public string GetEmotionSound(GodEmotion emotion)
    {
        foreach (GodEmotionSound godEmotionSound in m_emotionSounds)
        {
            if (godEmotionSound.Emotion == emotion)
            {
                return godEmotionSound.Sound;
            }
        }
        return null;
    }
}

[System.Serializable]
public class GodEmotionSound
{
    [SerializeField] private GodEmotion m_emotion;
    [SerializeField] private string m_sound;

    public GodEmotion Emotion { get { return m_emotion; } }

    public string Sound { get { return m_sound; } }
}
