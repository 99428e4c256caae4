/*
 * Condition kind holding two flags, Spell and Summon, and a Min/Max integer pair. Parameterless
 * construction gives false, false, 0, 0. The four-argument constructor takes spell, summon, min,
 * max in that order, and since the two bools and the two ints sit side by side, swapped arguments
 * compile without error.
 */
namespace com.pelnerix.omg.data
{
[EditionName("UsingXCard")]
public class UsingXCard : AbstractCondition
{
    public UsingXCard()
    {
    }

    public UsingXCard(
        bool spell,
        bool summon,
        int min,
        int max)
    {
        m_spell = spell;
        m_summon = summon;
        m_min = min;
        m_max = max;
    }

    public bool Spell
    {
        get
        {
            return m_spell;
        }
        set
        {
            m_spell = value;
        }
    }

    public bool Summon
    {
        get
        {
            return m_summon;
        }
        set
        {
            m_summon = value;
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



    private bool m_spell;
    private bool m_summon;
    private int m_min;
    private int m_max;
}
}
