/*
 * One dungeon room: its id, a kama cost for entry, a kama cost for cards, and the trading card ids
 * tied to it. The three-argument constructor sets the id and both costs but not the card list,
 * which starts empty and is filled afterwards. Parameterless construction gives costs of 0.
 */
using System.Collections.Generic;

namespace com.pelnerix.omg.data
{
[EditionName("DungeonRoom")]
public class DungeonRoomData
{
    public DungeonRoomData()
    {
    }

    public DungeonRoomData(
        DungeonRoomId roomId,
        int entryKamaCost,
        int cardsKamaCost)
    {
        m_roomId = roomId;
        m_entryKamaCost = entryKamaCost;
        m_cardsKamaCost = cardsKamaCost;
    }

    public DungeonRoomId RoomId
    {
        get
        {
            return m_roomId;
        }
        set
        {
            m_roomId = value;
        }
    }

    public int EntryKamaCost
    {
        get
        {
            return m_entryKamaCost;
        }
        set
        {
            m_entryKamaCost = value;
        }
    }

    public int CardsKamaCost
    {
        get
        {
            return m_cardsKamaCost;
        }
        set
        {
            m_cardsKamaCost = value;
        }
    }

    public List<TradingCardId> TradingCards
    {
        get
        {
            return m_tradingCards;
        }
        set
        {
            m_tradingCards = value;
        }
    }



    /// <summary>
    /// The Order values run 0 to 3 in declaration order; a new field would take 4 to continue the
    /// sequence.
    /// </summary>
    [Order(0)]
    private DungeonRoomId m_roomId;
    [Order(1)]
    private int m_entryKamaCost;
    [Order(2)]
    private int m_cardsKamaCost;
    /// <summary>
    /// Initialised to an empty list so a room built by either constructor can have cards added
    /// directly.
    /// </summary>
    [Order(3)]
    [EditionClass("TradingCardSelectorGUI")]
    private List<TradingCardId> m_tradingCards = new List<TradingCardId>();
}
}
