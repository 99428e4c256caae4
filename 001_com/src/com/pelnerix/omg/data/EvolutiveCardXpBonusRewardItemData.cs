/*
 * Reward item data holding three integer XP bonus settings for evolutive cards: an overall bonus
 * percent, a fixed bonus for cards played and a fixed bonus for Dofus destroyed. All three are
 * zero when the parameterless constructor is used. They are stored exactly as given, with no range
 * checks or scaling in this class.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("EvolutiveCardXpBonusRewardItem")]
	public class EvolutiveCardXpBonusRewardItemData : AbstractRewardItemData
	{
		private int m_overallBonusPercent;
		private int m_cardPlayedFixedBonus;
		private int m_dofusDestroyedFixedBonus;

		public EvolutiveCardXpBonusRewardItemData()
		{
		}

		public EvolutiveCardXpBonusRewardItemData(int overallBonusPercent, int cardPlayedFixedBonus, int dofusDestroyedFixedBonus)
		{
			m_overallBonusPercent = overallBonusPercent;
			m_cardPlayedFixedBonus = cardPlayedFixedBonus;
			m_dofusDestroyedFixedBonus = dofusDestroyedFixedBonus;
		}

		public int OverallBonusPercent
		{
			get { return m_overallBonusPercent; }
			set { m_overallBonusPercent = value; }
		}

		public int CardPlayedFixedBonus
		{
			get { return m_cardPlayedFixedBonus; }
			set { m_cardPlayedFixedBonus = value; }
		}

		public int DofusDestroyedFixedBonus
		{
			get { return m_dofusDestroyedFixedBonus; }
			set { m_dofusDestroyedFixedBonus = value; }
		}
	}
}
