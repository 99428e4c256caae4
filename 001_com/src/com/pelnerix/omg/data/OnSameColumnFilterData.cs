/*
 * Target filter described as matching the same row, left to right. FirstOnly defaults to false and
 * is only stored here, either through the one-argument constructor or through the setter.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("La même rangée (gauche-droite)")]
    [EditionName("OnSameColumnFilter")]
    public class OnSameColumnFilterData : TargetFilterData
    {
        private bool m_firstOnly;

        public OnSameColumnFilterData()
        {
        }

        public OnSameColumnFilterData(bool firstOnly)
        {
            m_firstOnly = firstOnly;
        }
        public bool FirstOnly
        {
            get
            {
                return m_firstOnly;
            }
            set
            {
                m_firstOnly = value;
            }
        }
    }
}
