/*
 * Represents one offering. It takes its type from its asset and keeps its origin, a settable
 * status and a display index. The index is set after construction and formatted into a number
 * label or an identifier label.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using Assets.Code.Game.Datas.Configurations;

namespace Assets.Code.Game.Offerings
{
    public class Offering
    {
        public readonly OfferingAsset Asset;
        public readonly OfferingType Type;
        public readonly OfferingOrigin Origin;
        public OfferingStatus Status { get; set; }

        /// <summary>
        /// Stays -1 until SetIndex is called, so an offering that was never indexed shows "-01".
        /// </summary>
        private int m_index = -1;

        public Offering(OfferingAsset asset, OfferingOrigin origin)
        {
            Asset = asset;
            Type = asset.GetOfferingType();
            Origin = origin;
        }

        public string DisplayedIndex()
        {
            // Pads to two digits: 3 gives "03", 12 gives "12".
            return string.Format("{0:00}", m_index);
        }

        public string DisplayedIdentifierText()
        {
            // For Eliacube offerings the label is the localized type text followed by " 0" when
            // the index is 1 and " 00" otherwise; the index value itself is not printed.
            if (Type == OfferingType.Eliacube)
                return string.Format(i18n.DisplayedText(Type) + (m_index == 1 ? " 0" : " 00"));

            // For other types the label is the localized type text, a space and the two-digit
            // index, for example the type text plus " 07" for index 7.
            return string.Format("{0} {1:00}", i18n.DisplayedText(Type), m_index);
        }

        public void SetIndex(int i)
        {
            m_index = i;
        }
    }
}
