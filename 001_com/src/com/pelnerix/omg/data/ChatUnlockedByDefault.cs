/*
 * Unlocked-by-default kind that also carries a FastChatEntry as its default position. The
 * parameterless constructor leaves that position null.
 */
namespace com.pelnerix.omg.data
{
[EditionName("ChatUnlockedByDefault")]
public class ChatUnlockedByDefault : AbstractUnlockedByDefault
{
    public ChatUnlockedByDefault()
    {
    }

    public ChatUnlockedByDefault(
        FastChatEntry defaultPosition)
    {
        m_defaultPosition = defaultPosition;
    }

    public FastChatEntry DefaultPosition
    {
        get
        {
            return m_defaultPosition;
        }
        set
        {
            m_defaultPosition = value;
        }
    }



    private FastChatEntry m_defaultPosition;
}
}
