/*
 * Accumulates incoming bytes in a growable MemoryStream so that partial data can be read in pieces
 * and the consumed prefix removed. Add appends at the end, the reads start at Position and advance
 * it, and Drop compacts the buffer. Callers set Position before reading, because Add and Drop
 * leave it at the end.
 */
using System;
using System.IO;

namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// Byte buffer manager then structure it to allow unserialisation.
    /// </summary>
    internal class ByteArray : IByteArray
    {
        private readonly MemoryStream stream;

        internal ByteArray(int capacity = 8092)
        {
            stream = new MemoryStream(capacity);
        }

        public bool Empty
        {
            get { return Length == 0; }
        }

        public int Length
        {
            get { return (int)stream.Length; }
        }

        public int Position
        {
            get { return (int)stream.Position; }
            set { stream.Position = value; }
        }

        public void Add(byte[] buffer, int dataLength)
        {
            stream.Position = stream.Length;
            stream.Write(buffer, 0, dataLength);
        }

        public int ReadInt(int bytesCount, ByteOrder byteOrder)
        {
            // The bounds are checked here, so a short buffer gives IndexOutOfRangeException before
            // StreamHelper is called.
            if (Position + bytesCount > Length)
                throw new IndexOutOfRangeException(string.Format("Trying to read to many Bytes. end({0}) > Length({1})",
                                                                 Position + bytesCount, Length));
            return StreamHelper.GetIntPart(stream, bytesCount, byteOrder);
        }

        public byte[] ReadBytes(int length)
        {
            if (Position + length > Length)
                throw new IndexOutOfRangeException(string.Format("Trying to read to many Bytes. end({0}) > Length({1})",
                                                                 Position + length, Length));
            var buffer = new byte[length];
            stream.Read(buffer, 0, length);
            return buffer;
        }

        public void Drop(int start, int length)
        {
            if (start >= Length)
                throw new IndexOutOfRangeException(string.Format("start({0}) >= Length({1}). ", start, Length));
            var end = start + length;
            if (end > Length)
                throw new IndexOutOfRangeException(string.Format("Trying to drop to many Bytes. end({0}) >= Length({1})",
                                                                 end, Length));
            var data = stream.GetBuffer();
            // Shifts the tail left over the dropped range inside the stream's own array: with
            // Length 10, Drop(0, 4) moves bytes 4 to 9 to positions 0 to 5, and the new Length is
            // 6.
            Buffer.BlockCopy(data, end, data, start, Length - end);
            stream.SetLength(Length - length);
            stream.Position = stream.Length;
        }

        internal byte[] GetBuffer()
        {
            // ToArray copies only the written bytes, unlike the stream's GetBuffer, which can
            // include unused capacity.
            return stream.ToArray();
        }
    }
}
