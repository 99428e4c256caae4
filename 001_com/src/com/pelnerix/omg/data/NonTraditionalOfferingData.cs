/*
 * Declares two edition-named offering detail types that add no members to their base classes.
 */
namespace com.pelnerix.omg.data
{
    [EditionName("EliacubeOfferingDetails")]
    public class EliacubeOfferingDetailsData : OfferingDetailsData
    {

    }
    [EditionName("QuestOfferingDetails")]
    public class QuestOfferingDetailsData : AbstractRewardOfferingDetailsData
    {

    }
}
