/*
 * Quest trigger parameterized by a single CardRarity. When the parameterless constructor is used,
 * the rarity is the type's default value.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
	[EditionName("PlayCardWithRarity")]
	[Description("Utiliser X cartes de rareté")]
	public class PlayCardWithRarityQuestTrigger : QuestTrigger
	{
		private CardRarity m_rarity;

		public PlayCardWithRarityQuestTrigger()
		{
		}

		public PlayCardWithRarityQuestTrigger(CardRarity rarity)
		{
			m_rarity = rarity;
		}

		public CardRarity Rarity
		{
			get { return m_rarity; }
			set { m_rarity = value; }
		}
	}
}
