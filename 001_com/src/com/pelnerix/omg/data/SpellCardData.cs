/*
 * Card data whose CardType is always CardType.Spell, independent of the SpellType stored.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("SpellCard")]
    public class SpellCardData : CardData
    {
        /// <summary>
        /// Order(-4) is attribute metadata on the field; SpellType keeps its default until set.
        /// </summary>
        [Order(-4)]
        private SpellType m_spellType;

        public override CardType CardType
        {
            get
            {
                return CardType.Spell;
            }
        }

        public SpellCardData()
        {
        }

        public SpellCardData(SpellType spellType)
        {
            m_spellType = spellType;
        }

        public SpellType SpellType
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
    }
}
