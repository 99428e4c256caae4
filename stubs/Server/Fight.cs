// Stand-in server (not the game's server): the creation of games (versus the AI at once; a ranked or unranked search
// meets another session searching the same type, or the stand-in side after a while) and the game itself, played
// plainly from the commands and the state it keeps for it (both decks, the hands drawn from them, whose turn it is).
// The stand-in side has no AI: it keeps its hand, places its dofus, ends its turns at once and answers emotes with
// the same emote. No game rules beyond what the answers need: a card in its player's hand that the turn's action points
// pay for is played where it is sent (a summon on a free cell); at the end of a turn the side's summons walk forward
// along their row and hit what stands in front of them, and a side whose last true Dofus falls loses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Newtonsoft.Json.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;
using GameType = Pelnerix.OMG.Games.Common.GameType;
using ResultHandlerType = Pelnerix.OMG.Games.GamesPublicProtocol.GameFinishedEvent.Types.ResultHandlerType;

namespace StandInServer
{
    public sealed partial class Settings
    {
        public FightSettings Fight { get; set; } = new FightSettings();
    }

    public sealed class FightSettings
    {
        /// <summary>Decks a game may be given besides the god preset decks the client offers (read from its shipped data).</summary>
        public List<DeckSettings> Decks { get; set; } = new List<DeckSettings>();
        /// <summary>Id of the deck the stand-in side plays (one of Decks or a god preset deck).</summary>
        public string OpponentDeck { get; set; }
        public string OpponentNickName { get; set; } = "Stand-in";
        public int HandSize { get; set; } = 5;
        public int ActionPoints { get; set; } = 6;
        public int TurnSeconds { get; set; } = 60;
        public int DofusLife { get; set; } = 20;
        /// <summary>The cards a side draws at the start of each of its turns (GameTypeSettings.TurnDraws aside).</summary>
        public int TurnDraws { get; set; } = 1;
        /// <summary>The true Dofus of the games whose type names none (GameTypeSettings.Dofus); none: every Dofus is true.</summary>
        public List<uint> Dofus { get; set; } = new List<uint>();
        public int Columns { get; set; } = 10;
        public int Rows { get; set; } = 5;
        public string BoardName { get; set; } = "board";
        public string BackgroundName { get; set; } = "background";
        /// <summary>How long a ranked or unranked search waits for another session before the stand-in side takes it.</summary>
        public double SearchSeconds { get; set; } = 5;
        /// <summary>How the games of some types (the tutorial's) are played otherwise, by game type.</summary>
        public Dictionary<GameType, GameTypeSettings> Types { get; set; } = new Dictionary<GameType, GameTypeSettings>();
    }

    public sealed class GameTypeSettings
    {
        /// <summary>Id of the deck the stand-in side plays in these games, instead of FightSettings.OpponentDeck.</summary>
        public string OpponentDeck { get; set; }
        /// <summary>The cards a side draws at the start of each of its turns; none: FightSettings.TurnDraws.</summary>
        public int? TurnDraws { get; set; }
        /// <summary>The turn (counting both sides' turns) at whose start the stand-in side gives up; 0: never.</summary>
        public int GiveUpTurn { get; set; }
        /// <summary>Trading card ids of the true Dofus each side places, a row each from the first (the others are fake);
        /// none: FightSettings.Dofus.</summary>
        public List<uint> Dofus { get; set; }
    }

    public sealed class DeckSettings
    {
        public string Id { get; set; }
        /// <summary>Number of the God enum.</summary>
        public int God { get; set; }
        /// <summary>Trading card ids, one a copy.</summary>
        public List<uint> Cards { get; set; } = new List<uint>();
    }

    public sealed class GameCard
    {
        public int Id;
        public uint TradingCardId;
    }

    /// <summary>One player of a game: an account's session, or the stand-in side (no account).</summary>
    public sealed class GameSide
    {
        public int Index;
        public Account Account;
        /// <summary>Null for the stand-in side, and while the account is away (the game waits for its resume).</summary>
        public Session Session;
        public string NickName;
        public int God;
        public int DeckSize;
        public readonly List<GameCard> Pile = new List<GameCard>();
        public readonly List<GameCard> Hand = new List<GameCard>();
        public readonly List<GameCard> Graveyard = new List<GameCard>();
        public readonly List<int> DofusIds = new List<int>();
        /// <summary>The life of the Dofus, by row (0: destroyed).</summary>
        public readonly List<int> DofusLife = new List<int>();
        public bool MulliganSent;
        public bool Mulliganed;
        public bool DofusDone;
        public int ActionPoints;

        public bool IsStandIn { get { return Account == null; } }
    }

    /// <summary>A summon on the board: its NEW_SUMMON event (at the cell it stands on now) and what it fights with.</summary>
    public sealed class BoardSummon
    {
        public GameSide Side;
        public GameEventData Event;
        public int X, Y, Life, Attack, Movement;

        public int Id { get { return Event.Int1; } }
    }

    public sealed class Game
    {
        public GameType Type;
        public readonly GameSide[] Sides = new GameSide[2];
        public ReconnectionEvent.Types.PhaseState Phase = ReconnectionEvent.Types.PhaseState.MULLIGAN;
        public int Turn;
        public int TurnIndex;
        /// <summary>The summons on the board (their NEW_SUMMON events sent again on a resume).</summary>
        public readonly List<BoardSummon> Summons = new List<BoardSummon>();
        /// <summary>The game events sent, by their root id (sent again after a soft resume).</summary>
        public readonly List<GameEventData> Events = new List<GameEventData>();
        /// <summary>Ids of cards and fight objects, and root ids of game events.</summary>
        internal int NextId = 1;
        internal int NextEventId = 1;

        public GameSide Other(GameSide side)
        {
            return Sides[1 - side.Index];
        }
    }

    public sealed class Fight : GameFeature
    {
        // AppErrors ids (001's AppError.cs) the client knows
        private static readonly Guid CardNotInHand = new Guid("6bf14e7e-7e2e-484c-9169-4ec4f4f36e32");
        private static readonly Guid GameAlreadyCreated = new Guid("387df2f7-cd74-4354-89aa-46d7e12e5526");
        private static readonly Guid DeckNotValid = new Guid("95bb25a3-035c-4f84-9d9d-083f73b5906b");
        private static readonly Guid NotEnoughActionPoints = new Guid("1f8a1a76-4e77-49d0-bbca-7fa7132af901");
        private static readonly Guid EmptyCellRequired = new Guid("3afe4570-d672-4c3a-bd9c-4d5545ca28b8");

        /// <summary>The message types sent after GameFinishedEvent that the end screen waits for, as the event lists them.</summary>
        private static readonly Dictionary<Type, ResultHandlerType> ResultHandlers = new Dictionary<Type, ResultHandlerType>
        {
            { typeof(Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent), ResultHandlerType.PLAYER_SEASONAL_RANK_UPDATE },
            { typeof(Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent), ResultHandlerType.PLAYER_GOD_STATISTICS_UPDATE },
            { typeof(Pelnerix.OMG.Games.TutorialPublicProtocol.TutorialStateEvent), ResultHandlerType.TUTORIAL },
            { typeof(Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent), ResultHandlerType.WORLD },
            { typeof(Pelnerix.OMG.Player.PlayerPublicProtocol.WinningUpdateEvent), ResultHandlerType.DAILY_WIN_UPDATE },
            { typeof(Pelnerix.OMG.Player.PlayerPublicProtocol.WinningStreakUpdateEvent), ResultHandlerType.WINNING_STREAK_UPDATE },
            { typeof(DungeonRewardsEvent), ResultHandlerType.DUNGEON_REWARDS },
        };

        private readonly Dictionary<Account, Game> m_games = new Dictionary<Account, Game>();
        /// <summary>Searching sessions: the game type and deck they asked for.</summary>
        private readonly Dictionary<Session, KeyValuePair<GameType, DeckSettings>> m_searching = new Dictionary<Session, KeyValuePair<GameType, DeckSettings>>();
        private readonly Random m_random = new Random();

        /// <summary>
        /// A game has ended for an account's side (won or not, and its type): a handler may add messages to send after the
        /// GameFinishedEvent (rank, quests...); the event lists those the client waits for.
        /// </summary>
        public event Action<Session, bool, GameType, List<IMessageLite>> GameEnded;

        /// <summary>A message of a game sent to one of its sides (the stand-in side's and an away side's too): what the side's
        /// watchers may be shown.</summary>
        public event Action<GameSide, IMessageLite> Sent;

        /// <summary>The game the account plays now, or null.</summary>
        public Game GameOf(Account account)
        {
            Game game;
            return account != null && m_games.TryGetValue(account, out game) ? game : null;
        }

        /// <summary>The deck of that id: one the account saved, one of the settings' decks, or a god preset deck the client
        /// offers (shipped data).</summary>
        public DeckSettings Deck(Guid id, Account account = null)
        {
            var saved = account == null ? null : account.Decks.FirstOrDefault(d => d.Id == id);
            if (saved != null)
                return new DeckSettings { Id = id.ToString(), God = saved.God, Cards = saved.Cards.ToList() };
            var deck = Settings.Fight.Decks.FirstOrDefault(d => Guid.Parse(d.Id) == id);
            var preset = Path.Combine(ShippedData, "deckPresets", id + ".json");
            if (deck != null || !File.Exists(preset))
                return deck;
            var data = JObject.Parse(File.ReadAllText(preset));
            return new DeckSettings { Id = id.ToString(), God = (int)data["God"], Cards = data["TradingCardIds"].Select(c => (uint)c).ToList() };
        }

        /// <summary>The game data the client is shipped (data/bin bundle of the served bundles).</summary>
        private string ShippedData
        {
            get { return Path.Combine(Settings.BundlesFolder, "Linux", "data", "bin", "Assets", "Data", "bindata"); }
        }

        public override IEnumerable<string> ReconnectionTags(Account account)
        {
            return GameOf(account) != null ? new[] { "Match" } : Enumerable.Empty<string>();
        }

        public override bool Handle(Session session, IMessageLite message)
        {
            if (message is CreateGameCmd)
                CreateGame(session, (CreateGameCmd)message);
            else if (message is CancelGameCreationCmd)
            {
                if (m_searching.Remove(session))
                    session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.CANCELLED));
            }
            else if (message is RecoInMatchCmd)
                Resume(session, -1);
            else if (message is RecoInMatchSoftCmd)
                Resume(session, ((RecoInMatchSoftCmd)message).LastEventRecieved);
            else
            {
                var game = GameOf(session.Account);
                if (game == null)
                    // a game's command after its end
                    return message is PlayerReadyCmd || message is MulliganChoiceCmd || message is PlayCardCmd || message is EndOfTurnCmd
                        || message is ResignCmd || message is FastChatCmd;
                var side = game.Sides.First(s => s.Account == session.Account);
                if (message is PlayerReadyCmd)
                    Ready(game, side, ((PlayerReadyCmd)message).Phase);
                else if (message is MulliganChoiceCmd)
                    Mulligan(game, side, ((MulliganChoiceCmd)message).CardIdsList);
                else if (message is PlayCardCmd)
                    PlayCard(game, side, (PlayCardCmd)message);
                else if (message is EndOfTurnCmd)
                {
                    if (game.Phase == ReconnectionEvent.Types.PhaseState.PLAYING && game.TurnIndex == side.Index)
                        EndTurn(game, side);
                }
                else if (message is ResignCmd)
                    Finish(game, game.Other(side));
                else if (message is FastChatCmd)
                {
                    var entry = ((FastChatCmd)message).Entry;
                    var other = game.Other(side);
                    // the stand-in side answers with the same emote
                    Send(other.IsStandIn ? side : other, FastChatEvent.CreateBuilder().SetEntry(entry).Build());
                }
                else
                    return false;
            }
            return true;
        }

        public override void Closed(Session session)
        {
            m_searching.Remove(session);
            var game = GameOf(session.Account);
            if (game != null)
                foreach (var side in game.Sides.Where(s => s.Session == session))
                    side.Session = null;
        }

        private GameTypeSettings TypeSettings(GameType type)
        {
            GameTypeSettings settings;
            return Settings.Fight.Types.TryGetValue(type, out settings) ? settings : new GameTypeSettings();
        }

        private static GameCreationStatusEvent Status(GameCreationStatusEvent.Types.CreationStatus status, Guid? error = null)
        {
            var builder = GameCreationStatusEvent.CreateBuilder().SetStatus(status);
            if (error != null)
                builder.SetErrorId(error.Value.ToUuid());
            return builder.Build();
        }

        private void CreateGame(Session session, CreateGameCmd command)
        {
            var deck = Deck(command.DeckId.ToGuid(), session.Account);
            if (GameOf(session.Account) != null || m_searching.ContainsKey(session) || deck == null)
            {
                session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.ERROR, deck == null ? DeckNotValid : GameAlreadyCreated));
                return;
            }
            if (command.Type != GameType.RANDOM_RANKED && command.Type != GameType.RANDOM_UNRANKED)
            {
                session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.CREATED));
                Start(command.Type, session, deck, null, null);
                return;
            }
            var opponent = m_searching.FirstOrDefault(s => s.Value.Key == command.Type && s.Key.Account != session.Account);
            if (opponent.Key != null)
            {
                m_searching.Remove(opponent.Key);
                session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.CREATED));
                opponent.Key.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.CREATED));
                Start(command.Type, opponent.Key, opponent.Value.Value, session, deck);
                return;
            }
            m_searching[session] = new KeyValuePair<GameType, DeckSettings>(command.Type, deck);
            session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.SEARCHING_OPPONENT));
            System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(Settings.Fight.SearchSeconds)).ContinueWith(_ => SpinService.Locked(() =>
            {
                KeyValuePair<GameType, DeckSettings> search;
                if (!m_searching.TryGetValue(session, out search) || search.Value != deck)
                    return;
                m_searching.Remove(session);
                session.Peer.Send(Status(GameCreationStatusEvent.Types.CreationStatus.CREATED));
                Start(command.Type, session, deck, null, null);
            }));
        }

        /// <summary>
        /// Starts a game of that type between the session (first to play) and the other session, or the stand-in side
        /// when it is null; a deck left null is the settings' opponent deck. Each session gets its GameStartedEvent.
        /// </summary>
        public Game Start(GameType type, Session session, DeckSettings deck, Session other, DeckSettings otherDeck)
        {
            var game = new Game { Type = type };
            game.Sides[0] = NewSide(game, 0, session, deck);
            game.Sides[1] = NewSide(game, 1, other, otherDeck ?? Deck(Guid.Parse(TypeSettings(type).OpponentDeck ?? Settings.Fight.OpponentDeck)));
            foreach (var side in game.Sides.Where(s => !s.IsStandIn))
            {
                m_games[side.Account] = game;
                Send(side, Started(game, side));
            }
            var standIn = game.Sides.FirstOrDefault(s => s.IsStandIn);
            if (standIn != null)
                standIn.Mulliganed = standIn.DofusDone = true;
            return game;
        }

        private GameSide NewSide(Game game, int index, Session session, DeckSettings deck)
        {
            var side = new GameSide
            {
                Index = index, Session = session, Account = session == null ? null : session.Account, God = deck.God,
                NickName = session == null ? Settings.Fight.OpponentNickName : session.Account.NickName, DeckSize = deck.Cards.Count,
            };
            side.Pile.AddRange(deck.Cards.Select(c => new GameCard { Id = game.NextId++, TradingCardId = c }).OrderBy(c => m_random.Next()));
            side.Hand.AddRange(Draw(side, Settings.Fight.HandSize));
            // a dofus a row
            for (int row = 0; row < Settings.Fight.Rows; row++)
            {
                side.DofusIds.Add(game.NextId++);
                side.DofusLife.Add(Settings.Fight.DofusLife);
            }
            return side;
        }

        private static List<GameCard> Draw(GameSide side, int count)
        {
            var cards = side.Pile.Take(count).ToList();
            side.Pile.RemoveRange(0, cards.Count);
            return cards;
        }

        private void Send(GameSide side, IMessageLite message)
        {
            if (Sent != null)
                Sent(side, message);
            if (side.Session != null)
                side.Session.Peer.Send(message);
        }

        private void SendAll(Game game, IMessageLite message)
        {
            foreach (var side in game.Sides)
                Send(side, message);
        }

        private GameStartedEvent Started(Game game, GameSide side)
        {
            var builder = GameStartedEvent.CreateBuilder().SetMyIndex(side.Index).SetGameType(game.Type)
                .SetBoardColumnsCount(Settings.Fight.Columns).SetBoardRowsCount(Settings.Fight.Rows).SetDofusBaseLife((uint)Settings.Fight.DofusLife)
                .SetMyCardsCount(side.DeckSize).SetOpponentCardsCount((uint)game.Other(side).DeckSize).SetBackgroundName(Settings.Fight.BackgroundName);
            foreach (var s in game.Sides)
            {
                // an account's side: its customisations and selected card back
                var profile = Pelnerix.OMG.OmgPublicPbo.PlayerProfile.CreateBuilder().SetNickName(s.NickName).SetLevel(1);
                if (s.Account != null)
                    profile.AddRangeCustom(s.Account.GameCustoms);
                if (s.Account != null && s.Account.SelectedCardBack.HasValue)
                    profile.SetCardBack(s.Account.SelectedCardBack.Value);
                builder.AddPlayers(GameStartedEvent.Types.Player.CreateBuilder().SetIndex(s.Index).SetGodId(s.God).SetBoardName(Settings.Fight.BoardName)
                    .SetProfile(profile));
            }
            return builder.Build();
        }

        private static CardInfo Info(GameCard card)
        {
            return CardInfo.CreateBuilder().SetCardInstanceId(card.Id).SetTradingCardId(card.TradingCardId).Build();
        }

        private void Ready(Game game, GameSide side, PlayerReadyCmd.Types.PhaseDone phase)
        {
            if ((phase == PlayerReadyCmd.Types.PhaseDone.LOADING || phase == PlayerReadyCmd.Types.PhaseDone.MULLIGAN) && !side.Mulliganed && !side.MulliganSent)
            {
                // the hand to keep or replace (again after a resume during the mulligan)
                side.MulliganSent = true;
                Send(side, MulliganStartEvent.CreateBuilder().AddRangeCardInfos(side.Hand.Select(Info)).Build());
                var other = game.Other(side);
                if (other.IsStandIn)
                    Send(side, OpponentMulliganDone(other, 0));
            }
            else if (phase == PlayerReadyCmd.Types.PhaseDone.DOFUS_COMPLETE && game.Phase == ReconnectionEvent.Types.PhaseState.DOFUS_PLACEMENT)
            {
                side.DofusDone = true;
                if (game.Sides.All(s => s.DofusDone))
                {
                    game.Phase = ReconnectionEvent.Types.PhaseState.PLAYING;
                    StartTurn(game, game.Sides[0]);
                }
            }
        }

        private static MulliganDoneByOpponentEvent OpponentMulliganDone(GameSide side, int changed)
        {
            return MulliganDoneByOpponentEvent.CreateBuilder().SetPlayerIndex(side.Index).SetCardsChangedCount(changed).SetAdditionalCardsCount(0)
                .AddRangeFinalCardsIds(side.Hand.Select(c => c.Id)).Build();
        }

        private void Mulligan(Game game, GameSide side, IList<int> replaced)
        {
            if (side.Mulliganed)
                return;
            var removed = side.Hand.Where(c => replaced.Contains(c.Id)).ToList();
            var added = Draw(side, removed.Count);
            // the replaced cards go under the pile
            foreach (var card in removed.Take(added.Count))
            {
                side.Hand[side.Hand.IndexOf(card)] = added[removed.IndexOf(card)];
                side.Pile.Add(card);
            }
            side.Mulliganed = true;
            Send(side, MulliganDoneEvent.CreateBuilder().AddRangeCardRemovedIds(removed.Take(added.Count).Select(c => c.Id))
                .AddRangeCardAdded(added.Select(Info)).Build());
            Send(game.Other(side), OpponentMulliganDone(side, added.Count));
            if (!game.Sides.All(s => s.Mulliganed))
                return;
            game.Phase = ReconnectionEvent.Types.PhaseState.DOFUS_PLACEMENT;
            foreach (var s in game.Sides)
                Send(s, Dofus(game, s));
        }

        public DofusPlacementEvent Dofus(Game game, GameSide side)
        {
            return DofusPlacementEvent.CreateBuilder().AddRangeMyDofusesIds(side.DofusIds)
                .AddRangeMyDofuses(TrueDofus(game).Select((card, row) => DofusPosition.CreateBuilder().SetDofusTradingCard(card).SetRowIndex(row).Build()))
                .AddRangeOpponentDofusesIds(game.Other(side).DofusIds).Build();
        }

        /// <summary>The true Dofus' trading card ids of the game's type, a row each from the first.</summary>
        private List<uint> TrueDofus(Game game)
        {
            return TypeSettings(game.Type).Dofus ?? Settings.Fight.Dofus;
        }

        private void StartTurn(Game game, GameSide side)
        {
            game.Turn++;
            var type = TypeSettings(game.Type);
            if (side.IsStandIn && type.GiveUpTurn > 0 && game.Turn >= type.GiveUpTurn)
            {
                Finish(game, game.Other(side));
                return;
            }
            game.TurnIndex = side.Index;
            side.ActionPoints = Settings.Fight.ActionPoints;
            SendAll(game, StartOfTurnEvent.CreateBuilder().SetPlayerIndex(side.Index).SetTurn(game.Turn)
                .SetRealActionPoints(side.ActionPoints).SetMaxActionPointsForTurn(side.ActionPoints).Build());
            // the cards drawn move from the pile to the hand (their faces shown to their player only)
            var drawn = Draw(side, type.TurnDraws ?? Settings.Fight.TurnDraws);
            side.Hand.AddRange(drawn);
            var started = GameEventData.CreateBuilder().SetEventType(EventType.TURN_STARTED).SetInt1(game.NextEventId++)
                .SetInt2(side.Index).SetInt3(Settings.Fight.TurnSeconds * 1000)
                .AddTriggeredEvents(ActionPoints(EventType.ACTION_POINTS_GAINED_FOR_TURN, side, 0, side.ActionPoints));
            var hidden = started.Clone().AddRangeTriggeredEvents(drawn.Select(c => Drawn(side, c, 0)));
            SendEvents(game, started.AddRangeTriggeredEvents(drawn.Select(c => Drawn(side, c, c.TradingCardId))).Build(), side, hidden.Build());
            if (side.IsStandIn)
            {
                EndTurn(game, side);
                return;
            }
            // a turn not ended in its time is ended by the server
            var turn = game.Turn;
            System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(Settings.Fight.TurnSeconds)).ContinueWith(_ => SpinService.Locked(() =>
            {
                if (GameOf(side.Account) == game && game.Turn == turn)
                    EndTurn(game, side);
            }));
        }

        private static GameEventData Drawn(GameSide side, GameCard card, uint tradingCardId)
        {
            return GameEventData.CreateBuilder().SetEventType(EventType.CARD_MOVED).SetInt1(side.Index).SetInt2(card.Id)
                .SetInt3((int)com.pelnerix.omg.data.CardLocation.OwnPile).SetInt4((int)com.pelnerix.omg.data.CardLocation.OwnHand)
                .SetInt5(0).SetUint1(tradingCardId).Build();
        }

        /// <summary>A change of the side's action points (before, after).</summary>
        private static GameEventData ActionPoints(EventType type, GameSide side, int before, int after)
        {
            return GameEventData.CreateBuilder().SetEventType(type).SetInt1(side.Index).SetValueModification1(Modification(before, after)).Build();
        }

        private static Pelnerix.OMG.Games.Common.ValueModification Modification(int before, int after)
        {
            return Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder().SetValueBefore(before).SetValueAfter(after).SetModification(after - before).Build();
        }

        /// <summary>The turn's end: the side's summons move and attack (its win may end the game there), then the other side's turn.</summary>
        private void EndTurn(Game game, GameSide side)
        {
            var ended = GameEventData.CreateBuilder().SetEventType(EventType.TURN_ENDED);
            if (game.Summons.Any(s => s.Side == side))
                SendEvents(game, MoveSummons(game, side));
            var won = Attack(game, side, ended);
            SendEvents(game, ended.SetInt1(game.NextEventId++).SetInt2(side.Index).Build());
            if (won)
            {
                Finish(game, side);
                return;
            }
            SendAll(game, EndOfTurnEvent.CreateBuilder().SetPlayerIndex(side.Index).Build());
            StartTurn(game, game.Other(side));
        }

        /// <summary>The side's summons, the foremost first, walk forward along their row by their movement points while the
        /// cells are free.</summary>
        private GameEventData MoveSummons(Game game, GameSide side)
        {
            var phase = GameEventData.CreateBuilder().SetEventType(EventType.MOVEMENT_PHASE_STARTED).SetInt1(game.NextEventId++).SetInt2(side.Index);
            int forward = side.Index == 0 ? 1 : -1;
            foreach (var summon in game.Summons.Where(s => s.Side == side).OrderByDescending(s => s.X * forward).ToList())
            {
                int x = summon.X;
                while (x - summon.X != summon.Movement * forward && !Occupied(game, x + forward, summon.Y))
                    x += forward;
                if (x == summon.X)
                    continue;
                phase.AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.FIGHT_OBJECT_MOVED).SetInt1(summon.Id)
                    .SetCellCoord1(Cell(summon.X, summon.Y)).SetCellCoord2(Cell(x, summon.Y)).SetMovementType1(Pelnerix.OMG.Games.Common.MovementType.WALK));
                summon.X = x;
                summon.Event = summon.Event.ToBuilder().SetCellCoord1(Cell(x, summon.Y)).Build();
            }
            return phase.AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.MOVEMENT_PHASE_ENDED).SetInt1(side.Index)).Build();
        }

        /// <summary>
        /// The side's summons hit what stands in front of them, an enemy summon or the row's Dofus, by their attack (the
        /// events added to the turn's end); a summon or a Dofus at 0 life is removed. True when the other side's last true
        /// Dofus has fallen.
        /// </summary>
        private bool Attack(Game game, GameSide side, GameEventData.Builder ended)
        {
            var other = game.Other(side);
            int forward = side.Index == 0 ? 1 : -1;
            foreach (var summon in game.Summons.Where(s => s.Side == side).ToList())
            {
                int x = summon.X + forward, row = summon.Y;
                var target = game.Summons.FirstOrDefault(s => s.X == x && s.Y == row);
                bool dofus = x == DofusColumn(other) && other.DofusLife[row] > 0;
                if (target != null ? target.Side == side || target.Life <= 0 : !dofus)
                    continue;
                int before = target != null ? target.Life : other.DofusLife[row], after = Math.Max(0, before - summon.Attack);
                int defender = target != null ? target.Id : other.DofusIds[row];
                var attack = GameEventData.CreateBuilder().SetEventType(EventType.FIGHT_ATTACK).SetInt1(summon.Id).SetInt2(defender)
                    .AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.DAMAGE).SetInt1(defender).SetInt2(summon.Id).SetBool1(false)
                        .SetValueModification1(Modification(before, after)).SetValueModification2(Modification(0, 0)));
                if (target != null)
                    target.Life = after;
                else
                {
                    other.DofusLife[row] = after;
                    if (after == 0)
                        attack.AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.DOFUS_REVEALED).SetInt1(defender).SetInt2(DofusType(game, row)));
                }
                if (after == 0)
                    attack.AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.FIGHT_OBJECT_REMOVED).SetInt1(defender).SetBool1(true));
                ended.AddTriggeredEvents(attack);
            }
            game.Summons.RemoveAll(s => s.Life <= 0);
            var trueRows = TrueDofus(game).Count > 0 ? TrueDofus(game).Count : Settings.Fight.Rows;
            if (other.DofusLife.Take(trueRows).Any(life => life > 0))
                return false;
            ended.AddTriggeredEvents(GameEventData.CreateBuilder().SetEventType(EventType.LAST_DOFUS_DESTROYED));
            return true;
        }

        /// <summary>The column of the side's Dofus: the first for the first side, the last for the other.</summary>
        private int DofusColumn(GameSide side)
        {
            return side.Index == 0 ? 0 : Settings.Fight.Columns - 1;
        }

        /// <summary>A cell outside the board, of a Dofus or of a summon.</summary>
        private bool Occupied(Game game, int x, int y)
        {
            return x <= 0 || x >= Settings.Fight.Columns - 1 || y < 0 || y >= Settings.Fight.Rows || game.Summons.Any(s => s.X == x && s.Y == y);
        }

        private static Pelnerix.OMG.Games.Common.CellCoord Cell(int x, int y)
        {
            return Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder().SetX(x).SetY(y).Build();
        }

        /// <summary>The type of the row's Dofus (com's DofusType number): its true Dofus card's, else fake (0).</summary>
        private int DofusType(Game game, int row)
        {
            var cards = TrueDofus(game);
            return row < cards.Count ? (int)CardData(cards[row])["DofusType"] : 0;
        }

        private void PlayCard(Game game, GameSide side, PlayCardCmd command)
        {
            var card = side.Hand.FirstOrDefault(c => c.Id == command.CardId);
            var location = command.Location;
            var data = card == null ? null : CardData(card.TradingCardId);
            bool summoned = data != null && location.LocType == Pelnerix.OMG.Games.Common.Location.Types.LocationType.CELL
                && (int)data["CardType"] == (int)com.pelnerix.omg.data.CardType.Summon;
            Guid? error = card == null || game.Phase != ReconnectionEvent.Types.PhaseState.PLAYING || game.TurnIndex != side.Index ? CardNotInHand
                : (int)data["CostAP"] > side.ActionPoints ? NotEnoughActionPoints
                : summoned && Occupied(game, location.Cell.X, location.Cell.Y) ? EmptyCellRequired : (Guid?)null;
            if (error != null)
            {
                Send(side, CommandErrorEvent.CreateBuilder().SetError(error.Value.ToUuid()).Build());
                return;
            }
            side.Hand.Remove(card);
            Send(side, PlayCardSuccessEvent.DefaultInstance);
            var spent = ActionPoints(EventType.ACTION_POINTS_USED, side, side.ActionPoints, side.ActionPoints -= (int)data["CostAP"]);
            // the card leaves the hand for the board (a summon on a cell) or the graveyard; its locations are its player's
            var moved = GameEventData.CreateBuilder().SetEventType(EventType.CARD_MOVED).SetInt1(side.Index).SetInt2(card.Id)
                .SetInt3((int)com.pelnerix.omg.data.CardLocation.OwnHand)
                .SetInt4((int)(summoned ? com.pelnerix.omg.data.CardLocation.Playground : com.pelnerix.omg.data.CardLocation.OwnGraveyard))
                .SetInt5(0).SetUint1(card.TradingCardId);
            var played = GameEventData.CreateBuilder().SetEventType(EventType.CARD_PLAYED).SetInt1(side.Index).SetInt2(card.Id);
            if (summoned)
            {
                var summon = GameEventData.CreateBuilder().SetEventType(EventType.NEW_SUMMON).SetInt1(game.NextId++).SetInt2(side.Index)
                    .SetInt3(card.Id).SetCellCoord1(location.Cell).SetUint1(card.TradingCardId).SetBool1(true).SetBool2(false).Build();
                game.Summons.Add(new BoardSummon { Side = side, Event = summon, X = location.Cell.X, Y = location.Cell.Y,
                    Life = (int)data["Life"], Attack = (int)data["Attack"], Movement = (int)data["MovementPoint"] });
                played.AddTriggeredEvents(summon);
            }
            else
                side.Graveyard.Add(card);
            var toBePlayed = GameEventData.CreateBuilder().SetEventType(EventType.CARD_TO_BE_PLAYED).SetInt1(game.NextEventId++)
                .SetInt2(side.Index).SetInt3(card.Id).SetUint1(card.TradingCardId).SetLocation1(location)
                .AddTriggeredEvents(spent).AddTriggeredEvents(moved).AddTriggeredEvents(played).Build();
            SendEvents(game, toBePlayed);
        }

        /// <summary>Game events to both sides (kept for a soft resume); the side other than the owner gets the hidden ones when given.</summary>
        private void SendEvents(Game game, GameEventData events, GameSide owner = null, GameEventData hidden = null)
        {
            game.Events.Add(events);
            foreach (var side in game.Sides)
                Send(side, GameEventsEvent.CreateBuilder().AddEvents(hidden != null && side != owner ? hidden : events).Build());
        }

        /// <summary>The card's data in the shipped card data (data/bin of the bundles): its type, cost, summon's stats...</summary>
        private JObject CardData(uint tradingCardId)
        {
            var tradingCard = JObject.Parse(File.ReadAllText(Path.Combine(ShippedData, "tradingCards", tradingCardId + ".json")));
            return JObject.Parse(File.ReadAllText(Path.Combine(ShippedData, "cards", (int)tradingCard["DataId"] + ".json")));
        }

        /// <summary>Ends the game with that side's win: GameFinishedEvent, then what the GameEnded handlers add.</summary>
        public void Finish(Game game, GameSide winner)
        {
            foreach (var side in game.Sides.Where(s => !s.IsStandIn))
            {
                var after = new List<IMessageLite>();
                if (side.Session != null && GameEnded != null)
                    GameEnded(side.Session, side == winner, game.Type, after);
                m_games.Remove(side.Account);
                if (side.Session == null)
                    continue;
                Send(side, GameFinishedEvent.CreateBuilder().SetResult(GameFinishedEvent.Types.Result.WIN).SetWinnerPlayer(winner.Index)
                    .AddRangeResultHandlers(after.Select(m => m.GetType()).Where(ResultHandlers.ContainsKey).Select(t => ResultHandlers[t])).Build());
                foreach (var message in after)
                    Send(side, message);
            }
        }

        /// <summary>The account's running game again: its state (RecoInMatchCmd), or the events after the last one received.</summary>
        private void Resume(Session session, int lastEvent)
        {
            var game = GameOf(session.Account);
            if (game == null)
                return;
            var side = game.Sides.First(s => s.Account == session.Account);
            side.Session = session;
            if (lastEvent >= 0)
            {
                var missed = game.Events.Where(e => e.Int1 > lastEvent).ToList();
                if (missed.Count > 0)
                    Send(side, GameEventsEvent.CreateBuilder().AddRangeEvents(missed).Build());
                return;
            }
            side.MulliganSent = false;
            Send(side, Reconnection(game, side));
        }

        /// <summary>The running game as that side sees it (a resume's, or a watcher's start).</summary>
        public ReconnectionEvent Reconnection(Game game, GameSide side)
        {
            var other = game.Other(side);
            var state = !side.Mulliganed ? ReconnectionEvent.Types.PhaseState.MULLIGAN : game.Phase;
            var reco = ReconnectionEvent.CreateBuilder().SetInitialInfo(Started(game, side)).SetState(state)
                .SetPlayerTurnIndex(game.TurnIndex).SetDofusPlacementEvent(Dofus(game, side))
                .AddRangeOwnHand(side.Hand.Select(c => Card.CreateBuilder().SetId(c.Id).SetTradingCardId(c.TradingCardId).Build()))
                .AddRangeOpponentHand(other.Hand.Select(c => c.Id))
                .AddRangeOwnGraveyard(side.Graveyard.Select(c => Card.CreateBuilder().SetId(c.Id).SetTradingCardId(c.TradingCardId).Build()))
                .AddRangeOpponentGraveyard(other.Graveyard.Select(c => Card.CreateBuilder().SetId(c.Id).SetTradingCardId(c.TradingCardId).Build()))
                .AddRangeCurrentSummonAndAoe(game.Summons.Select(s => s.Event));
            foreach (var s in game.Sides)
            {
                reco.AddPiles(s.Pile.Count);
                reco.AddActionPoints(ReconnectionEvent.Types.PlayerActionPoints.CreateBuilder().SetCurrent(s.ActionPoints).SetMaxAp(Settings.Fight.ActionPoints));
            }
            return reco.Build();
        }
    }
}
