/*
 * Wraps a sheet asset as a runtime offering sheet. Its completion reward, type, display order and
 * id are read through from the asset on each access. The offerings are resolved once, at
 * construction, into Offering objects, and the sheet's status can be set freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Datas.Configurations;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
    public class OfferingsSheet
    {
        public OfferingSheetState Status { get; set; }
        public AbstractRewardItemData CompletionReward { get { return m_asset.Data.CompletionReward; } }
        public OfferingType OfferingType { get { return m_asset.OfferingType; } }
        public int displayOrder { get { return m_asset.displayOrder; } }
        public List<Offering> Offerings { get { return m_offerings; } }
        public OfferingSheetId Id { get { return m_asset.Id; } }

        private readonly OfferingsSheetAsset m_asset;
        private readonly List<Offering> m_offerings;

        public OfferingsSheet(OfferingsSheetAsset asset, Func<OfferingId, Offering> provider)
        {
            m_asset = asset;
            // Each OfferingId in the asset data is passed to the provider, in the asset's order,
            // and the results are stored once; later changes to the asset's list do not reach
            // m_offerings.
            m_offerings = m_asset.Data.Offerings.Select(provider).ToList();
        }
    }
}
