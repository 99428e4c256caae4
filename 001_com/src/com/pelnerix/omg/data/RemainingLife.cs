/*
 * Settings of a dynamic value that, per its Description, reads remaining life without counting
 * armor. A single flag selects whose life is read, the target's or the source's.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [Description("Remaining life (armor is not taken in account)")]
    [EditionName("RemainingLife")]
    public class RemainingLife : DynamicValue
    {
        /*PROTOGEN_FIELDNAME:lifeOfTargetInsteadOfSource*/
//{ PROTOGEN_CUSTOM        
        private bool m_lifeOfTargetInsteadOfSource;
//} PROTOGEN_CUSTOM
        /*PROTOGEN_FIELDNAME:lifeOfTargetInsteadOfSource*/

        public RemainingLife()
        {
        }

        /// <summary>
        /// The parameterless constructor leaves the flag false, which selects the source.
        /// </summary>
        public RemainingLife(bool lifeOfTargetInsteadOfSource)
        {
            m_lifeOfTargetInsteadOfSource = lifeOfTargetInsteadOfSource;
        }

        public bool LifeOfTargetInsteadOfSource
        {
            get
            {
                return m_lifeOfTargetInsteadOfSource;
            }
            set
            {
                m_lifeOfTargetInsteadOfSource = value;
            }
        }
    }
}
