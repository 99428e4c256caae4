/*
 * Contract for a byte buffer with a settable position that takes in added chunks, reads integers
 * of a given width and byte order or raw bytes, and drops ranges.
 */
namespace Pelnerix.Spin.Connector.Network
{
    interface IByteArray
    {
        bool Empty { get; }
        int Length { get; }
        int Position { get; set; }

        void Add(byte[] buffer, int dataLength);
        int ReadInt(int bytesCount, ByteOrder byteOrder);
        void Drop(int offset, int length);
        byte[] ReadBytes(int length);
    }
}
