/*
 * Quest asset holding a serialized uuid, which names its JSON file and seeds QuestData, plus a
 * sprite path and a game mode. The game mode is either forced in the inspector or asked of a
 * QuestManager.
 */
using Assets.Code.Game.Quests;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Scriptable obect representation of QuestData proto
/// </summary>
public class Quest : SerializableData<QuestData>
{
    public enum GameMode
    {
        Auto,
        Default,
        Dungeon,
        Pvp_FriendExcluded,
    }

    [SerializeField]
    [NonEditable]
    private uint m_uuid;

    [SerializeField] private SpritePath m_sprite;

    [SerializeField] private GameMode m_forceGameMode;

    /// <summary>
    /// Not serialized, so it starts at Auto on each load and only caches the manager's answer.
    /// </summary>
    private GameMode m_gameMode;

    public QuestId Id => m_uuid;

    public override string GetFileName()
    {
        return "quests/" + m_uuid + ".json";
    }

    public override QuestData CreateNewData()
    {
        return new QuestData { Id = Id };
    }

    public SpritePath Sprite => m_sprite;

    public GameMode GetGameMode(QuestManager manager)
    {
        if (m_forceGameMode != GameMode.Auto)
        {
            return m_forceGameMode;
        }
        
        // else Auto
        if(m_gameMode == GameMode.Auto || !Application.isPlaying)
        {
            // Reached only when no mode is forced. Outside play mode the manager is asked on every
            // call; in play mode only the first call asks, and later calls reuse the cached
            // answer.
            m_gameMode = manager.GetGameMode(this);
        }
        return m_gameMode;
    }
}
