/*
 * A TradingCardsFilter subtype holding an optional spell type and an optional rarity.
 */
using System;

namespace com.pelnerix.omg.data
{
    [EditionName("SpellCardsFilter")]
    public class SpellCardsFilter : TradingCardsFilter
    {
        /// <summary>
        /// Both fields are nullable, so either can be left unset. The parameterless constructor
        /// leaves both null, and the two-argument constructor may also receive null for either.
        /// </summary>
        private System.Nullable<SpellType> m_spellType;

        private System.Nullable<CardRarity> m_rarity;

        public SpellCardsFilter()
        {
        }

        public SpellCardsFilter(System.Nullable<SpellType> spellType, System.Nullable<CardRarity> rarity)
        {
            m_spellType = spellType;
            m_rarity = rarity;
        }

        public System.Nullable<SpellType> SpellType
        {
            get
            {
                return m_spellType;
            }
            set
            {
                m_spellType = value;
            }
        }

        public System.Nullable<CardRarity> Rarity
        {
            get
            {
                return m_rarity;
            }
            set
            {
                m_rarity = value;
            }
        }
    }
}
