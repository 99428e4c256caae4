/*
 * Empty abstract layer grouping the unlocked-by-default kinds under AbstractUnlockData.
 */
namespace com.pelnerix.omg.data
{
[EditionName("AbstractUnlockedByDefault")]
public abstract class AbstractUnlockedByDefault : AbstractUnlockData
{
    public AbstractUnlockedByDefault()
    {
    }
}
}
