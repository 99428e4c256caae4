/*
 * Ladder styling asset that maps a 1-based position to a crown sprite, text color and background
 * color. Ranks 1 to 3 get their own styling, and every other value shares the none variants.
 */
using UnityEngine;

[CreateAssetMenu]
public class LadderPlayerResources : ScriptableObject
{
    [SerializeField]
    public Sprite CrownGold;
    [SerializeField]
    public Sprite CrownSilver;
    [SerializeField]
    public Sprite CrownBronze;
    [SerializeField]
    public Sprite CrownNone;

    [SerializeField]
    public Color ColorGold;
    [SerializeField]
    public Color ColorSilver;
    [SerializeField]
    public Color ColorBronze;
    [SerializeField]
    public Color ColorNone;
    [SerializeField]
    public Color BackgroundTopThree;
    [SerializeField]
    public Color BackgrundNone;

    /// <summary>
    /// Positions are 1-based, so 0, negatives and anything above 3 all get CrownNone.
    /// </summary>
    public Sprite GetCrownSprite(int pos)
    {
        switch (pos)
        {
            case 1:
                return CrownGold;
            case 2:
                return CrownSilver;
            case 3:
                return CrownBronze;
            default:
                return CrownNone;
        }
    }

    /// <summary>
    /// Same 1 to 3 split as the crown: position 2 gives ColorSilver and position 4 gives ColorNone.
    /// </summary>
    public Color GetTextColor(int pos)
    {
        switch (pos)
        {
            case 1:
                return ColorGold;
            case 2:
                return ColorSilver;
            case 3:
                return ColorBronze;
            default:
                return ColorNone;
        }
    }

    /// <summary>
    /// The top three share one background color. Only positions 1, 2 and 3 get it; all others get
    /// BackgrundNone.
    /// </summary>
    public Color GetBackgroundColor(int pos)
    {
        switch (pos)
        {
            case 1:
                return BackgroundTopThree;
            case 2:
                return BackgroundTopThree;
            case 3:
                return BackgroundTopThree;
            default:
                return BackgrundNone;
        }
    }
}
