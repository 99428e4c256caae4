/*
 * Configuration for one dungeon: its id plus its DungeonRoomData entries, kept in list order.
 * Rooms starts as an empty list, so rooms can be added without a null check unless the setter
 * assigns null.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("DungeonConfig")]
public class DungeonConfigData
{
    public DungeonConfigData()
    {
    }

    public DungeonConfigData(
        DungeonId id)
    {
        m_id = id;
    }

    public DungeonId Id
    {
        get
        {
            return m_id;
        }
        set
        {
            m_id = value;
        }
    }

    public List<DungeonRoomData> Rooms
    {
        get
        {
            return m_rooms;
        }
        set
        {
            m_rooms = value;
        }
    }



    private DungeonId m_id;
    private List<DungeonRoomData> m_rooms = new List<DungeonRoomData>();
}
}
