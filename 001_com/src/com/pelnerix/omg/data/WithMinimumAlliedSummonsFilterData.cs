/*
 * Target filter pairing a SummonFamily with a minimum count, matching its English description
 * attribute. Min defaults to 1, so a filter built without arguments asks for at least one allied
 * summon of the family.
 */
namespace com.pelnerix.omg.data
{
[EditionName("WithMinimumAlliedSummonsFilter")]
[System.ComponentModel.Description(@"Filter summonings having a minimum count of allied summonings with a specific family in their team")]
public class WithMinimumAlliedSummonsFilterData : TargetFilterData
{
    public WithMinimumAlliedSummonsFilterData()
    {
    }

    public WithMinimumAlliedSummonsFilterData(
        SummonFamily family,
        int min)
    {
        m_family = family;
        m_min = min;
    }

    public SummonFamily Family
    {
        get
        {
            return m_family;
        }
        set
        {
            m_family = value;
        }
    }

    public int Min
    {
        get
        {
            return m_min;
        }
        set
        {
            m_min = value;
        }
    }



    private SummonFamily m_family;
    /// <summary>
    /// Only parameterless construction keeps 1; the two-argument constructor replaces it with any
    /// value, 0 included.
    /// </summary>
    private int m_min = 1;
}
}
