/*
 * Offering details that hold one video address as a string.
 */
using System;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Holds expected metadata for Video details for Action-Scripts.
    /// </summary>
    [EditionName("VideoOfferingDetails")]
    public class VideoOfferingDetailsData : OfferingDetailsData
    {
        /// <summary>
        /// Starts as a non-empty prefix string, so Url is never null unless a caller passes or sets
        /// null.
        /// </summary>
        private string m_url = "http://";

        public VideoOfferingDetailsData()
        {
        }

        public VideoOfferingDetailsData(string url)
        {
            this.m_url = url;
        }

        public string Url { get { return this.m_url; } set { this.m_url = value; } }
    }
}
