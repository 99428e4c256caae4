/*
 * Empty abstract root for unlock kinds; CustomisationData.Unlock holds one of these.
 */
namespace com.pelnerix.omg.data
{
[EditionName("AbstractUnlock")]
public abstract class AbstractUnlockData
{
    public AbstractUnlockData()
    {
    }
}
}
