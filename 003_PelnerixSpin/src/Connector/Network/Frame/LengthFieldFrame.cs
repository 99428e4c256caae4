using System;
using System.IO;
using Pelnerix.Spin.Connector.Network.Channel;
using Google.ProtocolBuffers;

namespace Pelnerix.Spin.Connector.Network.Frame
{
    /// <summary>
    /// A frame decorator providing identifying frames by a length header field.
    /// </summary>
    internal class LengthFieldFrame : ChannelDecorator
    {
        /// <summary>
        /// These settings are fixed at construction. The buffer keeps the bytes of a frame that has
        /// not fully arrived between calls.
        /// </summary>
        private readonly ByteOrder byteOrder;
        private readonly int headerSize;
        private readonly bool lengthIncludesHeader;
        private readonly int maxSize;
        private readonly ByteArray buffer = new ByteArray();

        /// <summary>
        /// Creates a LengthFieldFrame.
        /// </summary>
        /// <param name="delegate">
        /// implementation of IChannel receiving messages' bytes.
        /// </param>
        /// <param name="maxSize">
        /// maximum length of a message.
        /// </param>
        /// <param name="byteOrder">
        /// byte order of the header field.
        /// </param>
        /// <param name="headerSize">
        /// size of the header in bytes (<b>should be</b> positive and in [1,4]).
        /// </param>
        /// <param name="lengthIncludesHeader">
        /// should the header's value include its own value (hinting that the length of the header could vary be net message).
        /// </param>
        public LengthFieldFrame(IChannel @delegate, int maxSize, ByteOrder byteOrder = ByteOrder.BigEndian,
                                int headerSize = 4, bool lengthIncludesHeader = true)
            : base(@delegate)
        {
            if (headerSize <= 0 || headerSize > 4)
                throw new ArgumentOutOfRangeException("headerSize", "headerSize must be in [1, 4]");
            if (maxSize <= 0)
                throw new ArgumentOutOfRangeException("maxSize", "maxSize must be positive");
            // One more than the largest value the header can hold: 256 for 1 byte, 65536 for 2,
            // 16777216 for 3. For 4 bytes int.MaxValue is used, because 1 << 32 on an int equals 1
            // in C#.
            var maxHeaderSize = headerSize == 4 ? int.MaxValue : 1 << (8*headerSize);
            // maxSize must be strictly below that bound, so a 2-byte header allows at most 65535.
            if (maxSize >= maxHeaderSize)
                throw new ArgumentOutOfRangeException("maxSize", "cannot encode maxSize=" + maxSize + " with a headerSize=" + headerSize + ". maxSize should be < " + maxHeaderSize);
            this.maxSize = maxSize;
            this.byteOrder = byteOrder;
            this.headerSize = headerSize;
            this.lengthIncludesHeader = lengthIncludesHeader;
        }

        protected override void DataReceived(object value)
        {
            // Values that are not bytes are not framed and pass straight through.
            if (!(value is byte[])) {
                base.DataReceived(value);
                return;
            }
            var data = value as byte[];
            buffer.Add(data, data.Length);
            // One chunk may hold several frames, or only part of one. The loop emits every
            // complete frame and keeps the rest buffered.
            while (buffer.Length >= headerSize) {
                // read the header
                buffer.Position = 0;
                // Reading the header from offset 0 works because every handled frame is dropped
                // from the front.
                int frameSize = buffer.ReadInt(headerSize, byteOrder);
                if (frameSize < (lengthIncludesHeader ? headerSize : 0) || frameSize > maxSize) {
                    // The exception reaches OnError through the Safely wrapper in
                    // ChannelDecorator. The buffered bytes are dropped, so the bad header is not
                    // read again with the next data.
                    buffer.Drop(0, buffer.Length);
                    throw new ArgumentException("Bad frame size " + frameSize + "(_maxSize=" + maxSize + ")");
                }
                // The number of bytes the whole frame occupies. Example with a 4-byte header and 6
                // payload bytes: the header holds 10 when lengthIncludesHeader and 6 otherwise,
                // and toReadBytes is 10 in both cases.
                int toReadBytes = frameSize +  (lengthIncludesHeader ? 0 : headerSize);
                // do we have the whole frame ?
                if (buffer.Length < toReadBytes) {
                    // The frame is incomplete, so its bytes stay buffered and parsing resumes when
                    // more data arrives.
                    return;
                }
                // extract the bytes in the frame
                int dataLength = frameSize - (lengthIncludesHeader ? headerSize : 0);
                byte[] dataInBytes = buffer.ReadBytes(dataLength);
                // Removes the header and payload just consumed, so the next frame starts at offset
                // 0.
                buffer.Drop(0,toReadBytes);

                // propagate the message
                base.DataReceived(dataInBytes);
            }
        }

        protected override void PerformWrite(object data)
        {
            if (data is byte[]) {
                data = Encode(data as byte[]);
            }
            base.PerformWrite(data);
        }

        private byte[] Encode(byte[] data)
        {
            int dataLength = data.Length;
            int frameLength = dataLength + headerSize;
            // frameLength always includes the header, whatever lengthIncludesHeader says, so a
            // payload can be at most maxSize minus headerSize bytes.
            if (frameLength > maxSize)
                throw new ArgumentException("Too large frame of size " + frameLength + "(_maxSize=" + maxSize + ")");
            var stream = new MemoryStream(frameLength);
            var headerValue = lengthIncludesHeader ? frameLength : dataLength;
            StreamHelper.PutIntPart(stream, headerValue, headerSize, byteOrder);
            stream.Write(data, 0, dataLength);
            // GetBuffer returns the backing array without copying; the constructor sized that
            // array to frameLength.
            return stream.GetBuffer();
        }
    }
}
