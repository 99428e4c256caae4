/*
 * Holds an offering sheet for editing: its id, the list of offering ids it groups and the reward
 * granted on completion.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Offering data is used to contain basic informations about the shop title
    /// </summary>
    [EditionName("OfferingSheet")]
    public class OfferingSheetData
    {
        private OfferingSheetId m_id;
        /// <summary>
        /// Defaults to a KamaRewardItemData built with 10 and 10; the two-argument constructor
        /// replaces it with whatever is passed, null included.
        /// </summary>
        private AbstractRewardItemData m_completionReward = new KamaRewardItemData(10, 10);
        /// <summary>
        /// Starts as an empty list under both constructors, because field initializers run before
        /// either body and neither body reassigns it; only the setter can replace it.
        /// </summary>
        [EditionClass("OfferingSelectorGUI")]
        private List<OfferingId> m_offerings = new List<OfferingId>();

        public OfferingSheetData()
        {
        }

        public OfferingSheetData(OfferingSheetId id, AbstractRewardItemData completionReward)
        {
            m_id = id;
            m_completionReward = completionReward;
        }

        public OfferingSheetId Id
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }

        public AbstractRewardItemData CompletionReward
        {
            get
            {
                return m_completionReward;
            }

            set
            {
                m_completionReward = value;
            }
        }

        public List<OfferingId> Offerings
        {
            get
            {
                return m_offerings;
            }

            set
            {
                m_offerings = value;
            }
        }
    }
}
