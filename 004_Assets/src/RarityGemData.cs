using UnityEngine;

/// <summary>
/// The gem shown for a card rarity (or for all rarities) in the rarity filter: its sprite and
/// colour.
/// </summary>
public class RarityGemData : ScriptableObject
{
    [SerializeField]
    private Sprite m_sprite;

    [SerializeField]
    private Color m_color = Color.white;

    public Sprite Sprite
    {
        get { return m_sprite; }
    }

    public Color Color
    {
        get { return m_color; }
    }
}
