/*
 * End-to-end tests of the main menu after a login against the servers: the collection button, a
 * server notice, the summary of changed cards for a returning account, disconnecting and quitting,
 * and the alert when the client version does not match. Each test starts the servers in a using
 * block and loads the launcher scene. Some tests change the server settings through the
 * StartServers callback before the servers read them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The main menu from the start: its Enter, its buttons, server notices, version compensation,
    /// disconnect and quit, the out-of-date alert.</summary>
    [Collection("UnityEngineLoop")]
    public class MainMenuTests
    {
        [Fact]
        public void After_login_the_collection_button_leads_to_the_collection()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();

                // Clicks without waiting; the state must change within the RunUntil bound.
                Assert.True(TypedInput.Click("MainMenuUI/collectionButton"));
                Assert.True(RunUntil(() => CurrentState() == "CardCollectionState"), "state: " + CurrentState());
            }
        }

        [Fact]
        public void A_server_notice_of_the_settings_shows_in_the_notifications()
        {
            // The notice text is set in the server settings before start, and must appear in a
            // notification.
            using (StartServers(s => s.ServiceMessages[0].TextEn = "Maintenance at noon."))
            {
                Launcher.Scene.Load();
                LogInToMainMenu();

                Assert.True(RunUntil(() => TypedInput.Screens().Contains("serverNotificationPrefab(Clone)/text: Maintenance at noon."), 10));
            }
        }

        [Fact]
        public void Changed_cards_of_a_new_version_are_shown_and_marked_seen_on_the_server()
        {
            // Keeps the settings object so the test can read what the server has recorded for the
            // account afterwards.
            StandInServer.Settings settings = null;
            using (StartServers(s => settings = s))
            {
                Launcher.Scene.Load();
                LogInToMainMenu("returning");
                Assert.True(RunUntil(() => TypedInput.Find("CompensationSummaryUI/cardsContainer/Card0/cardContainer") != null, 10));
                // LastSeen stays unset while the summary is open.
                Assert.Null(settings.Accounts.Single(a => a.Login == "returning").Version.LastSeen);

                Assert.True(TypedInput.Click("CompensationSummaryUI/closeButton"));
                // Closing the summary must make the server record version 1 as seen.
                Assert.True(RunUntil(() => settings.Accounts.Single(a => a.Login == "returning").Version.LastSeen == 1, 10));
            }
        }

        [Fact]
        public void Disconnect_returns_to_the_login_and_quit_ends_with_no_reconnection()
        {
            var log = new List<string>();
            // Collects every logged text; it is attached only around the quit so that earlier
            // messages are not checked.
            Application.LogCallback keep = (text, trace, type) => log.Add(text);
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                Assert.True(TypedInput.Click("TopUI/gameMenuButton") && TypedInput.Click("TopUI/gameMenu/disconnectButton"));
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                Assert.True(RunUntil(() => CurrentState() == "IntroState" && TypedInput.Find("LoginUI/m_connectButton") != null), "state: " + CurrentState());

                LogInToMainMenu();
                Application.logMessageReceived += keep;
                try
                {
                    Assert.True(TypedInput.Click("TopUI/gameMenuButton") && TypedInput.Click("TopUI/gameMenu/quitButton"));
                    Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                    // Runs frames until the application quits. Afterwards there must be no
                    // exceptions and no logged line that mentions reconnecting.
                    EngineLoop.RunUntilQuit(600);
                }
                finally
                {
                    Application.logMessageReceived -= keep;
                }
                Assert.Equal(0, EngineLoop.ExceptionCount);
                Assert.DoesNotContain(log, l => l.Contains("reconnect"));
            }
        }

        [Fact]
        public void An_online_version_other_than_the_clients_shows_the_out_of_date_alert()
        {
            // The server reports a version other than the client's. LogIn is used instead of
            // LogInToMainMenu because the main menu must not be reached.
            using (StartServers(s => s.Version = "2.0.0.0"))
            {
                Launcher.Scene.Load();
                LogIn("secret");

                Assert.True(RunUntil(() => TypedInput.Screens().Contains("This client is out of date."), 15));
                Assert.NotEqual("MainMenuState", CurrentState());
            }
        }
    }
}
