/*
 * Abstract base for reward items, with no fields; subclasses add the rewarded content.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("AbstractRewardItem")]
    public abstract class AbstractRewardItemData
    {

        public AbstractRewardItemData()
        {
        }
    }
}
