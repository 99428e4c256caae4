/*
 * Converts between values and short strings made of a number and a unit suffix. There are two
 * kinds: byte counts with K/M/G/T suffixes in powers of 1024, and TimeSpans counted in ticks. The
 * generic base does all parsing and formatting on a long quantity. Each subclass only maps its
 * type to and from that quantity and supplies its ordered unit list and its accepted suffixes.
 * Parsing matches the shared UNIT_R regex, looks up the suffix and multiplies. Formatting picks
 * the largest listed unit that divides the quantity exactly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pelnerix.Spin.Connector.Units
{
    internal abstract class UnitConverter<T>
    {
        protected abstract IDictionary<string, Unit> Suffixes { get; }

        /// <summary>
        /// Units in ascending order, each a multiple of the one before, with the first equal to 1;
        /// ConvertToString depends on this order.
        /// </summary>
        protected abstract IList<Unit> Units { get; }

        protected abstract T FromQuantity(long qty);

        protected abstract long ToQuantity(T value);

        public object ConvertTo(object value, Type type)
        {
            // Rejects anything not of type T, including null, because a null reference never
            // passes an is test.
            if (!(value is T))
                throw new InvalidCastException("Not assignable to " + typeof(T));
            var qty = ConvertToString(ToQuantity((T) value));
            return qty;
        }

        public object ConvertFrom(object data)
        {
            // A null input becomes empty, which the regex rejects because it needs at least one
            // digit, so it ends in the FormatException.
            Match m = UnitConverter.UNIT_R.Match((string) data ?? "");
            if (!m.Success)
                throw new FormatException("Cannot parse " + data);
            var val = m.Groups[1].Value;
            var unit = ParseUnit(m.Groups[2].Value);
            // A number with a decimal point is scaled as a double and truncated toward zero, so
            // "1.5K" gives 1.5 * 1024 = 1536; whole numbers are multiplied as longs.
            return val.Contains('.') ? FromQuantity((long) (double.Parse(val, CultureInfo.InvariantCulture)*unit.Value)) : FromQuantity(long.Parse(val, CultureInfo.InvariantCulture)*unit.Value);
        }

        internal struct Unit
        {
            public readonly String Name;
            public readonly long Value;

            public Unit(String name, long value)
            {
                Name = name;
                Value = value;
            }
        }

        private Unit ParseUnit(String value)
        {
            // Exact, case-sensitive lookup; a suffix with no entry throws KeyNotFoundException.
            return Suffixes[value];
        }

        private String ConvertToString(long qty)
        {
            // Find the biggest unit that divides the value evenly
            Unit u = Units.TakeWhile(unit => qty%unit.Value == 0).Last();
            // TakeWhile stops at the first unit that does not divide, and the first unit is 1, so
            // the sequence is never empty. For 3072 it keeps ONE and KILO, giving "3K". Zero is
            // divisible by every unit, so it formats with the last one, as in "0T".
            return String.Format("{0:D}{1}", qty/u.Value, u.Name);
        }
    }

    internal class ByteSizeConverter : UnitConverter<long>
    {
        private static readonly Unit ONE   = ByOrder("",  0);
        private static readonly Unit KILO  = ByOrder("K", 1);
        private static readonly Unit MEGA  = ByOrder("M", 2);
        private static readonly Unit GIGA  = ByOrder("G", 3);
        private static readonly Unit TERA  = ByOrder("T", 4);

        private static readonly IList<Unit> UNITS = new List<Unit>
        {
            ONE,
            KILO, MEGA, GIGA, TERA
        };

        /// <summary>
        /// Lower- and upper-case letters are both accepted, and an empty suffix means plain bytes.
        /// </summary>
        private static readonly IDictionary<string, Unit> SUFFIXES = new Dictionary<string, Unit>
        {
            {"", ONE},
            {"k", KILO}, {"K", KILO},
            {"m", MEGA}, {"M", MEGA},
            {"g", GIGA}, {"G", GIGA},
            {"t", TERA}, {"T", TERA}
        };

        /// <summary>
        /// The quantity here is the byte count itself, so both mappings return their input.
        /// </summary>
        protected override long FromQuantity(long quantity)
        {
            return quantity;
        }

        protected override long ToQuantity(long value)
        {
            return value;
        }

        protected override IDictionary<string, Unit> Suffixes { get { return SUFFIXES; } }

        protected override IList<Unit> Units
        {
            get { return UNITS; }
        }

        private static Unit ByOrder(String suffix, int order)
        {
            // Shifting 1 left by 10*order yields 1024 to the power order; for example, order 2
            // gives 1 << 20 = 1048576 for M.
            return new Unit(suffix, 1L << (10*order));
        }
    }

    internal class TimeSpanConverter : UnitConverter<TimeSpan>
    {
        /// <summary>
        /// Quantities are TimeSpan ticks of 100 ns, so a microsecond is 10 ticks and a millisecond
        /// is 10000.
        /// </summary>
        private static readonly Unit TICKS   = new Unit("ticks",   1);
        private static readonly Unit MICROS  = new Unit("µs",     10);
        private static readonly Unit MILLIS  = new Unit("ms",  10000);
        private static readonly Unit SECONDS = new Unit("s",       TimeSpan.TicksPerSecond);
        private static readonly Unit MINUTES = new Unit("m",       TimeSpan.TicksPerMinute);
        private static readonly Unit HOURS   = new Unit("h",       TimeSpan.TicksPerHour);
        private static readonly Unit DAYS    = new Unit("d",       TimeSpan.TicksPerDay);

        private static readonly IList<Unit> UNITS = new List<Unit>
        {
            TICKS,
            MICROS, MILLIS, SECONDS, MINUTES, HOURS, DAYS
        };

        /// <summary>
        /// An empty suffix means milliseconds here, so "250" parses to 250 ms, and "m" means
        /// minutes, unlike the byte converter where it means mega.
        /// </summary>
        private static readonly IDictionary<string, Unit> SUFFIXES = new Dictionary<string, Unit>
        {
            {"us", MICROS}, {"µs", MICROS}, {"micro", MICROS}, {"micros", MICROS}, {"microsecond", MICROS}, {"microseconds", MICROS},
            {"", MILLIS}, {"ms", MILLIS}, {"milli", MILLIS}, {"millis", MILLIS}, {"millisecond", MILLIS}, {"milliseconds", MILLIS},
            {"s", SECONDS}, {"second", SECONDS}, {"seconds", SECONDS},
            {"m", MINUTES}, {"minute", MINUTES}, {"minutes", MINUTES},
            {"h", HOURS},   {"hour", HOURS},     {"hours", HOURS},
            {"d", DAYS},    {"day", DAYS}, {"days", DAYS}
        };

        protected override TimeSpan FromQuantity(long quantity)
        {
            return new TimeSpan(quantity);
        }

        protected override long ToQuantity(TimeSpan value)
        {
            return value.Ticks;
        }

        protected override IList<Unit> Units
        {
            get { return UNITS; }
        }

        protected override IDictionary<string, Unit> Suffixes
        {
            get { return SUFFIXES; }
        }
    }

    internal static class UnitConverter
    {
        /// <summary>
        /// Group 1 is a number with an optional minus sign and an optional fraction. Group 2 is a
        /// run of word characters, possibly empty, used as the suffix. Whitespace is allowed around
        /// and between them, as in " 10 ms ".
        /// </summary>
        internal static readonly Regex UNIT_R = new Regex(@"^\s*(-?\d+(?:\.\d*)?)\s*(\w*)\s*$");
    }
}
