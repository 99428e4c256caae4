/*
 * Keeps the console's commands in a dictionary keyed by name, plus a set of names left out of
 * listings; registering a name again replaces the earlier handler. BestMatch drives tab
 * completion. With no space in the input it completes among the listed command names. Otherwise it
 * finds the command from the first word and asks that command's completion handler about the word
 * after the last space. Complete turns a list of candidates into the text they all share.
 */
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// The shell's commands by name. Global commands are the shell's own (help, cd); visible ones
    /// are listed with the others.
    /// </summary>
    internal class CommandManager : ICommandManager
    {
        private readonly Dictionary<string, CommandHandler> m_commands = new Dictionary<string, CommandHandler>();
        private readonly HashSet<string> m_hidden = new HashSet<string>();

        public void RegisterGlobal(CommandHandler command, bool visible = true)
        {
            Register(command);
            // A hidden command can still be found and run through GetCommand; only AllCommands,
            // and so name completion, leave it out.
            if (!visible)
                m_hidden.Add(command.Name);
        }

        public void Register(CommandHandler command)
        {
            m_commands[command.Name] = command;
        }

        public void AddActionForCommand(string commandName, CommandExecution action)
        {
            var command = GetCommand(commandName);
            if (command != null)
                command.AddAction(action);
        }

        public IEnumerable<CommandHandler> AllCommands
        {
            get { return m_commands.Values.Where(c => !m_hidden.Contains(c.Name)); }
        }

        public CommandHandler GetCommand(string commandName)
        {
            CommandHandler command;
            // A null name is looked up as the empty string, because a Dictionary throws on a null
            // key.
            return m_commands.TryGetValue(commandName ?? string.Empty, out command) ? command : null;
        }

        /// <summary>
        /// Completes a command name to the longest prefix its candidates share (with a space after
        /// a single candidate), or, once the name is typed, the last word from the candidates the
        /// command's own completion gives. Null when nothing matches.
        /// </summary>
        public AutoCompleteResult BestMatch(string partial)
        {
            partial = partial ?? string.Empty;
            var space = partial.LastIndexOf(' ');
            if (space < 0)
                return Complete(string.Empty, partial, AllCommands.Select(c => c.Name).Where(n => n.StartsWith(partial)));

            // ConsoleCommand takes the first word as the name, so "player/addKama 1" looks up
            // "player/addKama"; only the text after the last space is completed.
            var command = GetCommand(new ConsoleCommand(partial).Name);
            if (command == null || command.Completion == null)
                return null;
            var word = partial.Substring(space + 1);
            var completion = command.Completion(word);
            if (completion == null)
                return null;
            // A non-empty Result from the command replaces the last word as it is; otherwise its
            // suggestions are reduced here like command names.
            if (!string.IsNullOrEmpty(completion.Result))
                return new AutoCompleteResult(partial.Substring(0, space + 1) + completion.Result, completion.Suggestions);
            return Complete(partial.Substring(0, space + 1), word, completion.Suggestions);
        }

        private static AutoCompleteResult Complete(string head, string word, IEnumerable<string> candidates)
        {
            var names = candidates.OrderBy(n => n).ToArray();
            if (names.Length == 0)
                return null;
            if (names.Length == 1)
                return new AutoCompleteResult(head + names[0] + " ", names);

            var prefix = names[0];
            foreach (var name in names)
            {
                var length = 0;
                // Sorted candidates "heal", "help", "helpAll" start the prefix at "heal";
                // comparing with "help" cuts it to "he", and "helpAll" leaves "he".
                while (length < prefix.Length && length < name.Length && prefix[length] == name[length])
                    length++;
                prefix = prefix.Substring(0, length);
            }
            // When the shared prefix is no longer than the typed word, the typed word is kept, so
            // completing never shortens the input.
            return new AutoCompleteResult(head + (prefix.Length > word.Length ? prefix : word), names);
        }
    }
}
