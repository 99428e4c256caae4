using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for puzzle piece details for Action-Scripts.
    /// </summary>
    [EditionName("PuzzlePieceOfferingDetails")]
    public class PuzzlePieceOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// Offering details kind with no fields of its own.
        /// </summary>
        public PuzzlePieceOfferingDetailsData()
        {
        }
    }
}
