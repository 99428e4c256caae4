/*
 * Leaderboard row that adds the Elo rating, truncated to an int, and a match count equal to
 * victories plus defeats.
 */
using UnityEngine;
using UnityEngine.UI;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

public class LadderPlayerGlobal : LadderPlayer
{
    [SerializeField]
    private Text m_cote;
    [SerializeField]
    private Text m_matchCount;

    public override void setInfos(LeaderboardEntryData entry)
    {
        base.setInfos(entry);

        m_cote.text = ((int)entry.Elo).ToString();
        m_matchCount.text = (entry.Victory + entry.Defeats).ToString();
    }
}
