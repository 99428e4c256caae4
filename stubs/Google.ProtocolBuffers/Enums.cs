// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): IEnumLite, IEnumLiteMap and
// EnumLiteMap<TEnum>, which the generated parse loops use to tell a known enum number from an unknown one.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public interface IEnumLite
    {
        int Number { get; }
        string Name { get; }
    }

    public interface IEnumLiteMap
    {
        bool IsValidValue(IEnumLite value);
        /// <summary>The value with this number, or null when the enum has none.</summary>
        IEnumLite FindValueByNumber(int number);
    }

    public sealed class EnumLiteMap<TEnum> : IEnumLiteMap
        where TEnum : struct, IComparable, IFormattable
    {
        private sealed class EnumValue : IEnumLite
        {
            private readonly TEnum value;

            internal EnumValue(TEnum value)
            {
                this.value = value;
            }

            public int Number
            {
                get { return Convert.ToInt32(value); }
            }

            public string Name
            {
                get { return value.ToString(); }
            }
        }

        private static readonly Dictionary<int, IEnumLite> items = Load();

        private static Dictionary<int, IEnumLite> Load()
        {
            Dictionary<int, IEnumLite> map = new Dictionary<int, IEnumLite>();
            foreach (TEnum value in Enum.GetValues(typeof(TEnum)))
            {
                map[Convert.ToInt32(value)] = new EnumValue(value);
            }
            return map;
        }

        public bool IsValidValue(IEnumLite value)
        {
            return value != null && items.ContainsKey(value.Number);
        }

        public IEnumLite FindValueByNumber(int number)
        {
            IEnumLite found;
            return items.TryGetValue(number, out found) ? found : null;
        }
    }
}
