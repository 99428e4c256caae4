/*
 * Holds colors and sprites for a draft fight result screen and picks among them by outcome. The
 * right-side picto and its background depend on victory and the all-in flag. The left background
 * depends on victory and a phase index.
 */
using UnityEngine;

public class DraftFightResultResources : ScriptableObject
{
    [Header("Color")]
    [SerializeField]
    public Color m_positiveColor;
    [SerializeField]
    public Color m_negativeColor;

    [Header("Right")]
    [SerializeField]
    public Sprite m_defeatSkull;
    [SerializeField]
    public Sprite m_defeatSkullBackground;
    [SerializeField]
    public Sprite m_victoryCup;
    [SerializeField]
    public Sprite m_victoryCupBackground;
    [SerializeField]
    public Sprite m_victoryCupAllIn;
    [SerializeField]
    public Sprite m_victoryCupAllInBackground;

    [Header("Left")]
    [SerializeField]
    public Sprite m_defeatBackground;
    [SerializeField]
    public Sprite[] m_victoryBackgrounds;

    /// <summary>
    /// Defeat always gives the skull, and allIn only matters on victory; the same split is used for
    /// the right background below.
    /// </summary>
    public Sprite getResultRightPicto(bool victory, bool allIn)
    {
        if(victory)
        {
            if (allIn)
            {
                return m_victoryCupAllIn;
            }
            else
            {
                return m_victoryCup;
            }
        }
        else
        {
            return m_defeatSkull;
        }
    }

    public Sprite getResultRightBackground(bool victory, bool allIn)
    {
        if (victory)
        {
            if (allIn)
            {
                return m_victoryCupAllInBackground;
            }
            else
            {
                return m_victoryCupBackground;
            }
        }
        else
        {
            return m_defeatSkullBackground;
        }
    }

    /// <summary>
    /// On victory, phase indexes m_victoryBackgrounds and is clamped to the last entry: with three
    /// backgrounds, phase 5 returns index 2. For a victory, the array needs at least one entry and
    /// phase must not be negative. On defeat, phase is ignored.
    /// </summary>
    public Sprite getResulLeftBackground(bool victory, int phase)
    {
        if (victory)
        {
            if (phase < m_victoryBackgrounds.Length)
            {
                return m_victoryBackgrounds[phase];
            }
            else
            {
                return m_victoryBackgrounds[m_victoryBackgrounds.Length - 1];
            }
        }
        else
        {
            return m_defeatBackground;
        }
    }
}
