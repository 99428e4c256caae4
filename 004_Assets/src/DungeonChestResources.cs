/*
 * Appearance and explosion effect prefabs for a dungeon chest.
 */
using UnityEngine;

public class DungeonChestResources : ScriptableObject
{
    [SerializeField]
    public GameObject m_appearanceFX;
    [SerializeField]
    public GameObject m_explosionFX;
}
