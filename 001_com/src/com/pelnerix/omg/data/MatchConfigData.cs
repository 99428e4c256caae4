/*
 * Holds a match's settings as get/set properties over private fields: Dofus count, Dofus needed to
 * win, Dofus base life, board columns and rows, hand limit, an XP flag for infinite cards, and a
 * list of environment names.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    [EditionName("MatchConfig")]
    public class MatchConfigData
    {
        private int m_dofusCount;
        private int m_dofusToWin;
        private int m_dofusBaseLife;
        private int m_boardColumns;
        private int m_boardRows;
        private int m_maxCardsInHand;
        private bool m_infiniteCardsGainXp;
        /// <summary>
        /// Starts as an empty list, so a config built by either constructor has a non-null list
        /// until the setter replaces it.
        /// </summary>
        private List<string> m_availableEnvironments = new List<string>();

        /// <summary>
        /// Leaves every number at 0 and the flag false, to be filled afterwards through the
        /// setters.
        /// </summary>
        public MatchConfigData()
        {
        }

        /// <summary>
        /// Sets every scalar field from its matching argument but leaves the environments as the
        /// empty list from the field initializer.
        /// </summary>
        public MatchConfigData(int dofusCount, int dofusToWin, int dofusBaseLife, int boardColumns, int boardRows, int maxCardsInHand, bool infiniteCardsGainXp)
        {
            m_dofusCount = dofusCount;
            m_dofusToWin = dofusToWin;
            m_dofusBaseLife = dofusBaseLife;
            m_boardColumns = boardColumns;
            m_boardRows = boardRows;
            m_maxCardsInHand = maxCardsInHand;
            m_infiniteCardsGainXp = infiniteCardsGainXp;
        }

        public int DofusCount
        {
            get { return m_dofusCount; }
            set { m_dofusCount = value; }
        }

        public int DofusToWin
        {
            get { return m_dofusToWin; }
            set { m_dofusToWin = value; }
        }

        public int DofusBaseLife
        {
            get { return m_dofusBaseLife; }
            set { m_dofusBaseLife = value; }
        }

        public int BoardColumns
        {
            get { return m_boardColumns; }
            set { m_boardColumns = value; }
        }

        public int BoardRows
        {
            get { return m_boardRows; }
            set { m_boardRows = value; }
        }

        public int MaxCardsInHand
        {
            get { return m_maxCardsInHand; }
            set { m_maxCardsInHand = value; }
        }

        public bool InfiniteCardsGainXp
        {
            get { return m_infiniteCardsGainXp; }
            set { m_infiniteCardsGainXp = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so adding names to it changes this config.
        /// The setter stores whatever reference it is given, null included.
        /// </summary>
        public List<string> AvailableEnvironments
        {
            get { return m_availableEnvironments; }
            set { m_availableEnvironments = value; }
        }
    }
}
