/*
 * Card configuration type with an editor name but no fields or behavior.
 */
using Pelnerix.Framework.Helpers;

namespace com.pelnerix.omg.data
{
    [EditionName("CardConfig")]
    public class CardConfigData
    {
        public CardConfigData()
        {
        }

    }
}
