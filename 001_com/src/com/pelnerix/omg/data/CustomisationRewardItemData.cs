/*
 * Reward item that refers to one customisation by its CustomisationId. As an
 * AbstractRewardItemData it can sit in the Items lists of SeasonRankReward and
 * SeasonRankingReward.
 */
namespace com.pelnerix.omg.data
{
[EditionName("CustomisationRewardItem")]
public class CustomisationRewardItemData : AbstractRewardItemData
{
    public CustomisationRewardItemData()
    {
    }

    public CustomisationRewardItemData(
        CustomisationId custom)
    {
        m_custom = custom;
    }

    public CustomisationId Custom
    {
        get
        {
            return m_custom;
        }
        set
        {
            m_custom = value;
        }
    }



    [EditionClass("CustomisationSelectorGUI")]
    private CustomisationId m_custom;
}
}
