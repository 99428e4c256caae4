/*
 * Trading-card filter holding a minimum and a maximum cost. Built without arguments, it spans 0 to
 * 99 from the field defaults, while the two-argument constructor stores both values as passed.
 */
namespace com.pelnerix.omg.data
{
[EditionName("CardsCostFilter")]
public class CardsCostFilter : TradingCardsFilter
{
    public CardsCostFilter()
    {
    }

    public CardsCostFilter(
        int minCost,
        int maxCost)
    {
        m_minCost = minCost;
        m_maxCost = maxCost;
    }

    public int MinCost
    {
        get
        {
            return m_minCost;
        }
        set
        {
            m_minCost = value;
        }
    }

    public int MaxCost
    {
        get
        {
            return m_maxCost;
        }
        set
        {
            m_maxCost = value;
        }
    }



    private int m_minCost;
    /// <summary>
    /// 99 applies only to parameterless construction; the other constructor overwrites it.
    /// </summary>
    private int m_maxCost = 99;
}
}
