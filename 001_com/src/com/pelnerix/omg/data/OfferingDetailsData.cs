using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Summarizes all existing offering details for Action-Scripts.
    /// </summary>
    [EditionName("OfferingDetails")]
    public abstract class OfferingDetailsData
    {
        /// <summary>
        /// Base for every offering details kind; it carries no data of its own.
        /// </summary>
        public OfferingDetailsData()
        {
        }
    }
}
