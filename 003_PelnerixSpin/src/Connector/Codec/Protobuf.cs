/*
 * Gives protocol buffer messages a short text form for logs, and converts between a message's
 * MessageId, parsed as a Guid, and a Uuid message that holds 128 bits as HighBits and LowBits.
 * UuidOf packs the Guid bytes into the two ulongs through BytesToUlong. Format(Uuid) unpacks them
 * with UlongToBytes and prints them with FormatToHex, and the index tables fix which byte goes
 * where.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Pelnerix.Spin.CommonMessages;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Codec
{
    /// <summary>
    /// Very few methods to format protocol buffer messages.
    /// </summary>
    public static class Protobuf
    {
        private static readonly int[] LOW_BYTES_ORDER = {7, 6, 5, 4, 3, 2, 1, 0};

        /// <summary>
        /// Used with Guid.ToByteArray, whose first three fields are stored least significant byte
        /// first. On a little-endian machine this order yields HighBits whose bytes, from most
        /// significant, read as the first 16 hex digits of the Guid's text form.
        /// </summary>
        private static readonly int[] HIGH_BYTES_ORDER = {6, 7, 4, 5, 0, 1, 2, 3};

        /// <summary>
        /// On a little-endian machine this turns HighBits 0x0011223344556677 into bytes 00 11 22
        /// through 77, so the hex groups follow the value from its most significant byte.
        /// </summary>
        private static readonly int[] REVERSE_ORDER = {7, 6, 5, 4, 3, 2, 1, 0};

        /// <summary>
        /// Provides a simple formatting of a message.
        /// </summary>
        /// <param name="message">to format.</param>
        /// <param name="maxLength">the maximum length of the message value.</param>
        /// <returns>a string representation in the form {messageTypeName} {messageValue}</returns>
        public static string Format(this IMessageLite message, int maxLength = 80)
        {
            var s = string.Format("{0} {1}", message.GetType().FullName, message.ToString().Trim());
            // The output may be up to three characters longer than maxLength: a 100-character
            // string with maxLength 80 becomes 80 characters plus "...".
            return s.Length <= maxLength ? s : s.Substring(0, maxLength) + "...";
        }

        /// <summary>
        /// Formats an Uuid into a string representation. 
        /// </summary>
        /// <param name="uuid">to format.</param>
        /// <returns>a human readable string.</returns>
        public static string Format(this Uuid uuid)
        {
            var high = UlongToBytes(uuid.HighBits, REVERSE_ORDER);
            var low = UlongToBytes(uuid.LowBits, REVERSE_ORDER);
            var sb = new StringBuilder();
            // Groups of 4, 2, 2, 2 and 6 bytes give the 8-4-4-4-12 hex digit layout.
            sb.Append(FormatToHex(high, 0, 4)).Append('-');
            sb.Append(FormatToHex(high, 4, 6)).Append('-');
            sb.Append(FormatToHex(high, 6, 8)).Append('-');
            sb.Append(FormatToHex(low, 0, 2)).Append('-');
            sb.Append(FormatToHex(low, 2, 8));
            return sb.ToString();
        }

        private static ulong BytesToUlong(IList<byte> src, int startingIndex, IEnumerable<int> order)
        {
            // BitConverter reads the picked bytes in the machine's own byte order.
            return BitConverter.ToUInt64(order.Select(i => src[startingIndex+i]).ToArray(), 0);
        }

        private static byte[] UlongToBytes(ulong src, IEnumerable<int> order)
        {
            var bytes = BitConverter.GetBytes(src);
            return order.Select(i => bytes[i]).ToArray();
        }

        private static string FormatToHex(IList<byte> bytes, int startIndex, int endIndex)
        {
            var sb = new StringBuilder();
            for (int i = startIndex; i < endIndex; i++)
            {
                sb.AppendFormat("{0:x2}", bytes[i]);
            }
            return sb.ToString();
        }

        internal static IEnumerable<Uuid> UuidOf(IMessageLite message)
        {
            if (message.MessageId == null)
                return Enumerable.Empty<Uuid>();
            var b = message.MessageId;
            try
            {
                // A MessageId that cannot be parsed ends in the catch below with an empty result
                // instead of an exception; any other exception is rethrown.
                Guid id = new Guid(b);
                var data = id.ToByteArray();
                return new []
                       {
                           new Uuid.Builder
                           {
                               HighBits = BytesToUlong(data, 0, HIGH_BYTES_ORDER),
                               LowBits = BytesToUlong(data, 8, LOW_BYTES_ORDER)
                           }.BuildPartial()
                       };
            }
            catch (Exception e)
            {
                if (e is ArgumentException || e is FormatException || e is OverflowException) return Enumerable.Empty<Uuid>();
                throw;
            }
        }
    }
}
