/*
 * Converts between a Guid and a Uuid built from two 64-bit halves. ToUuid reorders the Guid's
 * sixteen bytes into HighBits and LowBits, and ToGuid reverses those orders and concatenates the
 * halves, so a round trip returns the same Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.Spin.CommonMessages;

namespace Pelnerix.Framework.Helpers.Extensions
{
    public static class GuidExtensions
    {
        /// <summary>
        /// These are index permutations. LOW reversed twice is the identity, and REVERSE_HIGH
        /// undoes HIGH: ToGuid's first byte comes from position 4, where HIGH had placed Guid byte
        /// 0.
        /// </summary>
        private static readonly int[] LOW_BYTES_ORDER = { 7, 6, 5, 4, 3, 2, 1, 0 };
        private static readonly int[] HIGH_BYTES_ORDER = { 6, 7, 4, 5, 0, 1, 2, 3 };
        private static readonly int[] REVERSE_HIGH_BYTES_ORDER = { 4, 5, 6, 7, 2, 3, 0, 1 };

        /// <summary>
        /// Both helpers use BitConverter, so the ulong depends on machine byte order, but pairing
        /// ToUInt64 with GetBytes keeps round trips exact.
        /// </summary>
        private static ulong BytesToUlong(IList<byte> src, int startingIndex, IEnumerable<int> order)
        {
            return BitConverter.ToUInt64(order.Select(i => src[startingIndex + i]).ToArray(), 0);
        }

        private static byte[] UlongToBytes(ulong src, IEnumerable<int> order)
        {
            var srcBytes = BitConverter.GetBytes(src);
            return order.Select(i => srcBytes[i]).ToArray();
        }

        public static Uuid ToUuid(this Guid guid)
        {
            var bytes = guid.ToByteArray();
            return new Uuid.Builder
            {
                HighBits = BytesToUlong(bytes, 0, HIGH_BYTES_ORDER),
                LowBits = BytesToUlong(bytes, 8, LOW_BYTES_ORDER)
            }.Build();
        }

        public static Guid ToGuid(this Uuid uuid)
        {
            var highBytes = UlongToBytes(uuid.HighBits, REVERSE_HIGH_BYTES_ORDER);
            var lowBytes = UlongToBytes(uuid.LowBits, LOW_BYTES_ORDER);
            return new Guid(highBytes.Concat(lowBytes).ToArray());
        }
    }
}
