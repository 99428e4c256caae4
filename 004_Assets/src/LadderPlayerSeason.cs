/*
 * Leaderboard row that adds a level with its rank picture and a last column showing either Elo or
 * XP.
 */
using UnityEngine;
using UnityEngine.UI;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

public class LadderPlayerSeason : LadderPlayer
{
    /// <summary>
    /// Pink used only for the Elo text below.
    /// </summary>
    private static Color ELO_COLOR = new Color(247.0f / 256.0f, 119.0f / 256.0f, 255.0f / 256.0f);

    [SerializeField]
    private Text m_level;
    [SerializeField]
    private Image m_levelImage;
    [SerializeField]
    private Text m_matchCount;

    public override void setInfos(LeaderboardEntryData entry)
    {
        base.setInfos(entry);

        m_level.text = entry.Level.ToString();
        m_levelImage.sprite = m_rankResources.getSprite(entry.Level);

        // special for master with elo
        if (entry.Level == 30 && entry.HasElo)
        {
            // Both branches set the color, so a row reused for a non-Elo entry loses this pink.
            m_matchCount.text = entry.Elo.ToString() + " elo";
            m_matchCount.color = ELO_COLOR;
        }
        else
        {
            m_matchCount.text = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.LADDER_XP_WITH_AMOUNT, entry.Xp);
            m_matchCount.color = Color.white;
        }
    }
}
