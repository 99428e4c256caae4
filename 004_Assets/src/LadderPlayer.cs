/*
 * Fills one leaderboard row from an entry: rank, nickname, victories and defeats. The background,
 * rank text color and crown sprite come from a resource asset keyed by rank. Subclasses call this
 * base method and then fill their own columns.
 */
using UnityEngine;
using UnityEngine.UI;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

public class LadderPlayer : MonoBehaviour
{
    [SerializeField]
    private Image m_background;

    [SerializeField]
    private Image[] m_crownsImage;

    [SerializeField]
    private Text m_rank;

    [SerializeField]
    private Text m_pseudo;

    [SerializeField]
    private Text m_victories;

    [SerializeField]
    private Text m_defeats;

    [SerializeField]
    [Header("Resources")]
    private LadderPlayerResources m_playerResources;

    [SerializeField]
    protected RankPictos m_rankResources;

    public virtual void setInfos(LeaderboardEntryData entry)
    {
        // Rank arrives zero-based: the first-place entry has Rank 0 and is both styled and shown
        // as 1.
        int rank = (int)entry.Rank + 1;

        m_background.color = m_playerResources.GetBackgroundColor(rank);
        m_rank.color = m_playerResources.GetTextColor(rank);
        for (int i = 0; i < m_crownsImage.Length; i++)
        {
            m_crownsImage[i].sprite = m_playerResources.GetCrownSprite(rank);
        }

        m_rank.text = (entry.Rank + 1).ToString();
        m_pseudo.text = entry.Nickname;
        m_victories.text = entry.Victory.ToString();
        m_defeats.text = entry.Defeats.ToString();
    }
}
