/*
 * Loads every GodDataAsset from a named bundle and indexes it by its God type, so that GetGodData
 * can look up one god and enumeration yields all assets. Initialize logs an error and returns
 * false when the bundle gives null or no assets, and leaves the map empty in that case.
 */
using System.Collections;
using System.Collections.Generic;

using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using Assets.Code.Core.Extensions;
using UnityEngine;

namespace Assets.Code.Game.Datas.God
{
    public class GodDataDictionary :  IEnumerable<GodDataAsset>
    {
        /// <summary>
        /// Protected so that subclasses can read or fill the same map.
        /// </summary>
        protected readonly IDictionary<com.pelnerix.omg.data.God, GodDataAsset> m_godDatas = new Dictionary<com.pelnerix.omg.data.God, GodDataAsset>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Initialize(string bundleName)
        {
            var godDataAssets = AssetBundleManager.LoadAllAssetsImmediate<GodDataAsset>(bundleName);
            if (godDataAssets == null)
            {
                Debug.LogError("[GodDataDictionary] Could not find any GodDataAsset in bundle named '" + bundleName + "'.");
                return false;
            }

            int length = godDataAssets.Length;
            if(length == 0)
            {
                Debug.LogError("[GodDataDictionary] Could not find any GodDataAsset in bundle named '" + bundleName + "'.");
                return false;
            }

            for (int i = 0; i < length; i++)
            {
                var godData = godDataAssets[i];
                // Add throws on a duplicate Type, which includes calling Initialize twice on the
                // same bundle.
                m_godDatas.Add(godData.Type, godData);
            }

            return true;
        }

        public IEnumerator<GodDataAsset> GetEnumerator()
        {
            return m_godDatas.Values.GetEnumerator();
        }

        public GodDataAsset GetGodData(com.pelnerix.omg.data.God god)
        {
            return m_godDatas.GetIfExists(god);
        }
    }
}
