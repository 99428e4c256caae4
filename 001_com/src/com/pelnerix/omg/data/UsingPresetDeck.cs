/*
 * Condition kind with a single flag, Used, which is false unless set through the constructor or
 * the property.
 */
namespace com.pelnerix.omg.data
{
[EditionName("UsingPresetDeck")]
public class UsingPresetDeck : AbstractCondition
{
    public UsingPresetDeck()
    {
    }

    public UsingPresetDeck(
        bool used)
    {
        m_used = used;
    }

    public bool Used
    {
        get
        {
            return m_used;
        }
        set
        {
            m_used = value;
        }
    }



    private bool m_used;
}
}
