/*
 * Editor-creatable asset holding the wrong-card-count color and the mana curve and deck sprites.
 */
using UnityEngine;

[CreateAssetMenu()]
public class DeckWindowResources : ScriptableObject
{
    [SerializeField]
    public Color m_wrongCardCountColor;
    [SerializeField]
    public Sprite m_manaCurveSprite;
    [SerializeField]
    public Sprite m_deckSprite;
}
