using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Google.ProtocolBuffers;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Games;
using Pelnerix.Spin;
using Pelnerix.Spin.Connector;
using Pelnerix.Spin.Connector.Network;
using Pelnerix.Spin.Sessions;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static com.pelnerix.chat.Protocol;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Chat and friends between two players: the client logged in as "player" and, as the second
    /// player "friend", a plain Spin client on the stand-in's chat or game service.</summary>
    [Collection("UnityEngineLoop")]
    public class ChatTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the test class after each test, so a fight started by a challenge or a
        /// watch is ended here and doesn't leak into the next test.
        /// </summary>
        public void Dispose()
        {
            PlayTests.EndFight();
        }

        /// <summary>The second player: a Spin connection logged in with the stand-in's encrypted credentials.</summary>
        sealed class Peer : IDisposable
        {
            /// <summary>
            /// Every message the peer sends goes to this one service id.
            /// </summary>
            static readonly CommonMessages.ServiceId Service = CommonMessages.CreateServiceId("peer");
            readonly SpinConnector m_connector;
            /// <summary>
            /// Filled by the connector's receive callback; Expect drains it, so a message taken
            /// that doesn't match is gone for later calls.
            /// </summary>
            readonly BlockingCollection<object> m_received = new BlockingCollection<object>();

            public Peer(int port, params Type[] protocols)
            {
                var connected = new BlockingCollection<ConnectionStatus>();
                // Localhost on the given port with a frame size limit; the two auth protocols are
                // always added to the ones asked for, so the login replies below can be read.
                m_connector = SpinConnector.Create(new NetworkSettings(new Dictionary<string, string>
                    { { "hostname", "127.0.0.1" }, { "port", port.ToString() }, { "maximum-frame-size", "1M" } }),
                    protocols.Concat(new[] { typeof(AuthProtocol), typeof(PelnerixAuthProtocol) }));
                m_connector.OnDataReceived += m => m_received.Add(m);
                m_connector.OnConnectionStateChange += s => connected.Add(s);
                m_connector.Connect();
                ConnectionStatus status;
                // Each status gets up to ten seconds to arrive; the loop ends on Connected, or as
                // soon as no status comes in time.
                while (connected.TryTake(out status, TimeSpan.FromSeconds(10)) && status != ConnectionStatus.Connected) { }
                m_connector.Write(PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance, CoreSpinServices.AuthenticationService);
                // The reply carries a certificate with the server's public key and a salt to put
                // in front of each credential.
                var details = Expect<PelnerixAuthProtocol.EncryptionDetails>();
                var key = RSA.Create();
                int read;
                // The certificate bytes are read as a DER SubjectPublicKeyInfo and become the RSA
                // public key.
                key.ImportSubjectPublicKeyInfo(details.Cert.ToByteArray(), out read);
                // Each credential is the salt followed by the text, UTF-8 encoded and RSA
                // encrypted with PKCS#1 v1.5 padding; for the login, the plaintext is the salt
                // then "friend".
                Func<string, ByteString> encrypt = text => ByteString.CopyFrom(key.Encrypt(Encoding.UTF8.GetBytes(details.Salt + text), RSAEncryptionPadding.Pkcs1));
                // Login and password both go encrypted with the flag set; the constructor returns
                // only after session creation reports success, so a Peer in hand is logged in.
                m_connector.Write(PelnerixAuthProtocol.Credentials.CreateBuilder().SetLogin(encrypt("friend")).SetPassword(encrypt("secret"))
                    .SetEncrypted(true).Build(), CoreSpinServices.AuthenticationService);
                Assert.True(Expect<ProxyProtocol.SessionCreationResult>().Success);
            }

            public void Send(IMessageLite message)
            {
                m_connector.Write(message, Service);
            }

            /// <summary>The next message of that type (others are skipped), the client's frames running meanwhile.</summary>
            public T Expect<T>(Func<T, bool> matches = null) where T : class
            {
                T found = null;
                object next;
                RunUntil(() =>
                {
                    // Messages are taken one at a time until one is of type T and passes the
                    // filter; those before it are dropped, which is how an earlier UserPresence
                    // for the wrong occupation gets skipped.
                    while (found == null && m_received.TryTake(out next))
                        found = next is T && (matches == null || matches((T)next)) ? (T)next : null;
                    return found != null;
                }, 10);
                // A miss is raised as a timeout naming the type, so the test fails at the wait
                // rather than later on a null.
                if (found == null)
                    throw new TimeoutException("no " + typeof(T).Name);
                return found;
            }

            public void Dispose()
            {
                m_connector.Dispose();
            }
        }

        /// <summary>Presses and releases a key as a typed "key" line does.</summary>
        static void Press(string key)
        {
            // Execute runs the line as typed input and returns the key it pressed; that key is
            // released two frames later, so at frame 50 the release comes once frame 52 is
            // reached.
            var pressed = TypedInput.Execute("key " + key);
            var frame = Time.frameCount;
            RunUntil(() => Time.frameCount > frame + 1);
            Input.SetKey(pressed, false);
        }

        /// <summary>
        /// Path of the friend's entry in the client's contact list; its background is what gets
        /// clicked.
        /// </summary>
        const string FriendContact = "contact:Friend/background";

        /// <summary>The friend's chat connected, as any client connects (its menus' occupation announced).</summary>
        static Peer ConnectFriend(StandInServer.Servers servers)
        {
            // Only the chat protocol is added, so this peer handles chat alone; tests that need
            // game messages open a second Peer on the game port.
            var chat = new Peer(servers.Chat.Port, typeof(com.pelnerix.chat.Protocol));
            chat.Send(Connect.DefaultInstance);
            // Announcing an occupation is what makes the friend show as Available in the client's
            // contact list.
            chat.Send(SetEndpointOccupation.CreateBuilder().SetOccupation(EndpointOccupation.CreateBuilder().SetAppId(17).SetOccupation("Idle")).Build());
            // Waiting here means every test begins with the friend already shown as online.
            Assert.True(RunUntil(() => TypedInput.Screens().Contains("contact:Friend/text: Available")), TypedInput.Screens());
            return chat;
        }

        static bool Shows(string text)
        {
            return TypedInput.Screens().Contains(text);
        }

        [Fact]
        public void Messages_go_both_ways_and_show_in_the_conversation()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var friend = ConnectFriend(servers))
                {
                    Assert.True(TypedInput.Click(FriendContact));
                    // The @Name: prefix addresses the message to the friend, and Return sends it.
                    Assert.True(TypedInput.Type("chatUserSelector/inputField", "@Friend:hello"));
                    Press("Return");
                    Assert.Equal("hello", friend.Expect<UserMessage>().Message);
                    // After sending, the input keeps the prefix, ready for the next message to the
                    // same friend.
                    Assert.Equal("@Friend:", TypedInput.Find("chatUserSelector/inputField").GetComponent<UnityEngine.UI.InputField>().text);

                    friend.Send(TellUser.CreateBuilder().SetTargetUser("Player").SetMessage("hi back").Build());
                    // The reply is shown with the friend's name and the separator token, the sent
                    // message with the to token in front; the tokens are matched as they stand,
                    // untranslated.
                    Assert.True(RunUntil(() => Shows("Friend[UI_CHAT_SEPARATOR]</b></color>hi back")), TypedInput.Screens());
                    Assert.Contains("[UI_CHAT_TO] Friend[UI_CHAT_SEPARATOR]</b></color>hello", TypedInput.Screens());
                }
            }
        }

        [Fact]
        public void An_invitation_accepted_makes_each_the_others_contact()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var friend = ConnectFriend(servers))
                {
                    // The friend starts out as the player's contact, so it is removed first and
                    // the contact must vanish before the invitation is tried.
                    friend.Send(RemoveFriend.CreateBuilder().SetFriend("Player").Build());
                    Assert.Equal("Player", friend.Expect<FriendRemoved>().Friend);
                    Assert.True(RunUntil(() => !Shows(FriendContact)), TypedInput.Screens());

                    friend.Send(SendInvite.CreateBuilder().SetToUser("Player").Build());
                    Assert.True(RunUntil(() => Shows("invitPrefab(Clone)/buttonAccept")), TypedInput.Screens());
                    Assert.True(TypedInput.Click("NotificationUI/content/invitPrefab(Clone)/buttonAccept"));

                    // The friend receives the acceptance with itself as sender and Player as
                    // receiver, then Player's presence, and the contact reappears on the client.
                    var accepted = friend.Expect<InviteAccepted>();
                    Assert.Equal("Friend", accepted.FromUser);
                    Assert.Equal("Player", accepted.ToUser);
                    Assert.Equal("Player", friend.Expect<UserPresence>().User);
                    Assert.True(RunUntil(() => Shows("contact:Friend/text: Available")), TypedInput.Screens());
                }
            }
        }

        [Fact]
        public void An_invitation_to_a_name_nobody_has_shows_the_refusal()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                // The add-friend request is sent only once the chat connection is up.
                Assert.True(RunUntil(() => OmgMain.Chat.IsConnected));
                Assert.True(TypedInput.Type("ChatUI/addFriendInput", "Nobody"));
                Assert.True(TypedInput.Click("ChatUI/addFriendButton"));

                // No account has this name, so the result label must show the user-not-found
                // token.
                Assert.True(RunUntil(() => Shows("addFriendResult: [UI_CHAT_INVITE_USER_NOT_FOUND]"), 10), TypedInput.Screens());
            }
        }

        [Fact]
        public void A_status_change_shows_on_the_other_side()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var friend = ConnectFriend(servers))
                {
                    // Picking Busy sends the player's occupation; the filter skips any earlier
                    // presence of Player with another occupation.
                    Assert.True(TypedInput.Click("ChatUI/statusDropdown/statusGroup/Busy"));
                    friend.Expect<UserPresence>(p => p.User == "Player" && p.Occupation == UserOccupation.BS_BUSY);

                    // The friend's own change to Away must show on its contact.
                    friend.Send(SetUserOccupation.CreateBuilder().SetOccupation(UserOccupation.BS_AWAY).Build());
                    Assert.True(RunUntil(() => Shows("contact:Friend/text: Away")), TypedInput.Screens());
                }
            }
        }

        [Fact]
        public void A_challenge_reaches_the_friend_as_a_friendly_game_request()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                // Two peers for one friend: the chat one carries its presence and the game one
                // carries the friendly game messages.
                using (var chat = ConnectFriend(servers))
                using (var game = new Peer(servers.Game.Port, typeof(GamesCreationPublicProtocol)))
                {
                    // the friend's occupation follows its presence: challenged once it is known to be in its menus
                    Assert.True(RunUntil(() => OmgMain.Chat.IsDefiable("Friend")));
                    // A right click on the contact opens its context menu, which holds the
                    // challenge button.
                    Assert.True(TypedInput.Click(FriendContact, PointerEventData.InputButton.Right));
                    Assert.True(TypedInput.Click("ChatUI/contextMenuPrefab(Clone)/defyButton"));
                    Assert.Equal("Player", game.Expect<GamesCreationPublicProtocol.FriendlyGameRequestEvent>().FriendNickname);
                    // The client shows the challenge as sent, with a cancel button, until the
                    // friend answers.
                    Assert.True(Shows("sentDefyPrefab(Clone)/buttonCancel"));

                    // declined: the challenge sent is gone
                    game.Send(GamesCreationPublicProtocol.FriendlyDeclineRequestCmd.CreateBuilder().SetFriendNickname("Player").Build());
                    Assert.True(RunUntil(() => !Shows("sentDefyPrefab(Clone)")), TypedInput.Screens());
                }
            }
        }

        [Fact]
        public void A_challenge_accepted_asks_both_players_for_their_deck_then_starts_their_game()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var chat = ConnectFriend(servers))
                using (var game = new Peer(servers.Game.Port, typeof(GamesCreationPublicProtocol), typeof(GamesPublicProtocol), typeof(GamesPlayingPublicProtocol)))
                {
                    // Here the friend does the challenging: the client sees the request in its
                    // notifications and accepts it.
                    game.Send(GamesCreationPublicProtocol.CreateFriendlyGameCmd.CreateBuilder().SetFriendName("Player").Build());
                    Assert.True(RunUntil(() => Shows("defyPrefab(Clone)/buttonAccept")), TypedInput.Screens());
                    Assert.True(TypedInput.Click("NotificationUI/content/defyPrefab(Clone)/buttonAccept"));

                    // Both sides are then asked for a deck; the client waits in
                    // DefyMatchMakingState until its play button is enabled.
                    Assert.Equal("Player", game.Expect<GamesCreationPublicProtocol.GetFriendlyDeckEvent>().FriendNickname);
                    Assert.True(RunUntil(() => CurrentState() == "DefyMatchMakingState" && TypedInput.Find("MatchmakingUI/playButton") != null
                        && TypedInput.Find("MatchmakingUI/playButton").GetComponent<UnityEngine.UI.Button>().interactable), "state: " + CurrentState());

                    // each plays the Iop preset deck: the game starts on both sides
                    var iop = OmgMain.DeckConfiguration.DeckPresets.First(d => d.God == God.Iop).Id.Value;
                    // The preset's id goes out as a UUID; the friend's deck choice and the
                    // client's play click together start the fight, and the game peer sees two
                    // players.
                    game.Send(GamesCreationPublicProtocol.FriendlyDeckUsedCmd.CreateBuilder().SetFriendNickname("Player").SetDeckId(iop.ToUuid()).Build());
                    Assert.True(TypedInput.Click("MatchmakingUI/playButton"));
                    Assert.True(RunUntil(() => CurrentState() == "FightState"), "state: " + CurrentState());
                    Assert.Equal(2, game.Expect<GamesPublicProtocol.GameStartedEvent>().PlayersCount);

                    // the friend gives up: back in the main menu, the rematch proposal's accept challenges the friend again
                    Assert.True(RunUntil(() => PlayTests.FightStateName() == "MulliganState"), "state: " + PlayTests.FightStateName());
                    game.Send(GamesPlayingPublicProtocol.ResignCmd.DefaultInstance);
                    // Each pass clicks whichever of the victory and reward continue buttons is
                    // present, stepping through the screens between fight and menu until the
                    // rematch proposal shows.
                    Assert.True(RunUntil(() =>
                    {
                        foreach (var button in new[] { "EndOfFight_VictoryUI/continueButton", "RewardUI/continueButton" })
                            if (TypedInput.Find(button) != null)
                                TypedInput.Click(button);
                        return Shows("rematchProposalPrefab(Clone)/buttonAccept");
                    }), TypedInput.Screens());
                    // Accepting the rematch sends the friend a new challenge.
                    Assert.True(TypedInput.Click("NotificationUI/content/rematchProposalPrefab(Clone)/buttonAccept"));
                    Assert.Equal("Player", game.Expect<GamesCreationPublicProtocol.FriendlyGameRequestEvent>().FriendNickname);
                }
            }
        }

        [Fact]
        public void A_watch_accepted_shows_the_friends_game_and_its_cards_played_until_stopped()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                using (var chat = ConnectFriend(servers))
                using (var game = new Peer(servers.Game.Port, typeof(GamesSpectatorPublicProtocol), typeof(GamesInitPublicProtocol), typeof(GamesPlayingPublicProtocol),
                    typeof(GamesCreationPublicProtocol), typeof(GamesPublicProtocol)))
                {
                    // the friend's game versus the AI, up to its first turn
                    var iop = OmgMain.DeckConfiguration.DeckPresets.First(d => d.God == God.Iop).Id.Value;
                    // The friend's game is against the AI with the Iop preset; the ready, mulligan
                    // and second ready commands below take it to its first turn.
                    game.Send(GamesCreationPublicProtocol.CreateGameCmd.CreateBuilder().SetType(Pelnerix.OMG.Games.Common.GameType.VERSUS_IA).SetDeckId(iop.ToUuid()).Build());
                    game.Send(GamesInitPublicProtocol.PlayerReadyCmd.CreateBuilder().SetPhase(GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone.LOADING).Build());
                    // The friend's opening hand is kept so a card from it can be played later.
                    var hand = game.Expect<GamesInitPublicProtocol.MulliganStartEvent>().CardInfosList;
                    // A default mulligan choice names no card, so the whole hand is kept.
                    game.Send(GamesInitPublicProtocol.MulliganChoiceCmd.DefaultInstance);
                    game.Send(GamesInitPublicProtocol.PlayerReadyCmd.CreateBuilder().SetPhase(GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone.DOFUS_COMPLETE).Build());
                    // The first game events mean the game is under way.
                    game.Expect<GamesPlayingPublicProtocol.GameEventsEvent>();
                    // Switching the friend's occupation to InGame is what lets the client offer to
                    // watch it.
                    chat.Send(SetEndpointOccupation.CreateBuilder().SetOccupation(EndpointOccupation.CreateBuilder().SetAppId(17).SetOccupation("InGame")).Build());

                    Assert.True(RunUntil(() => OmgMain.Chat.IsWatchable("Friend")));
                    Assert.True(TypedInput.Click(FriendContact, PointerEventData.InputButton.Right));
                    Assert.True(TypedInput.Click("ChatUI/contextMenuPrefab(Clone)/watchButton"));
                    // The watch request reaches the friend's game connection naming Player, and
                    // the friend accepts it.
                    Assert.Equal("Player", game.Expect<GamesSpectatorPublicProtocol.WatchGameRequestCmd>().Nickname);
                    game.Send(GamesSpectatorPublicProtocol.WatchGameAcceptRequestCmd.CreateBuilder().SetFriendNickname("Player").Build());

                    // the friend's side of the board, its hand shown, at its turn
                    Assert.True(RunUntil(() => PlayTests.FightStateName() == "MyTurnFightState" && OmgMain.FightInfo.IsSpectator
                        && OmgMain.FrontGameUI.PlayerHandView.CardCount == 6), "state: " + CurrentState() + " / " + PlayTests.FightStateName());
                    // The spectator sees the friend's side as its own: the player hud names
                    // Friend, the player hand holds 6 cards and the opponent hand 5.
                    Assert.Equal("Friend", Text("FrontGameUI/playerHud/nickname"));
                    Assert.Equal(5, OmgMain.FrontGameUI.OpponentHandView.CardCount);
                    // a card the turn's action points pay for
                    var card = hand.First(c => GameSingleton.Instance.GetTradingCard(new TradingCardId(c.TradingCardId)).CardData.CostAP <= 6);
                    // The chosen card is played on cell (1, 2); the watched hand dropping from 6
                    // to 5 and the played-card history appearing show that the spectator follows
                    // the game.
                    game.Send(GamesPlayingPublicProtocol.PlayCardCmd.CreateBuilder().SetCardId(card.CardInstanceId).SetLocation(Pelnerix.OMG.Games.Common.Location.CreateBuilder()
                        .SetLocType(Pelnerix.OMG.Games.Common.Location.Types.LocationType.CELL).SetCell(Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder().SetX(1).SetY(2))).Build());
                    Assert.True(RunUntil(() => OmgMain.FrontGameUI.PlayerHandView.CardCount == 5 && Shows("cardPlayedHistory/content/")), TypedInput.Screens());

                    Assert.True(TypedInput.Click("TopUI/gameMenuButton"));
                    // Quitting the spectator view must tell the friend and take the client back to
                    // the main menu with the game screen gone.
                    Assert.True(TypedInput.Click("TopUI/gameMenu/quitSpectatorButton"));
                    Assert.Equal("Player", game.Expect<GamesSpectatorPublicProtocol.WatchStopedByEvent>().FriendName);
                    Assert.True(RunUntil(() => Opened<MainMenuUI>() && !Shows("FrontGameUI")), TypedInput.Screens());
                }
            }
        }
    }
}
