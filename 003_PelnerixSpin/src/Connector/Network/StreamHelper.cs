using System.IO;

namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// Reads and writes integers of 1 to 4 bytes in a given byte order, for the length header of
    /// LengthFieldFrame and ByteArray.ReadInt.
    /// </summary>
    internal static class StreamHelper
    {
        /// <summary>
        /// Reads count bytes from the stream's position. With 4 bytes, a value of 2^31 or more
        /// comes back negative.
        /// </summary>
        public static int GetIntPart(Stream stream, int count, ByteOrder byteOrder)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException();
                if (byteOrder == ByteOrder.BigEndian)
                    value = (value << 8) | b;
                else
                    value |= b << (8 * i);
            }
            return value;
        }

        /// <summary>
        /// Writes the low count bytes of value at the stream's position.
        /// </summary>
        public static void PutIntPart(Stream stream, int value, int count, ByteOrder byteOrder)
        {
            for (int i = 0; i < count; i++)
            {
                int shift = byteOrder == ByteOrder.BigEndian ? 8 * (count - 1 - i) : 8 * i;
                stream.WriteByte((byte) (value >> shift));
            }
        }
    }
}
