/*
 * Allied and opponent colors plus an outline offset, 10 by 10 by default, for history card
 * objects.
 */
using UnityEngine;

public class HistoryCardObjectResources : ScriptableObject
{
    [Header("Resources")]
    [SerializeField]
    public Color m_alliedColor;
    [SerializeField]
    public Color m_opponentColor;

    [SerializeField]
    public Vector2 m_outlineOffset = new Vector2(10, 10);
}
