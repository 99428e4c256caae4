// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): ByteString, an immutable run of bytes
// as the generated messages hold their bytes fields. Written from what the messages and the client call.
using System;
using System.Text;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString : IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);
        private readonly byte[] bytes;

        private ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty
        {
            get { return empty; }
        }

        public int Length
        {
            get { return bytes.Length; }
        }

        public bool IsEmpty
        {
            get { return bytes.Length == 0; }
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString((byte[]) bytes.Clone());
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return new ByteString(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>Takes the array without copying: only for arrays nobody else keeps.</summary>
        internal static ByteString Attach(byte[] bytes)
        {
            return bytes.Length == 0 ? empty : new ByteString(bytes);
        }

        public byte[] ToByteArray()
        {
            return (byte[]) bytes.Clone();
        }

        public string ToStringUtf8()
        {
            return Encoding.UTF8.GetString(bytes);
        }

        internal byte[] Bytes
        {
            get { return bytes; }
        }

        /// <summary>
        /// Content comparison happens only through Equals. This stub declares no == or != operator,
        /// so == between two ByteStrings compares references, unlike the library's ByteString,
        /// which compares the bytes.
        /// </summary>
        public bool Equals(ByteString other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(other, this)) return true;
            if (other.bytes.Length != bytes.Length) return false;
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != other.bytes[i]) return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteString);
        }

        public override int GetHashCode()
        {
            int hash = 23;
            foreach (byte b in bytes)
            {
                hash = hash * 31 + b;
            }
            return hash;
        }

        public override string ToString()
        {
            return BitConverter.ToString(bytes);
        }
    }
}
