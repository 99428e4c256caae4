using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Assets.Code.Core.Extensions
{
    public static class DictionaryExtensions
    {
        public static TValue GetIfExists<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Adds delta to the key's value, or stores initialValue when the key is missing.
        /// </summary>
        public static void AdjustOrPut<TKey>(this IDictionary<TKey, int> dictionary, TKey key, int delta, int initialValue)
        {
            int value;
            dictionary[key] = dictionary.TryGetValue(key, out value) ? value + delta : initialValue;
        }

        /// <summary>
        /// Stores the value under the key, replacing any value already there.
        /// </summary>
        public static void Set<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }
    }

    public static class Lists
    {
        public static List<T> Single<T>(this T item)
        {
            return new List<T> { item };
        }

        /// <summary>
        /// Index of the first match, -1 when none.
        /// </summary>
        public static int FirstIndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int index = 0;
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        public static void RemoveLast<T>(this List<T> list)
        {
            list.RemoveAt(list.Count - 1);
        }

        /// <summary>
        /// Removes the first item that matches, if any.
        /// </summary>
        public static void RemoveFirst<T>(this List<T> list, Predicate<T> match)
        {
            int index = list.FindIndex(match);
            if (index >= 0)
            {
                list.RemoveAt(index);
            }
        }
    }

    public static class EnumerableExtensions
    {
        private static readonly Regex Numbers = new Regex(@"\d+");

        /// <summary>
        /// Orders by the key with its digit runs compared as numbers: "cmd2" before "cmd10".
        /// </summary>
        public static IEnumerable<T> NaturalOrder<T>(this IEnumerable<T> source, Func<T, string> key)
        {
            return source.OrderBy(item => Numbers.Replace(key(item) ?? string.Empty, m => m.Value.PadLeft(20, '0')), StringComparer.Ordinal);
        }
    }
}
