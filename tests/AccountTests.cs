using System.Linq;
using System.Reflection;
using com.pelnerix.omg.bundle;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>Account and settings from the start: guest play and its upgrade, the nickname, the remembered
    /// login and reconnection, the options, the language switch, clear cache.</summary>
    [Collection("UnityEngineLoop")]
    public class AccountTests
    {
        /// <summary>Waits until the login form takes input.</summary>
        static void LoginForm()
        {
            // RunUntil keeps running client frames until the condition holds or it gives up; the
            // button counts only once it is interactable, so a form that is shown but not yet
            // taking input doesn't pass.
            Assert.True(RunUntil(() =>
            {
                var button = TypedInput.Find("LoginUI/m_connectButton");
                return button != null && button.GetComponent<UnityEngine.UI.Selectable>().interactable;
            }), "no login form; state: " + CurrentState());
        }

        static void MainMenu()
        {
            MainMenuUI menu = null;
            // The assignment inside the condition keeps the menu found so hasFinishedOpening is
            // read from it, and the && order means the menu is only looked up once the state is
            // already MainMenuState.
            Assert.True(RunUntil(() => CurrentState() == "MainMenuState" && (menu = Object.FindObjectOfType<MainMenuUI>()) != null
                && menu.hasFinishedOpening), "state: " + CurrentState());
        }

        /// <summary>The program quits and starts again, with the preferences it saved (the servers keep running).</summary>
        static void Restart()
        {
            // Shutdown then Reset leave the engine loop as at a fresh launch; nothing here touches
            // the preferences, so what the first start saved is what the second one reads.
            EngineLoop.Shutdown();
            EngineLoop.Reset();
            // a new process would start without the previous start's bundle loads
            foreach (var name in new[] { "s_bundles", "s_referenceCounts", "s_inProgress" })
            {
                // Each of the three static collections is private, so reflection fetches it and
                // calls its Clear; left filled, the second start would find the first start's
                // bundles still loaded, counted or in progress.
                var collection = typeof(AssetBundleManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                collection.GetType().GetMethod("Clear").Invoke(collection, null);
            }
            // Clearing the static instance makes the next start build its own UI creator instead
            // of reusing the previous start's.
            typeof(UICreator).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Launcher.Scene.Load();
        }

        /// <summary>Waits until the screen is open (its Start has run: it takes input).</summary>
        static void Opened<T>() where T : AnimatedMenu
        {
            T ui = null;
            Assert.True(RunUntil(() => (ui = Object.FindObjectOfType<T>()) != null && ui.hasFinishedOpening), "no " + typeof(T).Name);
            // Two more frames must pass after opening: with the frame count at 100 the wait ends
            // once it reaches 102.
            var frame = Time.frameCount;
            RunUntil(() => Time.frameCount > frame + 1);
        }

        static object Field(object target, string name)
        {
            // A null target gives null rather than throwing, which lets calls be nested so a chain
            // reads null until every link exists; the name is looked up as a non-public instance
            // field of the target's runtime type.
            return target == null ? null : target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Opens the options from the game menu.</summary>
        static void Options()
        {
            Assert.True(TypedInput.Click("TopUI/gameMenuButton"));
            Assert.True(TypedInput.Click("TopUI/gameMenu/optionButton"));
            Opened<OptionUI>();
        }

        /// <summary>Shows the options' tab of that category (0 display, 1 audio, 2 game, 3 misc).</summary>
        static void Tab(int category)
        {
            // Tab buttons are named by index, so category 1 clicks categoryButtons1; the tab
            // counts as shown once its category child exists.
            var tab = "OptionUI/categoryButtons" + category;
            Assert.True(TypedInput.Click(tab));
            Assert.True(RunUntil(() => TypedInput.Find(tab + "/category") != null), "no tab " + category);
        }

        static bool Shows(string text)
        {
            // A substring test over the whole text of the open screens, so a fragment of a line is
            // enough to match.
            return TypedInput.Screens().Contains(text);
        }

        [Fact]
        public void A_guest_created_from_the_login_screen_chooses_a_free_nickname_and_reaches_the_main_menu()
        {
            // Disposing the servers at the end of the using block closes each scenario; everything
            // in between runs against them.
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
                // The taken nickname must leave the client on the nickname screen: the error shows
                // and the state is still IntroState.
                Assert.True(RunUntil(() => Shows("This nickname is already taken."), 10));
                Assert.Equal("IntroState", CurrentState());

                Assert.True(TypedInput.Type("NicknameUI/nicknameInput", "Guesty"));
                Assert.True(TypedInput.Click("NicknameUI/sendButton"));
                MainMenu();
                // Single both picks the guest's account and proves exactly one session has logged
                // in; it throws if there are none or several.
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
                Assert.True(RunUntil(() => TypedInput.Find("SelectLoginUI/createGuestButton") != null));
                TypedInput.Click("SelectLoginUI/createGuestButton");
                Opened<NicknameUI>();
                TypedInput.Type("NicknameUI/nicknameInput", "Guesty");
                TypedInput.Click("NicknameUI/sendButton");
                MainMenu();
                // The guest upgrade screen opens without any click once a guest reaches the main
                // menu.
                Opened<ValidateGuestUI>();
                // the form can be sent once the server's key for it (ValidateGuestEncryptionEvent) has come
                var state = Object.FindObjectOfType<Assets.Code.Game.Main.MainMenuState>();
                // The nested Field calls read null until the state, its guest validation object
                // and its frame exist and the certificate is set.
                Assert.True(RunUntil(() => Field(Field(Field(state, "m_validateGuest"), "m_frame"), "m_cert") != null));

                TypedInput.Click("ValidateGuestUI/openButton");
                TypedInput.Type("ValidateGuestUI/formContainer/emailInput", "player"); // the seeded account's login
                TypedInput.Type("ValidateGuestUI/formContainer/nicknameInput", "Guesty");
                TypedInput.Type("ValidateGuestUI/formContainer/passwordInput", "pw");
                TypedInput.Type("ValidateGuestUI/formContainer/passwordConfirmInput", "pw");
                Assert.True(TypedInput.Click("ValidateGuestUI/formContainer/sendButton"));
                // A login already taken is refused and the form stays open, so it is sent again
                // with only the email retyped.
                Assert.True(RunUntil(() => Shows("This login is already used."), 10));
                TypedInput.Type("ValidateGuestUI/formContainer/emailInput", "guest@example.org");
                Assert.True(TypedInput.Click("ValidateGuestUI/formContainer/sendButton"));
                // The saved last login switching to the new email is the sign that the upgrade
                // went through.
                Assert.True(RunUntil(() => PlayerPreferences.LastLogin == "guest@example.org"), "not upgraded");

                Restart();
                MainMenu();
                // Sessions from both starts are still on the server, which is why Last is used and
                // not Single.
                var account = servers.Game.Sessions.Last(s => s.Account != null).Account; // the new start's
                // The new login and the kept nickname come with the upgraded account type in place
                // of GUEST.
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
                // Ticking save password before logging in lets the restarted client reach the main
                // menu with no login form in between.
                Assert.True(TypedInput.Click("LoginUI/m_savePassword"));
                LogInToMainMenu();

                Restart();
                MainMenu();
            }
        }

        [Fact]
        public void A_remembered_login_the_server_no_longer_accepts_leads_back_to_the_login_form()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                TypedInput.Click("LoginUI/m_savePassword");
                LogInToMainMenu();
                servers.Game.Feature<StandInServer.Guests>().Settings.Accounts.Single(a => a.Login == "player").Password = "changed";

                Restart();
                Assert.True(RunUntil(() => Shows("Wrong account or password.")), "state: " + CurrentState());
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                LoginForm();
                // After the refusal is confirmed, the form is back with an empty password and
                // automatic login is off.
                Assert.Equal("", TypedInput.Find("LoginUI/m_passwordInput").GetComponent<UnityEngine.UI.InputField>().text);
                Assert.False(PlayerPreferences.AutoLogin);
            }
        }

        [Fact]
        public void A_connection_the_server_drops_is_reconnected()
        {
            using (var servers = StartServers())
            {
                Launcher.Scene.Load();
                LogInToMainMenu();
                var dropped = servers.Game.Sessions.Single(s => s.Account != null);
                // Disposing the server side of the session cuts the connection without the client
                // asking for it.
                dropped.Peer.Dispose();

                // A logged-in session other than the dropped one means the client reconnected by
                // itself.
                Assert.True(RunUntil(() => servers.Game.Sessions.Any(s => s.Account != null && s != dropped)), "not reconnected");
                MainMenu();
            }
        }

        [Fact]
        public void A_disconnect_with_a_reward_open_leaves_no_reward_over_the_login_and_another_account_logs_in()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                foreach (var login in new[] { "rookie", "veteran" }) // its season reward, its quest reward
                {
                    // Each of the two logins opens a reward screen at once; disconnecting through
                    // the game menu while it is open must leave no reward button over the login
                    // form.
                    LogInToMainMenu(login);
                    Opened<RewardUI>();
                    Assert.True(TypedInput.Click("TopUI/gameMenuButton") && TypedInput.Click("TopUI/gameMenu/disconnectButton"));
                    Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                    LoginForm();
                    Assert.Null(TypedInput.Find("RewardUI/continueButton"));
                }

                // Logging in with the default login afterwards must show that account's nickname,
                // not one from the two sessions before.
                LogInToMainMenu();
                Assert.Equal("Player", OmgMain.PlayerProfile.NickName);
            }
        }

        [Fact]
        public void A_language_switch_on_the_login_screen_changes_the_texts_shown()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                Options();
                Tab(1);
                // The trailing newline makes the match end with the caption, so "No" can't also
                // match the French "Non".
                Assert.True(Shows("muteWhenInactiveDropdown/CaptionText: No\n"));

                Tab(3);
                Assert.True(TypedInput.Click("OptionUI/categoryButtons3/category/languageDropdown"));
                // Item 1 of the language dropdown is picked by its shown label; back on the audio
                // tab the same caption must read in French and the saved language code must
                // follow.
                Assert.True(TypedInput.Click("OptionUI/categoryButtons3/category/languageDropdown/Dropdown List/Item 1: FRANÇAIS/Toggle"));
                Tab(1);
                Assert.True(Shows("muteWhenInactiveDropdown/CaptionText: Non"), TypedInput.Screens());
                Assert.Equal("FR", PlayerPreferences.LastLangCode);
            }
        }

        [Fact]
        public void A_volume_changed_in_the_options_holds_at_the_next_start()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                Options();
                Tab(1);
                // Typing into the slider's path sets its value, and after the restart the slider's
                // shown value must read 0.25 again.
                Assert.True(TypedInput.Type("OptionUI/categoryButtons1/category/generalSlider", "0.25"));
                Assert.True(TypedInput.Click("OptionUI/closeButton"));

                Restart();
                LoginForm();
                Options();
                Tab(1);
                Assert.True(Shows("generalSlider [Slider]: 0.25"), TypedInput.Screens());
            }
        }

        [Fact]
        public void Clear_cache_empties_the_cache_folder_forgets_the_preferences_and_quits()
        {
            using (StartServers())
            {
                Launcher.Scene.Load();
                LoginForm();
                TypedInput.Click("LoginUI/m_savePassword");
                LogInToMainMenu();
                // The login must have filled the cache folder, otherwise finding it empty later
                // would prove nothing.
                Assert.NotEmpty(System.IO.Directory.GetFiles(Caching.folder));

                Options();
                Tab(3);
                Assert.True(TypedInput.Click("OptionUI/categoryButtons3/category/cleanCacheButton"));
                Assert.True(RunUntil(() => TypedInput.Find("PopupInfoUI/buttonYes") != null));
                Assert.True(TypedInput.Click("PopupInfoUI/buttonYes"));
                // Clear cache ends by asking the engine to quit; only after that are the emptied
                // folder and the forgotten remembered password checked.
                Assert.True(RunUntil(() => EngineLoop.QuitRequested), "state: " + CurrentState());
                Assert.Empty(System.IO.Directory.GetFiles(Caching.folder));
                Assert.False(PlayerPreferences.RememberPassword);
            }
        }
    }
}
