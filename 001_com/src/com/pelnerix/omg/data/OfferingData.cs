using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for an offering details and the relation with it's offering for Action-Scripts.
    /// </summary>
    [EditionName("Offering")]
    public class OfferingData
    {
        private OfferingId m_id;
        /// <summary>
        /// Defaults to background details, so Details is not null when only the parameterless
        /// constructor runs.
        /// </summary>
        private OfferingDetailsData m_details = new BackgroundOfferingDetailsData();

        public OfferingData()
        {
        }

        /// <summary>
        /// Details is stored as passed, so a null here replaces the background default.
        /// </summary>
        public OfferingData(OfferingId id, OfferingDetailsData details)
        {
            this.m_id = id;
            this.m_details = details;
        }

        public OfferingId Id { get { return this.m_id; } set { this.m_id = value; } }

        public OfferingDetailsData Details { get { return this.m_details; } set { this.m_details = value; } }
    }
}
