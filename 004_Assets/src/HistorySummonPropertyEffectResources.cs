/*
 * One boost icon prefab per summon property (attack, armor, life, movement, resistance, range) and
 * an icon position delta, 324 by default, for history summon property effects.
 */
using UnityEngine;

public class HistorySummonPropertyEffectResources : ScriptableObject
{
    [Header("Prefabs")]
    [SerializeField]
    public SummonBoostIcon m_attackIconPrefab;
    [SerializeField]
    public SummonBoostIcon m_armorIconPrefab;
    [SerializeField]
    public SummonBoostIcon m_lifeIconPrefab;
    [SerializeField]
    public SummonBoostIcon m_movementIconPrefab;
    [SerializeField]
    public SummonBoostIcon m_resistanceIconPrefab;
    [SerializeField]
    public SummonBoostIcon m_rangeIconPrefab;
    

    [Header("Params")]
    [SerializeField]
    public float m_iconDeltaPos = 324f;
}
