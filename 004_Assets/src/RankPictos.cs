using System.Globalization;
using UnityEngine;

/// <summary>
/// Pictures of the season levels, by level. At the top level (master) a player is shown by his
/// place in the ladder instead of his level.
/// </summary>
public class RankPictos : ScriptableObject
{
    public const int MASTER_LEVEL = 30;

    [SerializeField]
    private Sprite[] m_levelSprites = new Sprite[0];

    /// <summary>
    /// The level, or "#" and the one-based ladder place (ranking is 0-based) at master level.
    /// </summary>
    public static string getRank(int level, long ranking)
    {
        if (level >= MASTER_LEVEL)
        {
            return "#" + (ranking + 1).ToString(CultureInfo.InvariantCulture);
        }
        return level.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Levels past the last picture use the last one.
    /// </summary>
    public Sprite getSprite(int level)
    {
        if (m_levelSprites.Length == 0)
        {
            return null;
        }
        return m_levelSprites[Mathf.Clamp(level, 0, m_levelSprites.Length - 1)];
    }
}
