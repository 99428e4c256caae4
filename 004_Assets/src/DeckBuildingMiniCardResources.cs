/*
 * Three inspector-set background sprites for deck-building mini cards: neutral, infinite and
 * default god. The protected serialized fields are exposed only through read-only properties, so
 * callers cannot swap them at runtime.
 */
using UnityEngine;

public class DeckBuildingMiniCardResources : ScriptableObject
{
    [SerializeField]
    protected Sprite m_neutralBackgroundSprite;
    [SerializeField]
    protected Sprite m_infiniteBackgroundSprite;
    [SerializeField]
    protected Sprite m_defaultGodBackgroundSprite;

    public Sprite DefaultGodBackground
    {
        get
        {
            return m_defaultGodBackgroundSprite;
        }
    }

    public Sprite InfiniteBackground
    {
        get
        {
            return m_infiniteBackgroundSprite;
        }
    }

    public Sprite NeutralBackground
    {
        get
        {
            return m_neutralBackgroundSprite;
        }
    }
}
