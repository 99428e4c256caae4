/*
 * Sprites and particle effects for showing whether a dungeon card's unlocks are all done, partial
 * or absent.
 */
using UnityEngine;

public class DungeonCardProgressionResources : ScriptableObject
{
    [SerializeField]
    public Sprite m_allUnlockedSprite;
    [SerializeField]
    public Sprite m_partiallyUnclockedSprite;
    [SerializeField]
    public ParticleSystem m_allUnlockedFX;
    [SerializeField]
    public ParticleSystem m_noUnlockedFX;
}
