/*
 * Reward item data that names one offering by its OfferingId.
 */
namespace com.pelnerix.omg.data
{
	[EditionName("OfferingRewardItem")]
	public class OfferingRewardItemData : AbstractRewardItemData
	{
		/// <summary>
		/// Tagged with edition class OfferingSelectorGUI; it stays 0 until a constructor argument
		/// or the setter replaces it.
		/// </summary>
		[EditionClass("OfferingSelectorGUI")]
		private OfferingId m_offeringId = 0;

		public OfferingRewardItemData()
		{
		}

		public OfferingRewardItemData(OfferingId offeringId)
		{
			m_offeringId = offeringId;
		}

		public OfferingId OfferingId
		{
			get { return m_offeringId; }
			set { m_offeringId = value; }
		}
	}
}
