// Stand-in server (not the game's server): the account's dungeon rooms - the rooms of the shipped dungeon data with their
// prices, the room whose entry is bought, the rooms done, the intro video seen - the entry and the room's cards bought
// with kamas, a room's game (CreateGameCmd DUNGEON_ROOM) and the rewards event at its end (its chests).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.pelnerix.omg.data;
using Google.ProtocolBuffers;
using Newtonsoft.Json;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesDungeonPublicProtocol;
using CreateGameCmd = Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd;
using CreationStatus = Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus;
using DungeonRewardsEvent = Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent;
using GameType = Pelnerix.OMG.Games.Common.GameType;

namespace StandInServer
{
    public sealed partial class Account
    {
        public bool DungeonVideoSeen { get; set; }
        /// <summary>The room whose entry is bought and not yet played (0: none).</summary>
        public uint DungeonBoughtRoom { get; set; }
        public List<uint> DungeonRoomsDone { get; set; } = new List<uint>();
    }

    public sealed partial class Settings
    {
        public DungeonSettings Dungeon { get; set; } = new DungeonSettings();
    }

    public sealed class DungeonSettings
    {
        /// <summary>Kamas of the silver chest a lost room's game gives.</summary>
        public int DefeatKamas { get; set; } = 50;
    }

    public sealed class Dungeons : GameFeature
    {
        private List<DungeonRoomData> m_rooms;

        /// <summary>The rooms of the shipped dungeons (data/bin of the bundles), read once, in the dungeons' order.</summary>
        private List<DungeonRoomData> Rooms
        {
            get
            {
                if (m_rooms == null)
                    m_rooms = Directory.GetFiles(Path.Combine(Settings.BundlesFolder, "Linux", "data", "bin", GameDataSerialization.RUNTIME_JSON_PATH, "dungeons"), "*.json")
                        .Select(f => JsonConvert.DeserializeObject<DungeonConfigData>(File.ReadAllText(f), GameDataSerialization.JSON_SETTINGS))
                        .OrderBy(d => d.Id.Value).SelectMany(d => d.Rooms).ToList();
                return m_rooms;
            }
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            var account = session.Account;
            if (message is GetDungeonStatesCmd)
                session.Peer.Send(States(account));
            else if (message is MarkDungeonVideoAsSeenCmd)
                account.DungeonVideoSeen = true;
            else if (message is BuyDungeonRoomEntryCmd)
                BuyEntry(session, ((BuyDungeonRoomEntryCmd)message).RoomId);
            else if (message is BuyDungeonRoomCardsCmd)
                BuyCards(session, ((BuyDungeonRoomCardsCmd)message).RoomId);
            else if (message is CreateGameCmd && ((CreateGameCmd)message).Type == GameType.DUNGEON_ROOM)
                CreateGame(session, (CreateGameCmd)message);
            else
                return false;
            return true;
        }

        private DungeonStatesEvent States(Account account)
        {
            var rooms = DungeonStatesEvent.Types.RoomsData.CreateBuilder().AddRangeRooms(Rooms.Select(r => DungeonStatesEvent.Types.RoomsData.Types.Room
                .CreateBuilder().SetRoomId(r.RoomId.Value).SetCostInKamas((uint)r.EntryKamaCost).SetCardsCostInKamas((uint)r.CardsKamaCost).Build()));
            var states = DungeonStatesEvent.CreateBuilder().SetRoomsData(rooms).SetIntroVideoSeen(account.DungeonVideoSeen)
                .AddRangeRoomsDone(account.DungeonRoomsDone);
            if (account.DungeonBoughtRoom != 0)
                states.SetBoughtRoomId(account.DungeonBoughtRoom);
            return states.Build();
        }

        private DungeonRoomData Room(uint id)
        {
            return Rooms.FirstOrDefault(r => r.RoomId.Value == id);
        }

        private void BuyEntry(Session session, uint id)
        {
            var account = session.Account;
            var room = Room(id);
            var result = DungeonRoomEntryBuyEvent.CreateBuilder();
            if (room == null)
                result.SetSuccess(false).SetError(DungeonRoomEntryBuyEvent.Types.BuyError.ROOM_UNKNOWN);
            else if (account.DungeonBoughtRoom == id)
                result.SetSuccess(false).SetError(DungeonRoomEntryBuyEvent.Types.BuyError.ROOM_ALREADY_BOUGHT);
            else if (account.Kamas < room.EntryKamaCost)
                result.SetSuccess(false).SetError(DungeonRoomEntryBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY);
            else
            {
                account.Kamas -= room.EntryKamaCost;
                account.DungeonBoughtRoom = id;
                result.SetSuccess(true);
            }
            session.Peer.Send(result.Build());
            if (result.Success)
                session.Peer.Send(Shop.Balance(account));
        }

        /// <summary>The room's cards the account lacks (up to what a deck may hold of each) for the room's card price: the room is done.</summary>
        private void BuyCards(Session session, uint id)
        {
            var account = session.Account;
            var room = Room(id);
            var result = DungeonRoomCardsBuyEvent.CreateBuilder().SetRoomId(id);
            var missing = room == null ? new Dictionary<uint, int>() : Missing(account, room);
            if (room == null)
                result.SetSuccess(false).SetError(DungeonRoomCardsBuyEvent.Types.BuyError.ROOM_UNKNOWN);
            else if (missing.Count == 0)
                result.SetSuccess(false).SetError(DungeonRoomCardsBuyEvent.Types.BuyError.CARDS_ALREADY_BOUGHT);
            else if (account.Kamas < room.CardsKamaCost)
                result.SetSuccess(false).SetError(DungeonRoomCardsBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY);
            else
            {
                account.Kamas -= room.CardsKamaCost;
                AddCards(account, missing);
                if (!account.DungeonRoomsDone.Contains(id))
                    account.DungeonRoomsDone.Add(id);
                result.SetSuccess(true).SetRoomIsDone(true);
            }
            session.Peer.Send(result.SetRoomIsDone(account.DungeonRoomsDone.Contains(id)).Build());
            if (!result.Success)
                return;
            session.Peer.Send(Collection.Cards(missing.Keys.ToDictionary(c => c, c => account.Cards[c]), account.NewCards, true));
            session.Peer.Send(Shop.Balance(account));
        }

        /// <summary>Card id -> copies the account lacks of the room's cards, up to what a deck may hold.</summary>
        private Dictionary<uint, int> Missing(Account account, DungeonRoomData room)
        {
            var cards = ShippedCards.Of(Settings);
            var missing = new Dictionary<uint, int>();
            foreach (var id in room.TradingCards.Select(c => c.Value).Distinct())
            {
                var card = cards.Card(id);
                int owned;
                account.Cards.TryGetValue(id, out owned);
                if (card != null && owned < cards.MaxPerDeck(card))
                    missing[id] = cards.MaxPerDeck(card) - owned;
            }
            return missing;
        }

        private static void AddCards(Account account, Dictionary<uint, int> cards)
        {
            foreach (var card in cards)
            {
                int owned;
                account.Cards.TryGetValue(card.Key, out owned);
                account.Cards[card.Key] = owned + card.Value;
                account.NewCards.Add(card.Key);
            }
        }

        /// <summary>A room whose entry is bought (CreateGameCmd DUNGEON_ROOM, its SubType the room): the fight's game of the
        /// command's deck versus the stand-in side.</summary>
        private void CreateGame(Session session, CreateGameCmd command)
        {
            var account = session.Account;
            var fight = ((GameService)Service).Feature<Fight>();
            var deck = fight.Deck(command.DeckId.ToGuid(), account);
            if (account.DungeonBoughtRoom == 0 || (uint)command.SubType != account.DungeonBoughtRoom || deck == null)
            {
                session.Peer.Send(GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder().SetStatus(CreationStatus.ERROR).Build());
                return;
            }
            session.Peer.Send(GamesCreationPublicProtocol.GameCreationStatusEvent.CreateBuilder().SetStatus(CreationStatus.CREATED).Build());
            fight.Start(GameType.DUNGEON_ROOM, session, deck, null, null);
        }

        /// <summary>The fight's finished games give the dungeon's rewards.</summary>
        public override void Ready()
        {
            ((GameService)Service).Feature<Fight>().GameEnded += GameEnded;
        }

        /// <summary>
        /// A game of the account's side has ended, won or not; a DUNGEON_ROOM game
        /// uses the room's entry, and a won one makes the room done and gives the room's cards the account lacks, a gold
        /// chest each; a lost one, a silver chest of the settings' kamas. The dungeon's rewards event is added to the
        /// messages sent after the GameFinishedEvent (which lists it as its DUNGEON_REWARDS result).
        /// </summary>
        public void GameEnded(Session session, bool won, GameType type, List<IMessageLite> after)
        {
            var account = session.Account;
            var room = Room(account.DungeonBoughtRoom);
            if (type != GameType.DUNGEON_ROOM || room == null)
                return;
            account.DungeonBoughtRoom = 0;
            var rewards = DungeonRewardsEvent.CreateBuilder().SetVictory(won).SetOwnDofusDestroyed(0);
            if (won)
            {
                var missing = Missing(account, room);
                AddCards(account, missing);
                if (!account.DungeonRoomsDone.Contains(room.RoomId.Value))
                    account.DungeonRoomsDone.Add(room.RoomId.Value);
                foreach (var card in missing.Keys)
                    rewards.AddChests(DungeonRewardsEvent.Types.Chest.CreateBuilder().SetChestType(DungeonRewardsEvent.Types.ChestType.GOLD)
                        .SetReward(RewardPublicProtocol.Reward.CreateBuilder().AddTradingCardIds(card)));
                if (missing.Count > 0)
                    after.Add(Collection.Cards(missing.Keys.ToDictionary(c => c, c => account.Cards[c]), account.NewCards, true));
            }
            else if (Settings.Dungeon.DefeatKamas > 0)
            {
                account.Kamas += Settings.Dungeon.DefeatKamas;
                rewards.AddChests(DungeonRewardsEvent.Types.Chest.CreateBuilder().SetChestType(DungeonRewardsEvent.Types.ChestType.SILVER)
                    .SetReward(RewardPublicProtocol.Reward.CreateBuilder().SetKamas(Settings.Dungeon.DefeatKamas)));
                after.Add(Shop.Balance(account));
            }
            after.Add(rewards.Build());
        }
    }
}
