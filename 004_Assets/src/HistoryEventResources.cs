/*
 * Layout data for history event icons: fight and base icon prefabs, pile offset and visible count,
 * per-kind scales (fight 1, base 0.8 by default) and a target rotation defaulting to 6.
 */
using UnityEngine;

public class HistoryEventResources : ScriptableObject
{
    [SerializeField]
    [Header("Prefab")]
    public CanvasGroup m_fightIconPrefab;
    [SerializeField]
    public CanvasGroup m_baseIconPrefab;
    [Header("Pile")]
    [SerializeField]
    public float m_pileOffset;
    [SerializeField]
    public int m_nbElementVisibleInPile;

    [SerializeField]
    [Header("Scale")]
    public float m_fightScale = 1;
    [SerializeField]
    public float m_baseScale = 0.8f;

    [SerializeField]
    public float m_targetRotation = 6;
}
