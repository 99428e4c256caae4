/*
 * Holds the dungeon screen state: the room selected now and the one selected last, the bought
 * room, and a table of rooms. SetRooms fills that table by joining the server's room prices with
 * the configured room data and the done list. Until SetRooms has run, GetRoom, GetSelectedRoom and
 * GetRoomData find nothing. Both room selections fall back to the first room of the first
 * configured dungeon, and HasSelectedRoom reports only an explicit choice. Room.IsBuyable and the
 * card counts read global profile and configuration state, not just this instance.
 */
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.GamesDungeonPublicProtocol;
using Assets.Code.Core.Extensions;
using Assets.Code.Game.Datas.Dungeons;
using Assets.Code.Game.Datas.God;
using com.pelnerix.omg.data;
using UnityEngine;

public class DungeonStateModel : IDungeonCardCounter
{
	private readonly DungeonDataDictionary m_dungeonDico;

	public Assets.Code.Game.Main.DungeonStep Step;

	public DungeonStateModel(DungeonDataDictionary dungeonDico)
	{
		m_dungeonDico = dungeonDico;
		try
		{
			ResetSelectedRoom();
		}
		catch (System.Exception e)
		{
			Debug.LogError("Need at least a dungeon, with a room " + e.Message);
		}
	}

	public Deck SelectedDeck
	{
		// Looked up again on every read, so it follows changes to the stored preference id.
		get { return OmgMain.PlayerProfile.GetDeck(PlayerPreferences.LastDungeonDeckId); }
	}

	public Assets.Code.Game.Main.MatchSummary LastMatchSummary { get; set; }

	public DungeonRoomId BoughtRoom { get; set; }

	private DungeonRoomId? m_selectedRoom;
	private DungeonRoomId? m_lastSelectedRoom;

	private readonly Dictionary<DungeonRoomId, Room> m_rooms = new Dictionary<DungeonRoomId, Room>();


	public Room GetRoom(DungeonRoomId roomId)
	{
		// The null is the value returned when the id has no entry.
		return m_rooms.GetIfExists(roomId, null);
	}

	public DungeonRoomId LastSelectedRoom
	{
		get { return m_lastSelectedRoom.HasValue ? m_lastSelectedRoom.Value : DefaultRoom; }
		set { m_lastSelectedRoom = value; }
	}

	public DungeonRoomId SelectedRoom
	{
		get { return m_selectedRoom.HasValue ? m_selectedRoom.Value : DefaultRoom; }
		set { m_selectedRoom = value; }
	}

	public DungeonRoomId DefaultRoom
	{
		// First() throws on an empty dungeon dictionary, and [0] throws if the first dungeon has
		// no rooms.
		get { return m_dungeonDico.First().Data.Rooms[0].RoomId; }
	}

	public bool HasSelectedRoom
	{
		get { return m_selectedRoom.HasValue; }
	}

	public bool HasSelectedDungeon
	{
		// A dungeon is derived from its room, so having a room selected means having a dungeon
		// selected.
		get { return HasSelectedRoom; }
	}


	public DungeonConfigAsset SelectedDungeon
	{
		get { return m_dungeonDico.GetDungeonFromRoom(SelectedRoom); }
	}

	public Room GetSelectedRoom()
	{
		return m_rooms.GetIfExists(SelectedRoom, null);
	}

	public DungeonRoomData GetRoomData(DungeonRoomId roomId)
	{
		var room = GetRoom(roomId);
		return room == null ? null : room.Data;
	}

	public void ResetSelectedRoom()
	{
		m_selectedRoom = null;
	}

	public IEnumerable<DungeonConfigAsset> AllDungeons
	{
		get
		{
			return m_dungeonDico;
		}
	}

	public void SetRooms(DungeonStatesEvent.Types.RoomsData roomsData, IEnumerable<DungeonRoomId> roomsDoneList)
	{
		// ToDictionary throws if the same room id appears in two configured dungeons.
		Dictionary<DungeonRoomId, DungeonRoomData> rooms = m_dungeonDico
			.SelectMany(d => d.Data.Rooms)
			.ToDictionary(
				r => r.RoomId,
				r => r);

		HashSet<DungeonRoomId> roomsDone = new HashSet<DungeonRoomId>(roomsDoneList);

		// Rooms missing from the new server data must not stay from an earlier call.
		m_rooms.Clear();

		for (int i = 0; i < roomsData.RoomsCount; i++)
		{
			var uprData = roomsData.GetRooms(i);
			var roomId = new DungeonRoomId(uprData.RoomId);
			var dataRoom = rooms.GetIfExists(roomId, null);
			var previousId = m_dungeonDico.GetPreviousRoom(roomId);


			var room = new Room(
				dataRoom,
				uprData.CostInKamas,
				uprData.CardsCostInKamas);

			room.PreviousRoomId = previousId;
			room.IsDone = roomsDone.Contains(roomId);
			// Add throws if the server data lists the same room id twice.
			m_rooms.Add(roomId, room);
		}
	}


	public class Room
	{
		private readonly DungeonRoomData m_data;
		public Room(DungeonRoomData data, uint kamaCost, uint cardsCost)
		{
			m_data = data;
			KamaCost = kamaCost;
			CardsCost = cardsCost;
		}

		public DungeonRoomId Id
		{
			get { return m_data.RoomId; }
		}
		public DungeonRoomId? PreviousRoomId { get; set; }

		public DungeonRoomData Data
		{
			get { return m_data; }
		}

		public uint KamaCost { get; private set; }
		public uint CardsCost { get; private set; }

		public bool IsDone { get; set; }

		public bool IsBuyable
		{
			get
			{
				// Reads the model held by the global profile, not necessarily the one that created
				// this room.
				var dungeonsStates = OmgMain.PlayerProfile.DungeonStateModel;

				bool isAlreadyBought = dungeonsStates.BoughtRoom == Id;

				Room previousRoom = null;
				if (PreviousRoomId != null)
				{
					previousRoom = dungeonsStates.GetRoom(PreviousRoomId.Value);
				}

				// For example, room B with previous room A is buyable only while B is not the
				// bought room and A is done. A room with no previous id, or whose previous room
				// was not loaded, has no prerequisite.
				return !isAlreadyBought && (previousRoom == null || previousRoom.IsDone);
			}
		}
	}

	private bool OwnsAnyCard(DungeonRoomData room)
	{
		if (room == null) return false;
		return GetOwnedCardCountFor(room.RoomId) > 0;
	}

	public int GetOwnedCardCountFor(DungeonConfigAsset dungeon)
	{
		return dungeon.Data.Rooms.Sum(room => GetOwnedCardCountFor(room.RoomId));
	}

	public int GetOwnedCardCountFor(DungeonRoomId roomId)
	{
		// The room must have been loaded by SetRooms, otherwise room is null here.
		var room = GetRoomData(roomId);
		int ownedCardCount = 0;
		foreach (var cardId in room.TradingCards)
		{
			var rarity = GameSingleton.Instance.GetTradingCard(cardId).CardData.Rarity;
			int maxPerDeck = OmgMain.DeckConfiguration.GetMaxPerDeck(rarity);
			int playerOwn = OmgMain.PlayerProfile.Cards.GetIfExists(cardId, 0);
			// Copies beyond the per-deck limit do not count. If rare cards allowed 2 per deck,
			// owning 5 would add 2 and owning 1 would add 1.
			ownedCardCount += System.Math.Min(maxPerDeck, playerOwn);
		}
		return ownedCardCount;
	}


	public int GetMaxCardCountFor(TradingCardId cardId)
	{
		var card = GameSingleton.Instance.GetTradingCard(cardId);
		return GetMaxCardCountFor(card.CardData.Rarity);
	}

	public int GetMaxCardCountFor(CardRarity cardRarity)
	{
		return OmgMain.DeckConfiguration.GetMaxPerDeck(cardRarity);
	}

	/// <summary>
	/// Fixed values, not read from the deck configuration.
	/// </summary>
	public int MaxCardByDungeon { get { return 30; } }
	public int MaxCardByDungeonRoom { get { return 10; } }
}
