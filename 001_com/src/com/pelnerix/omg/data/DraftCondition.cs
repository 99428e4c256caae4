/*
 * Holds inclusive-looking minimum and maximum bounds on a player's draft record: matches,
 * victories, defeats and all-ins, each as a Min/Max pair. The parameterless constructor leaves
 * every bound at 0. The eight-argument constructor stores each value as passed. Nothing in this
 * class checks that a minimum is at most its maximum or that values are non-negative, so whatever
 * uses the condition must interpret pairs such as (5, 2) on its own.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("DraftCondition")]
    public class DraftCondition : AbstractCondition
    {

        public DraftCondition()
        {

        }

        /// <summary>
        /// The arguments go in pairs, minimum then maximum, in the order matches, victories,
        /// defeats, all-ins. For example, (1, 10, 0, 3, 0, 0, 0, 0) sets matches to 1..10,
        /// victories to 0..3 and every other pair to 0..0. Swapping two arguments silently swaps
        /// the meaning, because nothing validates them.
        /// </summary>
        public DraftCondition(int minMatches, int maxMatches, int minVictories, int maxVictories, int minDefeats, int maxDefeats, int minAllIns, int maxAllIns)
        {
            m_minMatches = minMatches;
            m_maxMatches = maxMatches;
            m_minVictories = minVictories;
            m_maxVictories = maxVictories;
            m_minDefeats = minDefeats;
            m_maxDefeats = maxDefeats;
            m_minAllIns = minAllIns;
            m_maxAllIns = maxAllIns;
        }

        /// <summary>
        /// Each bound has a public property that reads and writes the field directly, with no
        /// checks.
        /// </summary>
        private int m_minMatches;
        private int m_maxMatches;

        private int m_minVictories;
        private int m_maxVictories;

        private int m_minDefeats;
        private int m_maxDefeats;

        private int m_minAllIns;
        private int m_maxAllIns;

        public int MinMatches
        {
            get
            {
                return m_minMatches;
            }
            set
            {
                m_minMatches = value;
            }
        }

        public int MaxMatches
        {
            get
            {
                return m_maxMatches;
            }
            set
            {
                m_maxMatches = value;
            }
        }

        public int MinVictories
        {
            get
            {
                return m_minVictories;
            }
            set
            {
                m_minVictories = value;
            }
        }

        public int MaxVictories
        {
            get
            {
                return m_maxVictories;
            }
            set
            {
                m_maxVictories = value;
            }
        }

        public int MinDefeats
        {
            get
            {
                return m_minDefeats;
            }
            set
            {
                m_minDefeats = value;
            }
        }

        public int MaxDefeats
        {
            get
            {
                return m_maxDefeats;
            }
            set
            {
                m_maxDefeats = value;
            }
        }

        public int MinAllIns
        {
            get
            {
                return m_minAllIns;
            }
            set
            {
                m_minAllIns = value;
            }
        }

        public int MaxAllIns
        {
            get
            {
                return m_maxAllIns;
            }
            set
            {
                m_maxAllIns = value;
            }
        }
    }
}
