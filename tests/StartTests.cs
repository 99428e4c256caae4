using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Pelnerix.OMG.Network;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The start: the launcher's scene and the shipped data against the stand-in servers on 127.0.0.1.</summary>
    [Collection("UnityEngineLoop")]
    public class StartTests
    {
        const string LoginField = "LoginUI/m_loginInput";
        const string PasswordField = "LoginUI/m_passwordInput";
        const string ConnectButton = "LoginUI/m_connectButton";

        /// <summary>Runs coroutines for a test (the scene's own objects are the launcher's).</summary>
        public class Host : MonoBehaviour
        {
        }

        internal static StandInServer.Servers StartServers(Action<StandInServer.Settings> change = null)
        {
            EngineLoop.Shutdown(); // the previous start quits as the program would, its objects unregistering themselves
            EngineLoop.Reset();
            // a new process would not have the previous start's (destroyed) objects listening for the next player profile
            var loaded = typeof(OmgMain).GetField("OnPlayerProfileLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            var listeners = (Delegate)loaded.GetValue(null);
            if (listeners != null)
                loaded.SetValue(null, Delegate.Combine(listeners.GetInvocationList()
                    .Where(d => !(d.Target is UnityEngine.Object) || (UnityEngine.Object)d.Target).ToArray()));
            // a new process would start without the previous start's screens
            typeof(UICreator).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // nor with its screens' handlers of a new player profile (the game's own, static, stay)
            var profileLoaded = typeof(OmgMain).GetField("OnPlayerProfileLoaded", BindingFlags.NonPublic | BindingFlags.Static);
            var handlers = (Action)profileLoaded.GetValue(null);
            if (handlers != null)
                profileLoaded.SetValue(null, Delegate.Combine(handlers.GetInvocationList().Where(h => h.Target == null).ToArray()));
            PlayerPrefs.DeleteAll(); // a fresh install: no login remembered from another test
            // nor game data loaded yet, nor the previous start's listeners of the quests
            typeof(Assets.Code.Core.ActionsDelaying).GetField("m_delaying", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(Assets.Code.Core.ActionsDelaying.WhenDataLoaded, true);
            typeof(Assets.Code.Game.Quests.QuestManager).GetField("OnUpdateQuests", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(OmgMain.QuestManager, null);
            Application.targetFrameRate = 200;
            // the settings beside the server's sources: their bundle folder is relative to them
            var settings = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs", "Server", "server.json");
            var read = StandInServer.Settings.Read(settings);
            if (change != null)
                change(read);
            return new StandInServer.Servers(read);
        }

        internal static bool RunUntil(Func<bool> condition, int seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            EngineLoop.RunUntil(() => condition() || clock.Elapsed.TotalSeconds > seconds);
            return condition();
        }

        /// <summary>The screen has opened (as a person sees it, ready for clicks).</summary>
        internal static bool Opened<T>() where T : AnimatedMenu
        {
            var ui = UnityEngine.Object.FindObjectOfType<T>();
            return ui != null && ui.hasFinishedOpening;
        }

        /// <summary>The text shown by the active object at the path, or null without one.</summary>
        internal static string Text(string path)
        {
            var go = TypedInput.Find(path);
            return go == null ? null : go.GetComponent<UnityEngine.UI.Text>().text;
        }

        internal static string CurrentState()
        {
            var machine = UnityEngine.Object.FindObjectOfType(Launcher.Scene.Script("Assets.Code.Game.Main.MainStateMachine"));
            var state = machine == null ? null : machine.GetType().GetProperty("CurrentState").GetValue(machine);
            return state == null ? null : state.GetType().Name;
        }

        internal static void LogIn(string password, string login = "player")
        {
            // as a person would: the form takes input once the login screen has opened
            Assert.True(RunUntil(() =>
            {
                var button = TypedInput.Find(ConnectButton);
                return button != null && button.GetComponent<UnityEngine.UI.Selectable>().interactable;
            }), "no login screen");
            Assert.True(TypedInput.Type(LoginField, login));
            Assert.True(TypedInput.Type(PasswordField, password));
            Assert.True(TypedInput.Click(ConnectButton));
        }

        /// <summary>Logs in with a stand-in account (player unless told) and waits until the main menu's Enter has opened the menu.</summary>
        internal static MainMenuUI LogInToMainMenu(string login = "player")
        {
            LogIn("secret", login);
            MainMenuUI menu = null;
            Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && (menu = UnityEngine.Object.FindObjectOfType<MainMenuUI>()) != null
                && menu.hasFinishedOpening), "state: " + CurrentState());
            return menu;
        }

        [Fact]
        public void The_shipped_server_list_leads_to_the_stand_in_services_and_version()
        {
            using (var servers = StartServers())
            {
                ServerInfo[] list = null;
                var host = new GameObject("Host").AddComponent<Host>();
                host.StartCoroutine(ServerList.ReadFromConfigFile(l => list = l.ToArray()));
                Assert.True(RunUntil(() => list != null));
                var server = Assert.Single(list);

                bool done = false;
                host.StartCoroutine(Load(server, () => done = true));
                Assert.True(RunUntil(() => done));

                Assert.Equal(200L, server.ResponseCode);
                Assert.Equal("127.0.0.1", server.Urls.Server.Host);
                Assert.Equal(servers.Game.Port, server.Urls.Server.Port);
                Assert.Equal(BuildInfo.Version, server.CurrentOnlineVersion);
            }
        }

        static IEnumerator Load(ServerInfo server, Action done)
        {
            yield return server.AsyncLoadUrls();
            done();
        }

        [Fact]
        public void A_login_with_the_stand_in_account_reaches_the_main_menu()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogIn("secret");
                Assert.True(RunUntil(() => CurrentState() == "MainMenuState"), "state: " + CurrentState());
            }
        }

        [Fact]
        public void A_wrong_password_stays_on_the_login_with_the_refusal_shown()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LogIn("wrong");
                RunUntil(() => TypedInput.Screens().Contains("Wrong account or password."), 10);

                Assert.Contains("Wrong account or password.", TypedInput.Screens());
                Assert.NotNull(GameObject.Find("LoginState"));
                Assert.Equal("IntroState", CurrentState());
            }
        }
    }
}
