/*
 * Season configuration keyed by a SeasonId that holds three reward collections: rank rewards,
 * ranking rewards and common reward items.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
	[EditionName("SeasonConfig")]
	public class SeasonConfigData
	{
		private SeasonId m_id;

		/// <summary>
		/// Each list starts empty rather than null. The setters accept any list, including null, so
		/// after an assignment readers cannot assume a non-null list.
		/// </summary>
		private List<SeasonRankReward> m_rankRewards = new List<SeasonRankReward>();

		private List<SeasonRankingReward> m_rankingRewards = new List<SeasonRankingReward>();

		private List<AbstractRewardItemData> m_commonRewards = new List<AbstractRewardItemData>();

		public SeasonConfigData()
		{
		}

		public SeasonConfigData(SeasonId id)
		{
			m_id = id;
		}

		public SeasonId Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public List<SeasonRankReward> RankRewards
		{
			get { return m_rankRewards; }
			set { m_rankRewards = value; }
		}

		public List<SeasonRankingReward> RankingRewards
		{
			get { return m_rankingRewards; }
			set { m_rankingRewards = value; }
		}

		public List<AbstractRewardItemData> CommonRewards
		{
			get { return m_commonRewards; }
			set { m_commonRewards = value; }
		}
	}
}
