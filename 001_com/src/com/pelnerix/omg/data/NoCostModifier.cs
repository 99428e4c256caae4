/*
 * A CostModifier subtype with no fields, so only its type carries meaning.
 */
using System.ComponentModel;

namespace com.pelnerix.omg.data
{
    [EditionName("NoCostModifier")]
    [Description("Pas de changement du cout de la carte")]
    public class NoCostModifier : CostModifier
    {
        public NoCostModifier()
        {
        }
    }
}
