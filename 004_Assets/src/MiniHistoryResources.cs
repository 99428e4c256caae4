using com.pelnerix.omg.data;
using UnityEngine;

/// <summary>
/// Borders of the cards in the mini history of played cards, by side and card type.
/// </summary>
public class MiniHistoryResources : ScriptableObject
{
    [SerializeField]
    private Sprite m_alliedSummonBorder;

    [SerializeField]
    private Sprite m_alliedSpellBorder;

    [SerializeField]
    private Sprite m_opponentSummonBorder;

    [SerializeField]
    private Sprite m_opponentSpellBorder;

    /// <summary>
    /// Summons have their own border; every other card type uses the spell border. Any side other
    /// than Allied uses the opponent's borders.
    /// </summary>
    public Sprite getBorder(FightSide side, CardType cardType)
    {
        bool summon = cardType == CardType.Summon;
        if (side == FightSide.Allied)
        {
            return summon ? m_alliedSummonBorder : m_alliedSpellBorder;
        }
        return summon ? m_opponentSummonBorder : m_opponentSpellBorder;
    }
}
