/*
 * Builds validation callbacks of the shape GetOrDefault expects: each takes the setting's key name
 * for its message and throws ArgumentException on a bad value.
 */
using System;

namespace Pelnerix.Spin.Connector.Configuration
{
    internal static class Validate
    {
        public static void StringIsNotEmpty(string keyname, string hostname)
        {
            // Null and "" fail; a string of spaces passes.
            if (string.IsNullOrEmpty(hostname))
                throw new ArgumentException(keyname + " cannot be empty.");
        }

        public static Action<string, int> InRange(int minValue, int maxValue)
        {
            return (keyname, value) =>
                   {
                       // Both bounds are inclusive: InRange(1, 10) accepts 1 and 10 and rejects 0
                       // and 11. The bounds are captured, so the returned action can be reused for
                       // many keys.
                       if (value < minValue || value > maxValue)
                           throw new ArgumentException(
                               string.Format("{0} should be in [{1}, {2}] (value={3}).", keyname, minValue, maxValue,
                                             value));
                   };
        }

        public static Action<string, long> InRange(long minValue, long maxValue)
        {
            return (keyname, value) =>
                   {
                       if (value < minValue || value > maxValue)
                           throw new ArgumentException(
                               string.Format("{0} should be in [{1}, {2}] (value={3}).", keyname, minValue, maxValue,
                                             value));
                   };
        }
    }
}
