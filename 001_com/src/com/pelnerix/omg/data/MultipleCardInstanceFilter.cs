using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Filter cards that are the same as the card instance include
    /// </summary>
    [EditionName("MultipleCardInstanceFilter")]
    public class MultipleCardInstanceFilter : CardsFilter
    {
        /// <summary>
        /// Instance ids to match; starts empty rather than null.
        /// </summary>
        private List<int> m_instanceId = new List<int>();

        public MultipleCardInstanceFilter()
        {
        }

        public List<int> InstanceId { get { return this.m_instanceId; } set { this.m_instanceId = value; } }
    }
}
