/*
 * Holds the settings of a dynamic value built from a count of Dofus. Four state flags pick which
 * Dofus qualify: unrevealed, revealed and not destroyed, destroyed real and destroyed fake. A
 * PlayerTarget team filter, an amount per Dofus and a fixed amount complete the settings. Per the
 * class Description, a Dofus counts when at least one selected criterion holds, so the flags act
 * as alternatives. The class only stores these values, through two constructors and read-write
 * properties, and computes nothing itself.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Under the at-least-one rule, turning on more flags widens the set. For example, Revealed
    /// plus DestroyedReal counts Dofus that are either revealed and intact or really destroyed.
    /// </summary>
    [Description("Number of Dofus (dofus counts if at least one criterion is valid)")]
    [EditionName("NumberOfDofus")]
    public class NumberOfDofus : DynamicValue
    {
        /*PROTOGEN_FIELDNAME:unrevealed*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
        private bool m_unrevealed;
        /*PROTOGEN_FIELDNAME:unrevealed*/

        /*PROTOGEN_FIELDNAME:revealed*/
//{ PROTOGEN_CUSTOM        
        [Description("revealed, not destroyed")]
        private bool m_revealed;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:revealed*/

        /*PROTOGEN_FIELDNAME:destroyedReal*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
        private bool m_destroyedReal;
        /*PROTOGEN_FIELDNAME:destroyedReal*/

        /*PROTOGEN_FIELDNAME:destroyedFake*/
//{ PROTOGEN_CUSTOM        
        private bool m_destroyedFake;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:destroyedFake*/

        /*PROTOGEN_FIELDNAME:teamFilter*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
        private PlayerTarget m_teamFilter;
        /*PROTOGEN_FIELDNAME:teamFilter*/

        /*PROTOGEN_FIELDNAME:valuePerDofus*/
//{ PROTOGEN_CUSTOM        
        private int m_valuePerDofus;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:valuePerDofus*/

        /*PROTOGEN_FIELDNAME:fixedValue*//*Warning : Handmade generated part bellow { ... } end of handmade part !*/
        private int m_fixedValue;
        /*PROTOGEN_FIELDNAME:fixedValue*/

        public NumberOfDofus()
        {
        }

        /// <summary>
        /// Sets every setting at once. The parameterless constructor instead leaves all four flags
        /// false, so no criterion is selected, with both amounts at 0 and TeamFilter at its
        /// default.
        /// </summary>
        public NumberOfDofus(bool unrevealed, bool revealed, bool destroyedReal, bool destroyedFake, PlayerTarget teamFilter, int valuePerDofus, int fixedValue)
        {
            m_unrevealed = unrevealed;
            m_revealed = revealed;
            m_destroyedReal = destroyedReal;
            m_destroyedFake = destroyedFake;
            m_teamFilter = teamFilter;
            m_valuePerDofus = valuePerDofus;
            m_fixedValue = fixedValue;
        }

        public bool Unrevealed
        {
            get
            {
                return m_unrevealed;
            }
            set
            {
                m_unrevealed = value;
            }
        }

        /// <summary>
        /// Per its field's Description, this covers Dofus that are revealed and not destroyed, so
        /// it does not overlap the two destroyed flags.
        /// </summary>
        public bool Revealed
        {
            get
            {
                return m_revealed;
            }
            set
            {
                m_revealed = value;
            }
        }

        public bool DestroyedReal
        {
            get
            {
                return m_destroyedReal;
            }
            set
            {
                m_destroyedReal = value;
            }
        }

        public bool DestroyedFake
        {
            get
            {
                return m_destroyedFake;
            }
            set
            {
                m_destroyedFake = value;
            }
        }

        public PlayerTarget TeamFilter
        {
            get
            {
                return m_teamFilter;
            }
            set
            {
                m_teamFilter = value;
            }
        }

        /// <summary>
        /// Plain integer with no range check, so zero or negative amounts are stored as given, as
        /// is FixedValue.
        /// </summary>
        public int ValuePerDofus
        {
            get
            {
                return m_valuePerDofus;
            }
            set
            {
                m_valuePerDofus = value;
            }
        }

        public int FixedValue
        {
            get
            {
                return m_fixedValue;
            }
            set
            {
                m_fixedValue = value;
            }
        }
    }
}
