/*
 * A CostModifierWithValue subtype that adds one flag. According to its Description attribute,
 * setting FinalModification to true means no later cost modification is allowed.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("SetCostModifier")]
    [Description("Force le cout de la carte")]
    public class SetCostModifier : CostModifierWithValue
    {
        [Description("If true, no more modifications will be allowed after this one")]
        private bool m_finalModification;

        /// <summary>
        /// Leaves FinalModification false, so later modifications stay allowed unless it is set.
        /// </summary>
        public SetCostModifier()
        {
        }

        public SetCostModifier(bool finalModification)
        {
            m_finalModification = finalModification;
        }

        public bool FinalModification
        {
            get
            {
                return m_finalModification;
            }

            set
            {
                m_finalModification = value;
            }
        }
    }
}
