/*
 * Reads the attributes of one XML node into a name-to-value map and turns map entries into typed
 * settings with defaults. TryExtractProperties produces the map. Each GetOrDefault overload picks
 * a parser and forwards to the generic one, which converts the raw string and then runs a
 * validation callback such as those in Validate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Pelnerix.Spin.Connector.Units;

namespace Pelnerix.Spin.Connector.Configuration
{
    /// <summary>
    /// Utils for the Settings classes.
    /// </summary>
    internal static class SettingsUtils
    {
        /// <summary>
        /// Extracts the attributes of the first node matching the given xpath.
        /// </summary>
        /// <param name="doc">the document containing the node.</param>
        /// <param name="xpath">the value choosing the node to return.</param>
        /// <param name="map">where to store the properties of the found node.</param>
        /// <returns>false if the node is not found.</returns>
        public static bool TryExtractProperties(XmlDocument doc, string xpath, out IDictionary<string, string> map)
        {
            var node = doc.SelectSingleNode(xpath);
            if (node == null) {
                // A missing node gives false and a null map, so callers must check the result
                // before using map.
                map = null;
                return false;
            }
            if (node.Attributes == null) {
                // A node found without attributes still counts as success, so every key later
                // falls back to its default.
                map = new Dictionary<string, string>(0);
                return true;
            }
            map = node.Attributes.Cast<XmlAttribute>().ToDictionary(att => att.Name, att => att.Value);
            return true;
        }

        public static string GetOrDefault(this IDictionary<string, string> map,
                                          string keyname,
                                          string defaultValue,
                                          Action<string, string> validateAction)
        {
            return map.GetOrDefault(keyname, defaultValue, validateAction, s => s);
        }

        public static int GetOrDefault(this IDictionary<string, string> map,
                                       string keyname,
                                       int defaultValue,
                                       Action<string, int> validateAction)
        {
            return map.GetOrDefault(keyname, defaultValue, validateAction, int.Parse);
        }

        public static long GetOrDefault(this IDictionary<string, string> map,
                                        string keyname,
                                        long defaultValue,
                                        Action<string, long> validateAction)
        {
            return map.GetOrDefault(keyname, defaultValue, validateAction, long.Parse);
        }

        public static TimeSpan GetOrDefault(this IDictionary<string, string> map, string keyname, TimeSpan defaultValue)
        {
            // No validation runs for TimeSpan values; the text is parsed by TimeSpanConverter.
            return map.GetOrDefault(keyname, defaultValue, (k, v) => { }, s => (TimeSpan) new TimeSpanConverter().ConvertFrom(s));
        }

        public static T GetOrDefault<T>(this IDictionary<string, string> map,
                                        string keyname,
                                        T defaultValue,
                                        Action<string, T> validateAction,
                                        Func<string, T> convert)
        {
            string value;
            // Conversion runs only when the key exists, and the default also passes through
            // validation. For example, "port"="70000" with an int range of 0 to 65535 parses to
            // 70000 and the validator throws. Unparsable text throws from the parser, such as
            // int.Parse, before validation runs.
            var val = map.TryGetValue(keyname, out value) ? convert(value) : defaultValue;
            validateAction(keyname, val);

            return val;
        }
    }
}
