/*
 * Dynamic value settings for counting the cards needed to fill a hand, with a target-or-owner
 * switch and an optional cap.
 */
using Pelnerix.OMG.Core;
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NumberOfCardsToFillHand")]
    [Description("Number of cards needed to fill a player hand (can set max card)")]
    public class NumberOfCardsToFillHandValue : DynamicValue
    {
        private bool m_relativeToTargetInstedOfOwner;
        /// <summary>
        /// Nullable so that the absence of a cap can be expressed. With the parameterless
        /// constructor, the two fields stay false and null.
        /// </summary>
        private int? m_maxCardInHand;

        public NumberOfCardsToFillHandValue()
        {
        }

        public NumberOfCardsToFillHandValue(bool relativeToTargetInstedOfOwner, int? maxCardInHand)
        {
            this.m_relativeToTargetInstedOfOwner = relativeToTargetInstedOfOwner;
            this.m_maxCardInHand = maxCardInHand;
        }

        public bool RelativeToTargetInstedOfOwner { get { return this.m_relativeToTargetInstedOfOwner; } set { this.m_relativeToTargetInstedOfOwner = value; } }

        public int? MaxCardInHand { get { return this.m_maxCardInHand; } set { this.m_maxCardInHand = value; } }
    }
}
