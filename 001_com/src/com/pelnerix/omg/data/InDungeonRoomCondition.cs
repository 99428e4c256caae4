/*
 * Condition kind, under AbstractCondition, that holds one DungeonRoomId in DungeonRoomIds. The
 * parameterless constructor leaves it at its default value.
 */
namespace com.pelnerix.omg.data
{
[EditionName("InDungeonRoomCondition")]
public class InDungeonRoomCondition : AbstractCondition
{
    public InDungeonRoomCondition()
    {
    }

    public InDungeonRoomCondition(
        DungeonRoomId dungeonRoomIds)
    {
        m_dungeonRoomIds = dungeonRoomIds;
    }

    public DungeonRoomId DungeonRoomIds
    {
        get
        {
            return m_dungeonRoomIds;
        }
        set
        {
            m_dungeonRoomIds = value;
        }
    }



    private DungeonRoomId m_dungeonRoomIds;
}
}
