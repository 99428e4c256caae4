/*
 * Rewards granted for one season rank level. The constructor sets only Level; Items starts as an
 * empty list and is filled afterwards through the property.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("SeasonRankReward")]
public class SeasonRankReward
{
    public SeasonRankReward()
    {
    }

    public SeasonRankReward(
        int level)
    {
        m_level = level;
    }

    public int Level
    {
        get
        {
            return m_level;
        }
        set
        {
            m_level = value;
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



    private int m_level;
    private List<AbstractRewardItemData> m_items = new List<AbstractRewardItemData>();
}
}
