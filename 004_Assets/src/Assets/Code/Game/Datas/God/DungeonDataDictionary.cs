/*
 * Indexes every DungeonConfigAsset in one asset bundle so a dungeon can be found by its id or by
 * any of its rooms, and rooms can be walked backwards in their dungeon's order. Initialize must
 * run first: it loads the assets, makes each one load its data, and fills three maps. The lookup
 * methods only read those maps and return null when a key is missing. Enumeration yields the
 * stored dungeon assets.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.God
{
    public class DungeonDataDictionary : IEnumerable<Dungeons.DungeonConfigAsset>
    {
        private readonly IDictionary<DungeonId, Dungeons.DungeonConfigAsset> m_dungeons = new Dictionary<DungeonId, Dungeons.DungeonConfigAsset>();
        private readonly IDictionary<DungeonRoomId, DungeonId> m_dungeonsByRooms = new Dictionary<DungeonRoomId, DungeonId>();
        private readonly IDictionary<DungeonRoomId, DungeonRoomId> m_previousRooms = new Dictionary<DungeonRoomId, DungeonRoomId>();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool Initialize(string bundleName)
        {
            Dungeons.DungeonConfigAsset[] dungeonConfigAssets = AssetBundleManager.LoadAllAssetsImmediate<Dungeons.DungeonConfigAsset>(bundleName);
            // A null result and an empty array are both treated as failure. The method returns
            // false and leaves all three maps untouched.
            if (dungeonConfigAssets == null)
            {
                Debug.LogError("[DungeonDataDictionary] Could not find any DungeonConfigAsset in bundle named '" + bundleName + "'.");
                return false;
            }

            int length = dungeonConfigAssets.Length;
            if (length == 0)
            {
                Debug.LogError("[DungeonDataDictionary] Could not find any DungeonConfigAsset in bundle named '" + bundleName + "'.");
                return false;
            }

            for (int i = 0; i < length; ++i)
            {
                Dungeons.DungeonConfigAsset dungeon = dungeonConfigAssets[i];

                // Data.Rooms is read just below, so the data must be loaded before that.
                dungeon.LoadData();

                // Dictionary.Add throws on a repeated dungeon id. The same holds below for a room
                // id listed twice, even across dungeons. Initialization then stops, and the
                // dungeons already added stay in the maps.
                m_dungeons.Add(dungeon.Id, dungeon);

                // Reset for each dungeon, so the chain of previous rooms never crosses from one
                // dungeon into the next.
                DungeonRoomId? previousRoom = null;

                foreach (DungeonRoomData room in dungeon.Data.Rooms)
                {
                    // Link room with his parent dungeon
                    m_dungeonsByRooms.Add(room.RoomId, dungeon.Id);

                    // Retrieve previous room if any
                    if (previousRoom != null)
                    {
                        // For rooms A, B and C in that order, this stores B→A and C→B. The first
                        // room A gets no entry, so GetPreviousRoom(A) returns null.
                        m_previousRooms.Add(room.RoomId, previousRoom.Value);
                    }
                    previousRoom = room.RoomId;
                }
            }

            return true;
        }

        public IEnumerator<Dungeons.DungeonConfigAsset> GetEnumerator()
        {
            return m_dungeons.Values.GetEnumerator();
        }

        public Dungeons.DungeonConfigAsset GetDungeon(DungeonId id)
        {
            // Uses null as the fallback when no dungeon has this id.
            return m_dungeons.GetIfExists(id, null);
        }

        public Dungeons.DungeonConfigAsset GetDungeonFromRoom(DungeonRoomId id)
        {
            DungeonId dungeonId;
            // A room that is known but whose dungeon is missing still ends up as null through
            // GetDungeon.
            if (m_dungeonsByRooms.TryGetValue(id, out dungeonId))
            {
                return GetDungeon(dungeonId);
            }
            return null;
        }

        public DungeonRoomId? GetPreviousRoom(DungeonRoomId id)
        {
            DungeonRoomId roomId;
            if (m_previousRooms.TryGetValue(id, out roomId))
            {
                return roomId;
            }
            return null;
        }
    }
}
