/*
 * Field-less unlocked-by-default kind; unlike ChatUnlockedByDefault, it holds no position.
 */
namespace com.pelnerix.omg.data
{
[EditionName("UnlockedByDefault")]
public class UnlockedByDefault : AbstractUnlockedByDefault
{
    public UnlockedByDefault()
    {
    }
}
}
