/*
 * Good and bad flag sprites plus allied and opponent life and back-life colors for history object
 * entries.
 */
using UnityEngine;

public class HistoryDofusObjectResources : ScriptableObject
{
    [Header("Resources")]
    [SerializeField]
    public Sprite m_flagGoodSprite;
    [SerializeField]
    public Sprite m_flagBadSprite;

    [Header("Colors")]
    [SerializeField]
    public Color m_alliedBackLifeColor;
    [SerializeField]
    public Color m_alliedLifeColor;
    [SerializeField]
    public Color m_opponentBackLifeColor;
    [SerializeField]
    public Color m_opponentLifeColor;
}
