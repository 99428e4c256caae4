using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// One typed line split on white space: the first word is the command name, the rest its
    /// arguments. An empty line gives an empty name.
    /// </summary>
    public class ConsoleCommand
    {
        private static readonly char[] SEPARATORS = { ' ', '\t' };

        public readonly string Name;
        private readonly string[] m_arguments;

        public ConsoleCommand(string line)
        {
            var words = (line ?? string.Empty).Split(SEPARATORS, System.StringSplitOptions.RemoveEmptyEntries);
            Name = words.Length > 0 ? words[0] : string.Empty;
            m_arguments = words.Skip(1).ToArray();
        }

        public IEnumerable<string> Arguments
        {
            get { return m_arguments; }
        }
    }
}
