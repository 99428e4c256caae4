using System.Linq;
using System.Reflection;
using com.pelnerix.omg.bundle;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Account and settings from the start (issue 24): guest play and its upgrade, the nickname, the remembered
    /// login and reconnection, the options, the language switch, clear cache.</summary>
    [Collection("UnityEngineLoop")]
    public class AccountTests
    {
        /// <summary>Waits until the login form takes input.</summary>
        static void LoginForm()
        {
            Assert.True(RunUntil(() =>
            {
                var button = TypedInput.Find("LoginUI/m_connectButton");
                return button != null && button.GetComponent<UnityEngine.UI.Selectable>().interactable;
            }), "no login form; state: " + CurrentState());
        }

        static void MainMenu()
        {
            MainMenuUI menu = null;
            Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && (menu = Object.FindObjectOfType<MainMenuUI>()) != null
                && menu.hasFinishedOpening), "state: " + CurrentState());
        }

        /// <summary>The program quits and starts again, with the preferences it saved (the servers keep running).</summary>
        static void Restart()
        {
            EngineLoop.Shutdown();
            EngineLoop.Reset();
            // a new process would start without the previous start's bundle loads
            foreach (var name in new[] { "s_bundles", "s_referenceCounts", "s_inProgress" })
            {
                var collection = typeof(AssetBundleManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                collection.GetType().GetMethod("Clear").Invoke(collection, null);
            }
            typeof(UICreator).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Launcher.Scene.Load();
        }

        /// <summary>Waits until the screen is open (its Start has run: it takes input).</summary>
        static void Opened<T>() where T : AnimatedMenu
        {
            T ui = null;
            Assert.True(RunUntil(() => (ui = Object.FindObjectOfType<T>()) != null && ui.hasFinishedOpening), "no " + typeof(T).Name);
            var frame = Time.frameCount;
            RunUntil(() => Time.frameCount > frame + 1);
        }

        static object Field(object target, string name)
        {
            return target == null ? null : target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static bool Shows(string text)
        {
            return TypedInput.Screens().Contains(text);
        }

        [Fact]
        public void A_guest_created_from_the_login_screen_chooses_a_free_nickname_and_reaches_the_main_menu()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                Assert.True(TypedInput.Click("LoginUI/m_guestModeButton"));
                Assert.True(RunUntil(() => TypedInput.Find("SelectLoginUI/createGuestButton") != null));
                Assert.True(TypedInput.Click("SelectLoginUI/createGuestButton"));
                Opened<NicknameUI>();

                Assert.True(TypedInput.Type("NicknameUI/nicknameInput", "Player")); // the seeded account's
                Assert.True(TypedInput.Click("NicknameUI/sendButton"));
                Assert.True(RunUntil(() => Shows("This nickname is already taken."), 10));
                Assert.Equal("IntroState", CurrentState());

                Assert.True(TypedInput.Type("NicknameUI/nicknameInput", "Guesty"));
                Assert.True(TypedInput.Click("NicknameUI/sendButton"));
                MainMenu();
                var guest = servers.Game.Sessions.Single(s => s.Account != null).Account;
                Assert.Equal(new[] { "Guesty", "GUEST" }, new[] { guest.NickName, guest.AccountType });
            }
        }

        [Fact]
        public void An_upgraded_guest_logs_in_with_the_login_typed_at_the_next_start()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                TypedInput.Click("LoginUI/m_guestModeButton");
                Assert.True(RunUntil(() => TypedInput.Click("SelectLoginUI/createGuestButton")));
                Opened<NicknameUI>();
                TypedInput.Type("NicknameUI/nicknameInput", "Guesty");
                TypedInput.Click("NicknameUI/sendButton");
                MainMenu();
                Opened<ValidateGuestUI>();
                // the form can be sent once the server's key for it (ValidateGuestEncryptionEvent) has come
                var state = Object.FindObjectOfType<Assets.Code.Game.Main.MainMenuState>();
                Assert.True(RunUntil(() => Field(Field(Field(state, "m_validateGuest"), "m_frame"), "m_cert") != null));

                TypedInput.Click("ValidateGuestUI/openButton");
                TypedInput.Type("ValidateGuestUI/emailInput", "player"); // the seeded account's login
                TypedInput.Type("ValidateGuestUI/nicknameInput", "Guesty");
                TypedInput.Type("ValidateGuestUI/passwordInput", "pw");
                TypedInput.Type("ValidateGuestUI/passwordConfirmInput", "pw");
                Assert.True(TypedInput.Click("ValidateGuestUI/sendButton"));
                Assert.True(RunUntil(() => Shows("This login is already used."), 10));
                TypedInput.Type("ValidateGuestUI/emailInput", "guest@example.org");
                Assert.True(TypedInput.Click("ValidateGuestUI/sendButton"));
                Assert.True(RunUntil(() => PlayerPreferences.LastLogin == "guest@example.org"), "not upgraded");

                Restart();
                MainMenu();
                var account = servers.Game.Sessions.Single(s => s.Account != null).Account;
                Assert.Equal(new[] { "guest@example.org", "Guesty", "PELNERIX" }, new[] { account.Login, account.NickName, account.AccountType });
            }
        }

        [Fact]
        public void A_login_with_save_password_starts_the_next_time_without_typing()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                Assert.True(TypedInput.Click("LoginUI/m_savePassword"));
                LogInToMainMenu();

                Restart();
                MainMenu();
            }
        }
    }
}
