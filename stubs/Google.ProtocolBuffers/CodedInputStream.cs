// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): ICodedInputStream and
// CodedInputStream with the Read* members the generated parse loops call. Each one hands the work on to
// Google.Protobuf's CodedInputStream; sub-messages and packed arrays are read as their length-delimited bytes.
// Field names are never given (binary format only). Google.Protobuf's parse errors come out as this runtime's
// InvalidProtocolBufferException.
using System;
using System.Collections.Generic;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        bool ReadTag(out uint fieldTag, out string fieldName);
        bool ReadBool(ref bool value);
        bool ReadBytes(ref ByteString value);
        bool ReadEnum(ref IEnumLite value, out object unknown, IEnumLiteMap mapping);
        bool ReadFixed64(ref ulong value);
        bool ReadFloat(ref float value);
        bool ReadInt32(ref int value);
        bool ReadInt64(ref long value);
        bool ReadSInt32(ref int value);
        bool ReadString(ref string value);
        bool ReadUInt32(ref uint value);
        bool ReadUInt64(ref ulong value);
        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite;
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        /// <summary>Skips the value of the field whose tag was read last.</summary>
        void SkipField();
    }

    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly gp::CodedInputStream input;

        private CodedInputStream(gp::CodedInputStream input)
        {
            this.input = input;
        }

        public static CodedInputStream CreateInstance(byte[] buffer)
        {
            return new CodedInputStream(new gp::CodedInputStream(buffer));
        }

        public static CodedInputStream CreateInstance(Stream input)
        {
            return new CodedInputStream(new gp::CodedInputStream(input, true));
        }

        private static T Run<T>(Func<T> read)
        {
            try
            {
                return read();
            }
            catch (gp::InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message, e);
            }
        }

        /// <summary>Throws when bytes are left after the message.</summary>
        public void CheckReadEndOfStream()
        {
            if (!Run(() => input.IsAtEnd)) throw new InvalidProtocolBufferException("Protocol message end-group tag did not match expected tag.");
        }

        /// <summary>A varint read straight from a stream, byte by byte, so nothing past it is consumed.</summary>
        internal static int ReadRawVarint32(Stream input)
        {
            int result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                int b = input.ReadByte();
                if (b < 0) throw new InvalidProtocolBufferException("Stream ended inside a varint.");
                if (shift < 32) result |= (b & 0x7f) << shift;
                if ((b & 0x80) == 0) return result;
            }
            throw new InvalidProtocolBufferException("Malformed varint.");
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = Run(() => input.ReadTag());
            return fieldTag != 0;
        }

        /// <summary>
        /// Returns nothing, where the library's SkipField returns false for an end-group tag.
        /// ParseUnknownField checks for that tag itself before it calls this.
        /// </summary>
        public void SkipField()
        {
            Run(() => { input.SkipLastField(); return true; });
        }

        public bool ReadBool(ref bool value)
        {
            value = Run(() => input.ReadBool());
            return true;
        }

        public bool ReadBytes(ref ByteString value)
        {
            value = ByteString.Attach(Run(() => input.ReadBytes()).ToByteArray());
            return true;
        }

        /// <summary>False, with the number in unknown, when the number is not a value of the enum.</summary>
        public bool ReadEnum(ref IEnumLite value, out object unknown, IEnumLiteMap mapping)
        {
            int number = Run(() => input.ReadEnum());
            IEnumLite found = mapping.FindValueByNumber(number);
            if (found == null)
            {
                unknown = number;
                return false;
            }
            value = found;
            unknown = null;
            return true;
        }

        public bool ReadFixed64(ref ulong value)
        {
            value = Run(() => input.ReadFixed64());
            return true;
        }

        public bool ReadFloat(ref float value)
        {
            value = Run(() => input.ReadFloat());
            return true;
        }

        public bool ReadInt32(ref int value)
        {
            value = Run(() => input.ReadInt32());
            return true;
        }

        public bool ReadInt64(ref long value)
        {
            value = Run(() => input.ReadInt64());
            return true;
        }

        public bool ReadSInt32(ref int value)
        {
            value = Run(() => input.ReadSInt32());
            return true;
        }

        public bool ReadString(ref string value)
        {
            value = Run(() => input.ReadString());
            return true;
        }

        public bool ReadUInt32(ref uint value)
        {
            value = Run(() => input.ReadUInt32());
            return true;
        }

        public bool ReadUInt64(ref ulong value)
        {
            value = Run(() => input.ReadUInt64());
            return true;
        }

        private CodedInputStream ReadDelimited()
        {
            return CreateInstance(Run(() => input.ReadBytes()).ToByteArray());
        }

        /// <summary>
        /// The sub-message's bytes are copied into a fresh stream with no depth count, so nesting
        /// has no recursion limit here. The library parses the sub-message in place under a pushed
        /// limit and throws once nesting passes its recursion limit.
        /// </summary>
        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream sub = ReadDelimited();
            builder.WeakMergeFrom(sub, extensionRegistry);
            sub.CheckReadEndOfStream();
        }

        /// <summary>Reads the one element whose tag was just read and adds it to the list.</summary>
        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry) where T : IMessageLite
        {
            // One element is read per call, where the library goes on reading each following
            // element with the same tag. The generated parse loop reads the next tag and calls
            // again, so the list ends up the same.
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T) builder.WeakBuildPartial());
        }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            // Likewise one string per call, where the library reads each following string with the
            // same tag.
            list.Add(Run(() => input.ReadString()));
        }

        private static bool IsPacked(uint fieldTag)
        {
            return gp::WireFormat.GetTagWireType(fieldTag) == gp::WireFormat.WireType.LengthDelimited;
        }

        /// <summary>Takes both forms: one varint, or a packed block of them.</summary>
        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list)
        {
            if (!IsPacked(fieldTag))
            {
                list.Add(Run(() => input.ReadInt32()));
                return;
            }
            CodedInputStream sub = ReadDelimited();
            while (!Run(() => sub.input.IsAtEnd))
            {
                list.Add(Run(() => sub.input.ReadInt32()));
            }
        }

        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list)
        {
            if (!IsPacked(fieldTag))
            {
                list.Add(Run(() => input.ReadUInt32()));
                return;
            }
            CodedInputStream sub = ReadDelimited();
            while (!Run(() => sub.input.IsAtEnd))
            {
                list.Add(Run(() => sub.input.ReadUInt32()));
            }
        }
    }
}
