/*
 * Resolves separator-delimited paths purely as text. NormalizePathReverse splits a string and
 * walks it from the end, dropping "." and letting each ".." cancel the next earlier segment,
 * yielding survivors last-first. The public helpers reverse or trim that sequence, and Path holds
 * a normalized current path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnerix.GameConsole
{
    internal class PathHandler
    {
        readonly char m_pathSeparator;
        readonly bool m_caseSensitive;
        /// <summary>
        /// Empty means the root; otherwise the setter makes it end with the separator, so a
        /// relative path can be appended directly.
        /// </summary>
        string m_path = string.Empty;

        public PathHandler(char pathSeparator = '/', bool caseSensitive = true)
        {
            m_pathSeparator = pathSeparator;
            m_caseSensitive = caseSensitive;
        }

        public char PathSeparator
        {
            get { return m_pathSeparator; }
        }

        public bool CaseSensitive
        {
            get { return m_caseSensitive; }
        }

        public string Path
        {
            get { return m_path; }
            set
            {
                m_path = NormalizePath(value);

                // Example: "a/./b" normalizes to "a/b" and is stored as "a/b/"; an empty result
                // stays empty.
                if (m_path.Length > 0 && m_path.LastOrDefault() != m_pathSeparator)
                {
                    m_path += m_pathSeparator;
                }
            }
        }

        /// <summary>
        /// Returns the last segment of the resolved path, which the enumeration yields
        /// first; "a/b/c" gives "c".
        /// </summary>
        public string FileName(string path)
        {
            IEnumerable<string> pathNormalized = NormalizePathReverse(path, m_pathSeparator);
            return pathNormalized.FirstOrDefault();
        }

        public IEnumerable<string> Directories(string path)
        {
            IEnumerable<string> pathNormalized = NormalizePathReverse(path, m_pathSeparator);
            // Restores forward order with the last segment included, so "a/../b/c" gives "b", "c".
            return pathNormalized.Reverse();
        }

        public string Directory(string path)
        {
            IEnumerable<string> pathNormalized = NormalizePathReverse(path, m_pathSeparator);
            // Skip(1) drops the last segment: "a/b/c" gives "a/b", and a single segment gives an
            // empty string.
            return string.Join(m_pathSeparator.ToString(), pathNormalized.Skip(1).Reverse().ToArray());
        }

        public string NormalizePath(string path)
        {
            IEnumerable<string> pathNormalized = NormalizePathReverse(path, m_pathSeparator);
            return string.Join(m_pathSeparator.ToString(), pathNormalized.Reverse().ToArray());
        }

        private static IEnumerable<string> NormalizePathReverse(string path, char separator)
        {
            // A null path throws here. Empty segments from doubled or trailing separators are
            // kept, so "a/b/" yields "", "b", "a".
            var parts = path.Split(separator);
            var skip = 0;

            for (var i = parts.Length - 1; i >= 0; i--)
            {
                if (parts[i] == ".")
                    continue;

                // Going backwards, the ".." count is known before the segment it removes is
                // reached; surplus ".." at the start are dropped, so "../x" gives "x".
                if (parts[i] == "..")
                    skip++;
                else if (skip > 0)
                    skip--;
                else
                    yield return parts[i];
            }
        }
    }
}
