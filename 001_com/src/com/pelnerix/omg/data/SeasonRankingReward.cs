/*
 * Rewards for a band of season ranks from MinRank to MaxRank, as opposed to the single level in
 * SeasonRankReward. The constructor stores both bounds as given, and parameterless construction
 * gives 0 for each. Items starts empty and is not set by either constructor.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("SeasonRankingReward")]
public class SeasonRankingReward
{
    public SeasonRankingReward()
    {
    }

    public SeasonRankingReward(
        int minRank,
        int maxRank)
    {
        m_minRank = minRank;
        m_maxRank = maxRank;
    }

    public int MinRank
    {
        get
        {
            return m_minRank;
        }
        set
        {
            m_minRank = value;
        }
    }

    public int MaxRank
    {
        get
        {
            return m_maxRank;
        }
        set
        {
            m_maxRank = value;
        }
    }

    public List<AbstractRewardItemData> Items
    {
        get
        {
            return m_items;
        }
        set
        {
            m_items = value;
        }
    }



    private int m_minRank;
    private int m_maxRank;
    private List<AbstractRewardItemData> m_items = new List<AbstractRewardItemData>();
}
}
