/*
 * Indexes booster assets by their id, filled either from an asset bundle or from an array.
 * Enumeration yields the stored assets, and GetBooster looks one up by id.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Datas.Boosters
{
    public class BoostersDictionary : IEnumerable<BoosterAsset>
    {
        readonly IDictionary<BoosterId, BoosterAsset> m_boosters = new Dictionary<BoosterId, BoosterAsset>();
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<BoosterAsset> GetEnumerator()
        {
            return m_boosters.Values.GetEnumerator();
        }

        /// <summary>
        /// Loads every BoosterAsset in the bundle synchronously. It returns false only when that
        /// load gives null; otherwise all assets are added and it returns true.
        /// </summary>
        public bool Initialize(string bundleName)
        {
            var assets = AssetBundleManager.LoadAllAssetsImmediate<BoosterAsset>(bundleName);
            if (assets == null)
            {
                return false;
            }
            Initialize(assets);
            return true;
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate id. This includes a second call with assets already
        /// present, and entries added before the duplicate stay in the map.
        /// </summary>
        public void Initialize(BoosterAsset[] assets)
        {
            int assetCount = assets.Length;
            for (int i = 0; i < assetCount; ++i)
            {
                BoosterAsset asset = assets[i];
                m_boosters.Add(asset.Id, asset);
            }
        }

        public BoosterAsset GetBooster(BoosterId id)
        {
            return m_boosters.GetIfExists(id);
        }
    }
}
