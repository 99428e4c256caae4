/*
 * Condition kind holding a Min/Max integer pair. Both are 0 when built without arguments, and the
 * constructor stores the values exactly as given.
 */
namespace com.pelnerix.omg.data
{
[EditionName("UsingXTurn")]
public class UsingXTurn : AbstractCondition
{
    public UsingXTurn()
    {
    }

    public UsingXTurn(
        int min,
        int max)
    {
        m_min = min;
        m_max = max;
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

    public int Max
    {
        get
        {
            return m_max;
        }
        set
        {
            m_max = value;
        }
    }



    private int m_min;
    private int m_max;
}
}
