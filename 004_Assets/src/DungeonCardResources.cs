/*
 * Material, colors and effect prefabs for dungeon card display, with lookups that pick an effect
 * by card rarity and a tint by the card's position.
 */
using com.pelnerix.omg.data;
using UnityEngine;

public class DungeonCardResources : ScriptableObject
{
    [SerializeField]
    public Material m_desatMat;
    [SerializeField]
    public Color m_secondCardColor;
    [SerializeField]
    public Color m_thirdCardColor;
    [SerializeField]
    public GameObject m_commonFX;
    [SerializeField]
    public GameObject m_uncoFX;
    [SerializeField]
    public GameObject m_rareFX;
    [SerializeField]
    public GameObject m_krosmicFX;
    [SerializeField]
    public GameObject m_buyFX;
    [SerializeField]
    public GameObject m_unlockFX;
    [SerializeField]
    public GameObject m_tickFX;
    [SerializeField]
    public GameObject m_counterFX;
    [SerializeField]
    public Color m_someLockedColor;
    [SerializeField]
    public Color m_allUnlockedColor;

    /// <summary>
    /// Silver maps to the uncommon effect and Gold to the rare one. Any rarity outside the four
    /// handled cases logs an error and returns null, so callers must cope with a missing effect.
    /// </summary>
    public GameObject getCardTypeFX(CardRarity rarity)
    {
        switch (rarity)
        {
            case CardRarity.Common:
                return m_commonFX;
            case CardRarity.Silver:
                return m_uncoFX;
            case CardRarity.Gold:
                return m_rareFX;
            case CardRarity.Krosmic:
                return m_krosmicFX;
        }
        Debug.LogError("[DungeonCardResources] no FX for rarity : " + rarity);
        return null;
    }

    /// <summary>
    /// Position 0 is untinted white and 1 uses the second color. 2 and every other value, including
    /// negatives, fall back to the third color: position 7 gives m_thirdCardColor.
    /// </summary>
    public Color getColorByPosition(int position)
    {
        switch (position)
        {
            case 0:
                return Color.white;
            case 1:
                return m_secondCardColor;
            case 2:
                return m_thirdCardColor;
            default:
                return m_thirdCardColor;
        }
    }
}
