/*
 * Damage icon and death prefabs plus a dead color for history damage effects.
 */
using UnityEngine;

public class HistoryDammageEffectResources : ScriptableObject
{
    [Header("Prefabs")]
    [SerializeField]
    public SummonBoostIcon m_dammageIconPrefab;
    [SerializeField]
    public GameObject m_deathPrefab;

    [Header("Colors")]
    public Color m_deadColor;
}
