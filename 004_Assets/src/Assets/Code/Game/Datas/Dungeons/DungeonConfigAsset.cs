/*
 * Holds the editor-set configuration for one dungeon: a numeric id, a display order, prefab and
 * sprite paths, and a menu-enter sound. The id sets both the JSON file name and the id written
 * into fresh data by CreateNewData. Each Load...Immediate method loads synchronously from a bundle
 * whose name is built from this asset's own Unity object name.
 */
using System;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.Dungeons
{
    public class DungeonConfigAsset : SerializableData<DungeonConfigData>
    {
        /// <summary>
        /// Raw stored id. Id casts it to DungeonId and GetFileName embeds it, so changing it points
        /// the asset at a different JSON file.
        /// </summary>
        [NonEditable, SerializeField]
        private uint m_uuid;
        [SerializeField]
        private uint m_order;
        [SerializeField]
        private PrefabPath m_dungeonItemPrefab;
        [SerializeField]
        private PrefabPath m_dungeonRoomItemPrefab;
        [SerializeField]
        private PrefabPath m_dungeonRoomSelectedPrefab;
        [SerializeField]
        private SpritePath[] m_illustrationRoom;
        [SerializeField]
        private FMODAsset m_menuEnterSound;

        public DungeonId Id
        {
            get { return (DungeonId)m_uuid; }
        }

        public override string GetFileName()
        {
            // For m_uuid 12 this gives "dungeons/12.json".
            return "dungeons/" + m_uuid + ".json";
        }

        public override DungeonConfigData CreateNewData()
        {
            DungeonConfigData data = new DungeonConfigData();
            // Seeding the id keeps newly created data matched to the asset that created it.
            data.Id = Id;
            return data;
        }


        public UInt32 Order
        {
            get { return m_order; }
            set { m_order = value; }
        }
		
        public PrefabPath DungeonItemPrefab
        {
            get { return m_dungeonItemPrefab; }
        }

        public DungeonItem LoadDungeonItemImmediate()
        {
            // The bundle name comes from this asset's name, so renaming the asset changes which
            // bundle the prefab is loaded from.
            return m_dungeonItemPrefab.LoadImmediate<DungeonItem>(AssetBundleUtility.GetDungeonBundleName(name));
        }

        public PrefabPath DungeonRoomItemPrefab
        {
            get { return m_dungeonRoomItemPrefab; }
        }

        public DungeonRoomItem LoadDungeonRoomItemImmediate()
        {
            return m_dungeonRoomItemPrefab.LoadImmediate<DungeonRoomItem>(AssetBundleUtility.GetDungeonBundleName(name));
        }

        public PrefabPath DungeonRoomSelectedPrefab
        {
            get { return m_dungeonRoomSelectedPrefab; }
        }

        public DungeonRoomItem LoadDungeonRoomSelectedImmediate()
        {
            // Loaded as the same DungeonRoomItem component type as the plain room item.
            return m_dungeonRoomSelectedPrefab.LoadImmediate<DungeonRoomItem>(AssetBundleUtility.GetDungeonBundleName(name));
        }

        public SpritePath[] IllustrationRoom
        {
            get { return m_illustrationRoom; }
        }

        public Sprite LoadIllustrationRoomImmediate(int index)
        {
            // The index must lie within m_illustrationRoom. An index outside the array throws
            // IndexOutOfRangeException.
            return m_illustrationRoom[index].LoadImmediate(AssetBundleUtility.GetDungeonBundleName(name));
        }

        public FMODAsset MenuEnterSound
        {
            get { return m_menuEnterSound; }
        }
    }
}
