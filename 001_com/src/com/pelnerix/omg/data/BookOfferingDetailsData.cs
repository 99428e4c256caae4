using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for Book details for Action-Scripts.
    /// </summary>
    [EditionName("BookOfferingDetails")]
    public class BookOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// Offering details kind with no fields of its own.
        /// </summary>
        public BookOfferingDetailsData()
        {
        }
    }
}
