/*
 * Runs a text console: it holds the typed line, the current path and a history, and routes
 * commands through a command manager. Execute records the input in history, clears it and hands it
 * to Exec, which handles help flags, finds the handler and checks the argument count before
 * running it. help and cd are built in, with completion for command names or their directory
 * parts. Output goes through Log and LogError, which must be assigned before anything is written.
 */
using Assets.Code.Core.Extensions;
using System;
using System.Linq;

namespace Pelnerix.GameConsole
{
    public class Shell
    {
        private const char ROOT = '/';

        private readonly PathHandler m_pathHandler;

        /// <summary>
        /// Never null; the Input setter maps null to an empty string.
        /// </summary>
        private string m_input;
        private readonly ConsoleHistory m_history;

        private readonly ICommandManager m_commandManager;
        public Action<string> Log;
        public Action<string> LogError;

        public Shell()
        {
            m_pathHandler = new PathHandler(ROOT);
            m_history = new ConsoleHistory();
            m_commandManager = new CommandManager();
            m_input = string.Empty;
            // Their argument may be left out, so it is told in the description instead of an ArgsDescr (those are required).
            RegisterGlobalCommand(new CommandDescr("help", "List the commands, or show the help of one: help <command>"), help, ListAllCommands);
            RegisterGlobalCommand(new CommandDescr("cd", "Change the current path: cd <path>, from the root when it starts with '/'"), cd, ListAllDirectories);
        }

        public string Input
        {
            get { return m_input; }
            set
            {
                if (value == null)
                    m_input = string.Empty;
                else
                    m_input = value;
            }
        }

        public string Path
        {
            get { return m_pathHandler.Path; }
        }

        public char PathSeparator
        {
            get { return m_pathHandler.PathSeparator; }
        }

        public void RegisterGlobalCommand(CommandDescr descriptor, CommandExecution action,
            CompletionHandler completion = null)
        {
            m_commandManager.RegisterGlobal(new CommandHandler(descriptor, action, completion), true);
        }

        public void RegisterCommand(CommandDescr descriptor, CommandExecution action, CompletionHandler completion = null)
        {
            m_commandManager.Register(new CommandHandler(descriptor, action, completion));
        }

        public void AddActionForCommand(string commandName, CommandExecution action)
        {
            m_commandManager.AddActionForCommand(commandName, action);
        }

        public void Write(string text)
        {
            Log(text);
        }

        public void WriteError(string text)
        {
            LogError(text);
        }

        void help(ConsoleCommand cmd)
        {
            // No argument lists every command; one is taken as a command name; with more, the
            // command itself goes to ShowHelp, which looks up cmd.Name.
            var args = cmd.Arguments.ToList();

            if (args.Count == 0)
            {
                var orderedCommands = m_commandManager.AllCommands.NaturalOrder(c => c.Name).ToArray();
                
                // Names "cd" and "help" give width 4, so the cd line reads "cd   - " followed by
                // its description.
                var maxLength = orderedCommands.Max(c => c.Name.Length);

                Write(string.Join("\n", orderedCommands.Select(c => c.Name.PadRight(maxLength) + " - " + c.SimpleDescription).ToArray()));
            }
            else if (args.Count == 1)
                ShowHelp(new ConsoleCommand(args[0]));
            else
                ShowHelp(cmd);
        }

        private void ShowHelp(ConsoleCommand cmd)
        {
            // Shared by help and the help flags in Exec; an unknown name gives an error message,
            // not an exception.
            CommandHandler commandHandler = m_commandManager.GetCommand(cmd.Name);

            if (commandHandler == null)
                WriteError("The command '" + cmd.Name + "' is not handled");
            else
                Write(commandHandler.FullHelp);
        }

        void cd(ConsoleCommand cmd)
        {
            var path = cmd.Arguments.FirstOrDefault();
            // Relative paths are appended because Path is empty or ends with the separator: from
            // "x/", "cd ../y" gives "y/"; "cd /a/b" sets "a/b/"; "cd /" or no argument returns to
            // the empty root.
            if (string.IsNullOrEmpty(path))
                cdRoot();
            else if (path[0] == ROOT)
                m_pathHandler.Path = path.Substring(1);
            else
                m_pathHandler.Path += path;
        }

        void cdRoot(ConsoleCommand cmd)
        {
            cdRoot();
        }

        void cdRoot()
        {
            m_pathHandler.Path = string.Empty;
        }

        AutoCompleteResult ListAllDirectories(string partial)
        {
            // Each matching name is cut before its last separator, so "game/spawn" and "game/kill"
            // both give "game" and Distinct keeps one; root-level names give an empty entry.
            var dirs =
                from c in m_commandManager.AllCommands.Where(c => c.Name.StartsWith(partial)).NaturalOrder(c => c.Name)
                select m_pathHandler.Directory(c.Name);

            return new AutoCompleteResult(string.Empty, dirs.Distinct().ToArray());
        }

        AutoCompleteResult ListAllCommands(string partial)
        {
            string[] suggestions = m_commandManager.AllCommands.Select(c => c.Name).ToArray();
            suggestions = suggestions.Where(n => n.StartsWith(partial)).NaturalOrder(n => n).ToArray();

            return new AutoCompleteResult(string.Empty, suggestions);
        }

        public void Autocomplete()
        {
            AutoCompleteResult result = m_commandManager.BestMatch(m_input);

            if (result == null)
            {
                WriteError("invalid input");
                return;
            }

            // If completion adds nothing to the typed text but has candidates, they are printed
            // one per line; otherwise the input is replaced by the completion.
            if (result.Result == m_input && result.Suggestions.Length > 0)
                Write("\n" + string.Join("\n", result.Suggestions));

            else
                Input = result.Result;
        }

        public void Execute()
        {
            var cmd = new ConsoleCommand(Input);
            // Recorded before validation, so invalid commands also enter the history.
            m_history.Push(Input);
            Input = string.Empty;

            Exec(cmd);
        }

        /// <summary>
        /// Runs input without touching the typed line or the history.
        /// </summary>
        public static void Execute(Shell shell, string input)
        {
            var cmd = new ConsoleCommand(input);
            shell.Exec(cmd);
        }

        void Exec(ConsoleCommand cmd)
        {
            var cmdlast = cmd.Arguments.LastOrDefault();
            // A trailing "/?" or any "--help" shows help instead of running, even when arguments
            // are missing.
            if (cmdlast == "/?" || cmd.Arguments.Contains("--help"))
            {
                ShowHelp(cmd);
                return;
            }

            CommandHandler command = m_commandManager.GetCommand(cmd.Name);
            // Fewer arguments than ArgumentCount is rejected with the full help; extra arguments
            // are passed through.
            if (command == null)
                WriteError("'" + cmd.Name + "' is not a valid command.");
            else if (cmd.Arguments.Count() < command.ArgumentCount)
                WriteError("'" + cmd.Name + "' is missing arguments:\n" + command.FullHelp);
            else
                command.DoAction(cmd);
        }

        public void UpdateInputFromHistory(int delta)
        {
            if (delta == 0)
                return;

            // Only the sign of delta counts: one step forward or back, and a null result leaves
            // the input unchanged.
            string cleaned = delta > 0 ? m_history.Next() : m_history.Previous();
            if (cleaned != null)
                Input = cleaned;
        }
    }
}
