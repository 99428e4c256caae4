/*
 * Declares three quest trigger types for editing: two carry no data of their own, and one matches
 * obtained cards by rarity, with a flag that, by its Description, limits the trigger to once per
 * card.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Créer X carte
    /// </summary>
    [EditionName("CreateCard")]
    [Description("Créer X carte")]
    public class CreateCardQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Créer X deck
    /// </summary>
    [EditionName("CreateDeck")]
    [Description("Créer X deck")]
    public class CreateDeckQuestTrigger : QuestTrigger
    {
    }
    /// <summary>
    /// Obtenir X cartes de rareté Y
    /// </summary>
    [Description("Obtenir X cartes de rareté Y")]
    [EditionName("ObtainCardWithRarity")]
    public class ObtainCardWithRarityQuestTrigger : QuestTrigger
    {
        /// <summary>
        /// The parameterless constructor leaves the rarity at CardRarity's default value and the
        /// flag at false; the two-argument constructor sets both together.
        /// </summary>
        private CardRarity m_rarity;

        [Description("Si 'true', le trigger est déclenché uniquement une fois par carte.")]
        private bool m_firstOccurenceOnly;

        public ObtainCardWithRarityQuestTrigger()
        {
        }

        public ObtainCardWithRarityQuestTrigger(CardRarity rarity, bool firstOccurenceOnly)
        {
            m_rarity = rarity;
            m_firstOccurenceOnly = firstOccurenceOnly;
        }

        public CardRarity Rarity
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

        public bool FirstOccurenceOnly
        {
            get
            {
                return m_firstOccurenceOnly;
            }

            set
            {
                m_firstOccurenceOnly = value;
            }
        }
    }
}
