/*
 * Editor-side asset for one offering sheet that stores a sheet id, a display order and an offering
 * type. Its data is saved as "offeringSheets/<id>.json". New data gets the id and a reward item
 * built from two values of 10.
 */
using Assets.Code.Game.Offerings;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Configurations
{
	public class OfferingsSheetAsset : SerializableData<OfferingSheetData>, IDataConfiguration
	{
		[SerializeField]
		[NonEditable]
		private uint m_id;

		[NonEditable]
		[SerializeField]
		private int m_displayOrder;

		[SerializeField]
		[NonEditable]
		private OfferingType m_offeringType;

		/// <summary>
		/// Exposes the raw uint as the typed sheet id, and the cast performs no range check.
		/// </summary>
		public OfferingSheetId Id => (OfferingSheetId)m_id;

		public int displayOrder
		{
			get
			{
				return m_displayOrder;
			}
			set
			{
				m_displayOrder = value;
			}
		}

		public OfferingType OfferingType
		{
			get
			{
				return m_offeringType;
			}
			set
			{
				m_offeringType = value;
			}
		}

		public override string GetFileName()
		{
			return "offeringSheets/" + m_id + ".json";
		}

		public override OfferingSheetData CreateNewData()
		{
			return new OfferingSheetData((OfferingSheetId)m_id, new KamaRewardItemData(10, 10));
		}
	}
}
