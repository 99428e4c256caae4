/*
 * Holds an optional value as a struct that pairs the value with a presence flag, so the
 * zero-initialised default is None. Values come in through Option.Some, which always sets the
 * flag, or through the implicit conversion, which maps null to None. FirstOption builds an Option
 * from the first element, or the first matching element, of a sequence.
 */
using System;
using System.Collections.Generic;

namespace Pelnerix.Core
{
    /// <summary>
    /// A value that may be absent. The default value is None; a plain value (null included)
    /// converts to it implicitly, null giving None.
    /// </summary>
    public struct Option<T>
    {
        private readonly T m_value;
        private readonly bool m_hasValue;

        /// <summary>
        /// Sets the flag even when the value is null, so Option.Some(null) has a value; only the
        /// implicit conversion treats null as absent.
        /// </summary>
        internal Option(T value)
        {
            m_value = value;
            m_hasValue = true;
        }

        public bool HasValue
        {
            get { return m_hasValue; }
        }

        public bool IsEmpty
        {
            get { return !m_hasValue; }
        }

        /// <summary>
        /// Throws when there is no value.
        /// </summary>
        public T Value
        {
            get
            {
                if (!m_hasValue)
                {
                    throw new InvalidOperationException("Option has no value");
                }
                return m_value;
            }
        }

        public void Foreach(Action<T> action)
        {
            if (m_hasValue)
            {
                action(m_value);
            }
        }

        /// <summary>
        /// For a non-nullable value type the null test is always false, so 0 converts to Some(0),
        /// not None.
        /// </summary>
        public static implicit operator Option<T>(T value)
        {
            return value == null ? default(Option<T>) : new Option<T>(value);
        }

        public override string ToString()
        {
            return m_hasValue ? "Some(" + m_value + ")" : "None";
        }
    }

    public static class Option
    {
        public static Option<T> Some<T>(T value)
        {
            return new Option<T>(value);
        }

        public static Option<T> None<T>()
        {
            return default(Option<T>);
        }

        /// <summary>
        /// Returns on the first element without reading the rest; a null first element gives
        /// Some(null), because Some skips the null check.
        /// </summary>
        public static Option<T> FirstOption<T>(this IEnumerable<T> source)
        {
            foreach (T item in source)
            {
                return Some(item);
            }
            return None<T>();
        }

        /// <summary>
        /// Tests elements in order and returns the first one accepted; an empty sequence or one
        /// with no match gives None.
        /// </summary>
        public static Option<T> FirstOption<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    return Some(item);
                }
            }
            return None<T>();
        }
    }
}
