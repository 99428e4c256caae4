/*
 * Plays a match on the fight frames with no server: the Wire connection plays the game server's
 * side, keeping the handlers the frames register, delivering messages the tests build through
 * Receive, and recording what the client sends. The constructor sets up, by reflection on private
 * statics, the singletons and the loaded TopUI that the fight state needs, on an inactive object,
 * and points OmgMain at the Wire; Dispose puts those statics back. Each test first calls
 * StartMatch, which runs the fight state's entry and sends the game start, then drives the machine
 * it builds with more messages or UI clicks and checks OmgMain's board state and the frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using Google.ProtocolBuffers;
using Pelnerix.OMG.Network;
using Pelnerix.Spin.Connector.Network;
using UnityEngine;
using Xunit;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using static Pelnerix.Spin.CommonMessages;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;

namespace Tests
{
    /// <summary>
    /// A match as the fight frames and the game event executors play the server's messages.
    /// </summary>
    [Collection("UnityEngineLoop")]
    public class FightTests : IDisposable
    {
        /// <summary>The game server's side for the frames: keeps their handlers, hands them messages, records what they send.</summary>
        class Wire : IOmgConnection
        {
            /// <summary>
            /// Handlers in registration order; Receive runs each one whose MessageType equals the
            /// message's exact runtime type.
            /// </summary>
            readonly List<IMessageHandler> m_handlers = new List<IMessageHandler>();
            /// <summary>
            /// Every message the client sends, in order, so a test can read the last one.
            /// </summary>
            public readonly List<IMessageLite> Sent = new List<IMessageLite>();

            /// <summary>
            /// These events are never raised, and adding a handler to them does nothing.
            /// </summary>
            public event ConnectionHandler OnConnectionStateChange { add { } remove { } }
            public event ErrorHandler OnError { add { } remove { } }
            public event Action<IMessageLite, ServiceId> OnSendMessage { add { } remove { } }
            public event Action OnInactivity { add { } remove { } }
            public bool LogMessage { set { } }
            public bool KeepAlive { set { } }
            /// <summary>
            /// The connection always reads as connected; Connect and Disconnect do nothing.
            /// </summary>
            public ConnectionStatus ConnectionState { get { return ConnectionStatus.Connected; } }
            public string Scheme { get { return string.Empty; } }
            public string Hostname { get { return "127.0.0.1"; } }
            public bool AllowOnlyHighPriorityMessage { get; set; }
            public TimeSpan LastPingDuration { get { return TimeSpan.Zero; } }
            public float SimulatedLag { get; set; }
            public float SimulatedBandwidth { get; set; }
            public void Connect(UrlsConf.ServerData server) { }
            public void Disconnect() { }
            public void Register(IMessageHandler handler) { m_handlers.Add(handler); }
            public void Unregister(IMessageHandler handler) { m_handlers.Remove(handler); }
            public void Send(IMessageLite message, ServiceId serviceId, bool isHighPriority = false) { Sent.Add(message); }
            public void ManualDisconnect() { }
            public void Close() { }

            public void Receive(IMessageLite message)
            {
                // ToList copies the matches first, so a handler that registers or unregisters
                // while it runs does not disturb the loop.
                foreach (var handler in m_handlers.Where(h => h.MessageType == message.GetType()).ToList())
                    handler.Execute(message);
            }
        }

        /// <summary>
        /// This client's and its opponent's player indices in GameStartedEvent.
        /// </summary>
        const int ME = 1, OPPONENT = 2;
        readonly Wire m_wire = new Wire();
        /// <summary>
        /// Built by FightState when the game starts; set in StartMatch.
        /// </summary>
        FightStateMachine m_machine;

        public FightTests()
        {
            // EngineLoop is shared by the collection, so each test resets it and fixes its frame
            // time at 0.02 seconds.
            EngineLoop.Reset();
            EngineLoop.FrameTime = 0.02f;
            // Cleared so that UICreator.Instance, used by Show, holds no screens from an earlier
            // test.
            Static(typeof(UICreator), "m_instance", null);
            EngineLoop.BeginSceneLoad();
            var sleeping = new GameObject("Sleeping");
            // Kept inactive, so the singletons added to it stay asleep.
            sleeping.SetActive(false);
            var singleton = sleeping.AddComponent<GameSingleton>();
            // The singleton's private sequencer, set by hand.
            EngineLoop.SetField(singleton, "m_sequencer", new GameObject("Sequencer").AddComponent<Assets.Code.Core.Sequencer>());
            Static(typeof(GameSingleton), "m_instance", singleton);
            Static(typeof(MainStateMachine), "m_instance", sleeping.AddComponent<MainStateMachine>());
            // TopUI registered as already loaded, so a request for it finds this one.
            Show(ResourcesLoader.UIMenu.TopUI, new GameObject("TopUI").AddComponent<TopUI>());
            EngineLoop.EndSceneLoad();

            var deckConfiguration = ScriptableObject.CreateInstance<DeckConfiguration>();
            // A deck configuration whose card backs are an empty list.
            EngineLoop.SetField(deckConfiguration, "m_cardBacks", new List<CardBackAsset>());
            OmgMain.DeckConfiguration = deckConfiguration;
            OmgMain.PlayerProfile = new PlayerProfile(1, "Me");
            OmgMain.Connection = m_wire;
        }

        public void Dispose()
        {
            // The events' visual pass needs the loaded playground (and runs on GameSingleton, asleep here), so it stops at
            // its first step and leaves the executor busy: put it back to idle for the next test.
            Assets.Code.Game.Events.GameEventLogicExecutor.Invalidate();
            Static(typeof(Assets.Code.Game.Events.GameEventLogicExecutor), "m_executing", false);
            // Clears the OmgMain statics set by the constructor and the match, so the next test
            // starts with none.
            OmgMain.Connection = null;
            OmgMain.ClearFightInfo();
            OmgMain.BoardSynchronizedState = null;
            OmgMain.DeckConfiguration = null;
            Static(typeof(UICreator), "m_instance", null);
            EngineLoop.Reset();
        }

        static void Static(Type type, string field, object value)
        {
            // Sets a private static field; GetField returns null for an unknown name, so a
            // misspelt field throws here.
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        /// <summary>A screen already loaded, as UICreator keeps it (so CreateUIAsync finds it).</summary>
        static void Show(ResourcesLoader.UIMenu menu, MonoBehaviourUI ui)
        {
            // Writes into UICreator's private screen dictionary, keyed by menu, replacing any
            // screen already there.
            var screens = (IDictionary)typeof(UICreator).GetField("m_uiInstances", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(UICreator.Instance);
            screens[menu] = ui;
        }

        static GameStartedEvent.Types.Player Player(int index, string nickname)
        {
            // God 1, board "board" and level 3 are the same for both players; only index and
            // nickname differ.
            return GameStartedEvent.Types.Player.CreateBuilder().SetIndex(index).SetGodId(1).SetBoardName("board")
                .SetProfile(Pelnerix.OMG.OmgPublicPbo.PlayerProfile.CreateBuilder().SetNickName(nickname).SetLevel(3)).Build();
        }

        /// <summary>The fight state waits for the game; the server starts it; the fight state machine it builds is kept.</summary>
        void StartMatch()
        {
            // The machine is read later from this same object.
            var fightState = new GameObject("Fight").AddComponent<FightState>();
            var enter = fightState.Enter();
            // Enter is a coroutine, drained here at once instead of over frames.
            while (enter.MoveNext()) { }
            // Players are listed opponent first, so the tests check that sides follow the index,
            // not the list order.
            m_wire.Receive(GameStartedEvent.CreateBuilder().SetMyIndex(ME)
                .AddPlayers(Player(OPPONENT, "Them")).AddPlayers(Player(ME, "Me"))
                .SetGameType(Pelnerix.OMG.Games.Common.GameType.FRIENDLY).SetBoardColumnsCount(7).SetBoardRowsCount(5)
                .SetDofusBaseLife(20).SetMyCardsCount(40).SetOpponentCardsCount(38).SetBackgroundName("bg").Build());
            // Waits, with 50 as RunUntil's limit, for the game start to set FightInfo.
            EngineLoop.RunUntil(() => OmgMain.FightInfo != null, 50);
            m_machine = fightState.GetComponent<FightStateMachine>();
        }

        [Fact]
        public void GameStarted_BuildsTheBoardStateWithBothPlayers()
        {
            StartMatch();

            Assert.Equal("Me", OmgMain.FightInfo.Allied.Nickname);
            Assert.Equal(ME, OmgMain.FightInfo.Allied.Index);
            Assert.Equal("Them", OmgMain.FightInfo.Opponent.Nickname);
            // The opponent's index maps to the opponent side.
            Assert.Equal(FightSide.Opponent, OmgMain.FightInfo.GetSide(OPPONENT));
            Assert.NotNull(OmgMain.BoardSynchronizedState);
            // A new match starts in PrepareFightState.
            Assert.IsType<PrepareFightState>(m_machine.CurrentState);
            Assert.NotNull(m_machine.FightFrame);
        }

        [Fact]
        public void PlayedCardDamagingADofus_LowersItsLifeInTheBoardState()
        {
            StartMatch();
            // Looked up as 30 below; its life starts at 20, the damage's value before.
            var dofus = new DofusSynchronizedState(7, 30, false, new Coords(6, 2), 20);
            OmgMain.BoardSynchronizedState.AddDofus(dofus);
            m_machine.IsInAReadyState = true;

            // Damage to 30 by this player, its life going from 20 to 15.
            var damage = GameEventData.CreateBuilder().SetEventType(EventType.DAMAGE).SetInt1(30).SetInt2(ME).SetBool1(false)
                .SetValueModification1(Modif(20, 15, -5)).SetValueModification2(Modif(0, 0, 0));
            var played = GameEventData.CreateBuilder().SetEventType(EventType.CARD_PLAYED).SetInt1(ME).SetInt2(12).AddTriggeredEvents(damage);
            // The tree: CARD_TO_BE_PLAYED with 41 as Int1 triggers CARD_PLAYED, which triggers the
            // damage.
            var toBePlayed = GameEventData.CreateBuilder().SetEventType(EventType.CARD_TO_BE_PLAYED)
                .SetInt1(41).SetInt2(ME).SetInt3(12).SetUint1(4021).AddTriggeredEvents(played)
                .SetLocation1(Pelnerix.OMG.Games.Common.Location.CreateBuilder().SetLocType(Pelnerix.OMG.Games.Common.Location.Types.LocationType.CELL)
                    .SetCell(Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder().SetX(6).SetY(2)));
            m_wire.Receive(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.GameEventsEvent.CreateBuilder().AddEvents(toBePlayed).Build());
            // LastGameEventId reads -1 until a batch has been handled.
            EngineLoop.RunUntil(() => m_machine.FightFrame.LastGameEventId != -1, 50);

            // The root event's 41 becomes the last id.
            Assert.Equal(41, m_machine.FightFrame.LastGameEventId);
            // The nested damage reached the board state.
            Assert.Equal(15, OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(30).life);

            // a batch without an event of a root id (a damage alone) is played as well, the last root id kept
            var hit = GameEventData.CreateBuilder().SetEventType(EventType.DAMAGE).SetInt1(30).SetInt2(ME).SetBool1(false)
                .SetValueModification1(Modif(15, 10, -5)).SetValueModification2(Modif(0, 0, 0));
            m_wire.Receive(Pelnerix.OMG.Games.GamesPlayingPublicProtocol.GameEventsEvent.CreateBuilder().AddEvents(hit).Build());
            EngineLoop.RunUntil(() => OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(30).life != 15, 50);

            // The second damage took life from 15 to 10.
            Assert.Equal(10, OmgMain.BoardSynchronizedState.Get<DofusSynchronizedState>(30).life);
            Assert.Equal(41, m_machine.FightFrame.LastGameEventId);
        }

        static Pelnerix.OMG.Games.Common.ValueModification Modif(int before, int after, int modification)
        {
            // The value before, the value after and the change between them.
            return Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder()
                .SetValueBefore(before).SetValueAfter(after).SetModification(modification).Build();
        }

        [Fact]
        public void MulliganChoice_IsSentAsMulliganChoiceCmd()
        {
            StartMatch();
            var ui = new GameObject("Mulligan").AddComponent<MulliganUI>();
            // Registered as loaded, so GotoMulligan opens this instance.
            Show(ResourcesLoader.UIMenu.MulliganUI, ui);
            m_machine.GotoMulligan(null);
            // Waits for the client's first message after entering the mulligan, before the choice
            // is made.
            EngineLoop.RunUntil(() => m_wire.Sent.Any(), 50);

            ((HashSet<CardInstanceId>)typeof(MulliganUI).GetField("m_toReplace", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(ui)).Add((CardInstanceId)12);
            // Card instance 12 was marked for replacement through the private set; confirm is
            // pressed as a click would.
            ui.ConfirmButton.onClick.Invoke();

            // The choice is the last message sent and holds only card 12.
            var choice = Assert.IsType<Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd>(m_wire.Sent.Last());
            Assert.Equal(new[] { 12 }, choice.CardIdsList);
        }

        [Fact]
        public void GameFinished_LeadsToEndFightState()
        {
            StartMatch();
            // The frame is kept before the message, to read its step afterwards.
            var frame = m_machine.FightFrame;

            // A win, with this player as winner.
            m_wire.Receive(GameFinishedEvent.CreateBuilder().SetResult(GameFinishedEvent.Types.Result.WIN).SetWinnerPlayer(ME).Build());
            EngineLoop.RunUntil(() => m_machine.CurrentState is EndFightState, 50);

            Assert.IsType<EndFightState>(m_machine.CurrentState);
            // The frame ends terminated and the end of fight is recorded as a win.
            Assert.Equal(FightFrame.FightStep.Terminated, frame.GetStep());
            Assert.Equal(EndFight.Win, OmgMain.EndFight.EndFightResult);
        }
    }
}
