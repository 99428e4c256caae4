/*
 * Condition kind holding two integer ranges, a Real pair and a Fake pair. All four values are 0
 * when built without arguments. The constructor takes minReal, maxReal, minFake, maxFake in that
 * order, and since all four are ints, a misordered call still compiles. Values are stored as
 * given, with no ordering enforced between the min and max of either pair.
 */
namespace com.pelnerix.omg.data
{
[EditionName("WithOwnDofusDestroyed")]
public class WithOwnDofusDestroyed : AbstractCondition
{
    public WithOwnDofusDestroyed()
    {
    }

    public WithOwnDofusDestroyed(
        int minReal,
        int maxReal,
        int minFake,
        int maxFake)
    {
        m_minReal = minReal;
        m_maxReal = maxReal;
        m_minFake = minFake;
        m_maxFake = maxFake;
    }

    public int MinReal
    {
        get
        {
            return m_minReal;
        }
        set
        {
            m_minReal = value;
        }
    }

    public int MaxReal
    {
        get
        {
            return m_maxReal;
        }
        set
        {
            m_maxReal = value;
        }
    }

    public int MinFake
    {
        get
        {
            return m_minFake;
        }
        set
        {
            m_minFake = value;
        }
    }

    public int MaxFake
    {
        get
        {
            return m_maxFake;
        }
        set
        {
            m_maxFake = value;
        }
    }



    private int m_minReal;
    private int m_maxReal;
    private int m_minFake;
    private int m_maxFake;
}
}
