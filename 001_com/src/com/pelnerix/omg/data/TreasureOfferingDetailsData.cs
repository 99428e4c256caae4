using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for Treasure details for Action-Scripts.
    /// </summary>
    [EditionName("TreasureOfferingDetails")]
    public class TreasureOfferingDetailsData : AbstractRewardOfferingDetailsData
    {
        /// <summary>
        /// Reward details kind with no fields beyond the inherited reward.
        /// </summary>
        public TreasureOfferingDetailsData()
        {
        }
    }
}
