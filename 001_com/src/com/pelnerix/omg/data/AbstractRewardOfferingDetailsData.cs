/*
 * Abstract offering details base that holds one reward item for its subclasses.
 */
using Pelnerix.OMG.Games.Data;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds generic information about rewards
    /// </summary>
    [EditionName("AbstractRewardOfferingDetails")]
    public abstract class AbstractRewardOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// Each instance gets its own new reward object as a default, so Reward is non-null until
        /// it is set to null. The reward constructor overwrites this default.
        /// </summary>
        private AbstractRewardItemData m_reward = new KamaRewardItemData(10, 10);

        public AbstractRewardOfferingDetailsData()
        {
        }

        public AbstractRewardOfferingDetailsData(AbstractRewardItemData reward)
        {
            this.m_reward = reward;
        }

        public AbstractRewardItemData Reward { get { return this.m_reward; } set { this.m_reward = value; } }
    }
}
