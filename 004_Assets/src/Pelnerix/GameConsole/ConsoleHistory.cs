using System.Collections.Generic;

namespace Pelnerix.GameConsole
{
    /// <summary>
    /// Lines typed into the shell, browsed with Previous (older) and Next (newer). Pushing a line
    /// puts the cursor back after the newest one. Both return null when there is nothing further.
    /// </summary>
    internal class ConsoleHistory
    {
        private readonly List<string> m_lines = new List<string>();
        private int m_cursor;

        public void Push(string line)
        {
            if (!string.IsNullOrEmpty(line))
                m_lines.Add(line);
            m_cursor = m_lines.Count;
        }

        public string Previous()
        {
            if (m_cursor == 0)
                return null;
            m_cursor--;
            return m_lines[m_cursor];
        }

        public string Next()
        {
            if (m_cursor >= m_lines.Count - 1)
            {
                m_cursor = m_lines.Count;
                return null;
            }
            m_cursor++;
            return m_lines[m_cursor];
        }
    }
}
