/*
 * Tests of the admin console Shell with the admin commands and aliases registered on a logged-in
 * connection. The shell writes through Debug.Log and Debug.LogError; the class subscribes to
 * Unity's log event for the lifetime of each test instance and sorts every message by log type.
 * Tests then wait for the admin service's answers among the captured lines and check their effect
 * on the server settings and on the UI.
 */
using System.Collections.Generic;
using Pelnerix.GameConsole;
using UnityEngine;
using Xunit;
using static Tests.StartTests;

namespace Tests
{
    /// <summary>The admin console with a logged-in connection, answered by the stand-in's admin service.</summary>
    [Collection("UnityEngineLoop")]
    public class ConsoleTests : System.IDisposable
    {
        /// <summary>What the log prints, and its errors.</summary>
        readonly List<string> printed = new List<string>(), errors = new List<string>();

        /// <summary>
        /// The subscription lasts until Dispose, so messages from each test go only into its own
        /// lists.
        /// </summary>
        public ConsoleTests()
        {
            Application.logMessageReceived += Logged;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= Logged;
        }

        /// <summary>
        /// Only LogType.Log goes to printed; warnings, errors and exceptions all go to errors. The
        /// lock guards both lists against reads by Answers.
        /// </summary>
        void Logged(string message, string stack, LogType type)
        {
            lock (printed)
                (type == LogType.Log ? printed : errors).Add(message);
        }

        /// <summary>The README's example: a shell with the admin commands and aliases, logged in.</summary>
        Shell LoggedInShell()
        {
            Launcher.Scene.Load();
            LogInToMainMenu();
            // Routing the shell's output to Debug is what lets Logged capture it.
            var shell = new Shell { Log = Debug.Log, LogError = Debug.LogError };
            OmgAdminCommands.RegisterCommands(shell);
            OmgAdminCommands.RegisterAliases(shell);
            return shell;
        }

        /// <summary>The printed lines holding that text (the admin service's answers by default).</summary>
        List<string> Answers(string part = "' with arguments [")
        {
            lock (printed)
                return printed.FindAll(p => p.Contains(part));
        }

        static void Run(Shell shell, string line)
        {
            // Input must be set before Execute, which runs that line.
            shell.Input = line;
            shell.Execute();
        }

        /// <summary>
        /// Adding 100 kamas results in 600, so the account starts with 500. The test checks the
        /// printed answer, the server's account settings and the currency shown by the menu.
        /// </summary>
        [Fact]
        public void AddKama_raises_the_accounts_kamas_shown_by_the_menu_and_prints_the_answer()
        {
            using (var servers = StartServers())
            {
                var shell = LoggedInShell();
                Run(shell, "player/addKama 100");
                Run(shell, "help");

                Assert.True(RunUntil(() => Answers().Contains("'player/addKama' with arguments [100]: kamas 600")), string.Join("\n", Answers()));
                Assert.Equal(600, servers.Game.Feature<StandInServer.Admin>().Settings.Accounts[0].Kamas);
                Assert.True(RunUntil(() => TypedInput.Screens().Contains("currencyCount/kamas: 600")), TypedInput.Screens());
                // Checks help's listing by its kamas description and then requires that the same
                // line mentions godmode.
                Assert.Contains(Answers("Add kamas (can be <0"), p => p.Contains("godmode")); // help's list
            }
        }

        /// <summary>
        /// tutoBlock is given too few arguments, so the shell reports an error and does not send
        /// it. games/watch is sent, and the server answers that it does not run it.
        /// </summary>
        [Fact]
        public void A_line_missing_an_argument_is_refused_unsent_and_a_command_not_run_is_answered_so()
        {
            using (StartServers())
            {
                var shell = LoggedInShell();
                Run(shell, "player/tutoBlock 3");
                Run(shell, "games/watch Player true");

                Assert.True(RunUntil(() => Answers().Count > 0));
                RunUntil(() => Answers().Count > 1, 1); // an answer to the refused line would come too
                Assert.StartsWith("'player/tutoBlock' is missing arguments", Assert.Single(errors, e => e.Contains("player/tutoBlock")));
                // Exactly one answer is expected, the one to games/watch, which shows the refused
                // line was never sent.
                Assert.Equal("'games/watch' with arguments [Player, true]: the stand-in server does not run this command", Assert.Single(Answers()));
            }
        }
    }
}
