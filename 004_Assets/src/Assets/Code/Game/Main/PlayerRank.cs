/*
 * Immutable snapshot of a player's experience and level, built from a protocol rank record by
 * From; only the ranking can change after construction, and Ratio reports progress through the
 * current level's experience band.
 */
using Pelnerix.OMG.Player;

namespace Assets.Code.Game.Main
{
    public class PlayerRank
    {
        public readonly int m_xp = 0;
        public readonly int m_lowXpForLevel = 0;
        public readonly int m_highXpForLevel = 0;
        public readonly int m_level = 0;
        public readonly int m_bestLevel = 0;
        private long m_ranking = 0;

        public PlayerRank(int xp, int lowXp, int highXp, int level, long ranking, int bestLevel)
        {
            m_xp = xp;
            m_lowXpForLevel = lowXp;
            m_highXpForLevel = highXp;
            m_level = level;
            m_ranking = ranking;
            m_bestLevel = bestLevel;
        }

        public long Ranking
        {
            get
            {
                return m_ranking;
            }

            set
            {
                m_ranking = value;
            }
        }

        public int Level
        {
            get { return m_level; }
        }

        /// <summary>
        /// Fraction of the way from the level's floor XP to its ceiling: xp 150 with floor 100 and
        /// ceiling 200 gives 50 / 100 = 0.5.
        /// </summary>
        public float Ratio { get { return (float)(m_xp - m_lowXpForLevel) / (m_highXpForLevel - m_lowXpForLevel); } }

        public static PlayerRank From(PlayerPublicProtocol.PlayerRankInfo rank)
        {
            return new PlayerRank(rank.Xp, rank.FloorXpForLevel, rank.CeilXPForLevel, rank.Level, rank.Rank, rank.BestLevel);
        }
    }
}
