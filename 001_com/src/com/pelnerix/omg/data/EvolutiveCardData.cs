/*
 * Pairs an EvolutiveCardId with an ordered list of EvolutiveCardLevelData entries and exposes both
 * through settable properties.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    [EditionName("EvolutiveCard")]
    public class EvolutiveCardData
    {
        private EvolutiveCardId m_id;

        /// <summary>
        /// Starts as an empty list, so Levels is never null after either constructor; only the
        /// setter can store null.
        /// </summary>
        private List<EvolutiveCardLevelData> m_levels = new List<EvolutiveCardLevelData>();

        public EvolutiveCardData() { }

        public EvolutiveCardData(EvolutiveCardId id)
        {
            m_id = id;
        }

        public EvolutiveCardId Id
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }

        public List<EvolutiveCardLevelData> Levels
        {
            get
            {
                return m_levels;
            }

            set
            {
                m_levels = value;
            }
        }
    }
}
