/*
 * Icon prefabs for card draw, discard and banish moves shown in history.
 */
using UnityEngine;

public class HistoryCardMoveEffectResources : ScriptableObject
{
    [SerializeField]
    [Header("Resources")]
    public GameObject m_drawIconPrefab;
    [SerializeField]
    public GameObject m_discardIconPrefab;
    [SerializeField]
    public GameObject m_banishIconPrefab;
}
