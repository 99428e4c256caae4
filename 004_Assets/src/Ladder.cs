/*
 * Shows leaderboard entries as a list of row components, reusing existing rows and cloning the
 * first row when the list grows.
 */
using UnityEngine;
using System.Collections.Generic;
using static Pelnerix.OMG.Leaderboard.LeaderboardPublicProtocol;

public class Ladder : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_content;

    [SerializeField]
    private List<LadderPlayer> m_ladderPlayers;

    /// <summary>
    /// Needs at least one row in m_ladderPlayers to clone from. With 3 rows and 5 entries, rows 3
    /// and 4 are cloned under m_content. A later call with 2 entries hides rows 2 to 4 instead of
    /// destroying them, and an empty list hides every row.
    /// </summary>
    public virtual void setInfos(IList<LeaderboardEntryData> entries)
    {

        int dataCount = entries.Count;
        int displayCount = 0;

        for (int i = 0; i < dataCount; i++)
        {
            if (i >= m_ladderPlayers.Count)
            {
                var ladderPlayer = Object.Instantiate(m_ladderPlayers[0]);
                ladderPlayer.transform.SetParent(m_content, false);
                m_ladderPlayers.Add(ladderPlayer);
            }

            // Rows are reactivated here, so a row hidden by an earlier shorter list is shown
            // again when it is reused.
            m_ladderPlayers[i].gameObject.SetActive(true);
            m_ladderPlayers[i].setInfos(entries[i]);
            displayCount++;
        }

        for (int i = displayCount; i < m_ladderPlayers.Count; i++)
        {
            m_ladderPlayers[i].gameObject.SetActive(false);
        }
    }
}
