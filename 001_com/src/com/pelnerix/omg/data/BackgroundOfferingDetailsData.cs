using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for Offering background details for Action-Scripts.
    /// </summary>
    [EditionName("BackgroundOfferingDetails")]
    public class BackgroundOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// Offering details kind with no fields of its own; OfferingData uses it as its default.
        /// </summary>
        public BackgroundOfferingDetailsData()
        {
        }
    }
}
