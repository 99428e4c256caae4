// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): ICodedOutputStream and
// CodedOutputStream with the Write*/Compute*Size members the generated messages call. Each one hands the work on to
// Google.Protobuf's CodedOutputStream; field names are not written (binary format only).
using System.Collections.Generic;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public interface ICodedOutputStream
    {
        void WriteBool(int fieldNumber, string fieldName, bool value);
        void WriteBytes(int fieldNumber, string fieldName, ByteString value);
        void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue);
        void WriteFixed64(int fieldNumber, string fieldName, ulong value);
        void WriteFloat(int fieldNumber, string fieldName, float value);
        void WriteInt32(int fieldNumber, string fieldName, int value);
        void WriteInt64(int fieldNumber, string fieldName, long value);
        void WriteSInt32(int fieldNumber, string fieldName, int value);
        void WriteString(int fieldNumber, string fieldName, string value);
        void WriteUInt32(int fieldNumber, string fieldName, uint value);
        void WriteUInt64(int fieldNumber, string fieldName, ulong value);
        void WriteMessage(int fieldNumber, string fieldName, IMessageLite value);
        void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite;
        void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list);
        void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list);
        void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list);
        void WritePackedUInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<uint> list);
        void Flush();
    }

    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly gp::CodedOutputStream output;

        private CodedOutputStream(gp::CodedOutputStream output)
        {
            this.output = output;
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(new gp::CodedOutputStream(output, true));
        }

        /// <summary>
        /// Writing past the end of the array raises Google.Protobuf's own
        /// CodedOutputStream.OutOfSpaceException, passed on unchanged. The library throws its own
        /// nested OutOfSpaceException type instead. The read side in this stub converts errors, but
        /// the write side does not.
        /// </summary>
        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            return new CodedOutputStream(new gp::CodedOutputStream(flatArray));
        }

        public void Flush()
        {
            output.Flush();
        }

        /// <summary>For a flat array: throws when the message wrote fewer bytes than it said it would.</summary>
        public void CheckNoSpaceLeft()
        {
            output.CheckNoSpaceLeft();
        }

        internal void WriteLength(int length)
        {
            output.WriteLength(length);
        }

        private void Tag(int fieldNumber, gp::WireFormat.WireType type)
        {
            output.WriteTag(fieldNumber, type);
        }

        public void WriteBool(int fieldNumber, string fieldName, bool value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteBool(value);
        }

        public void WriteBytes(int fieldNumber, string fieldName, ByteString value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteBytes(gp::ByteString.CopyFrom(value.Bytes));
        }

        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteEnum(value);
        }

        public void WriteFixed64(int fieldNumber, string fieldName, ulong value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Fixed64);
            output.WriteFixed64(value);
        }

        public void WriteFloat(int fieldNumber, string fieldName, float value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Fixed32);
            output.WriteFloat(value);
        }

        public void WriteInt32(int fieldNumber, string fieldName, int value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteInt32(value);
        }

        public void WriteInt64(int fieldNumber, string fieldName, long value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteInt64(value);
        }

        public void WriteSInt32(int fieldNumber, string fieldName, int value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteSInt32(value);
        }

        public void WriteString(int fieldNumber, string fieldName, string value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteString(value);
        }

        public void WriteUInt32(int fieldNumber, string fieldName, uint value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteUInt32(value);
        }

        public void WriteUInt64(int fieldNumber, string fieldName, ulong value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.Varint);
            output.WriteUInt64(value);
        }

        /// <summary>A sub-message goes as its byte length followed by its fields.</summary>
        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list) where T : IMessageLite
        {
            foreach (T value in list)
            {
                WriteMessage(fieldNumber, fieldName, value);
            }
        }

        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list)
        {
            foreach (string value in list)
            {
                WriteString(fieldNumber, fieldName, value);
            }
        }

        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list)
        {
            foreach (uint value in list)
            {
                WriteUInt32(fieldNumber, fieldName, value);
            }
        }

        /// <summary>calculatedSize is the byte count of the values alone, as the message computed it.</summary>
        public void WritePackedInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<int> list)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteLength(calculatedSize);
            foreach (int value in list)
            {
                output.WriteInt32(value);
            }
        }

        public void WritePackedUInt32Array(int fieldNumber, string fieldName, int calculatedSize, IEnumerable<uint> list)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteLength(calculatedSize);
            foreach (uint value in list)
            {
                output.WriteUInt32(value);
            }
        }

        public static int ComputeBoolSize(int fieldNumber, bool value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeBoolSize(value);
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeLengthSize(value.Length) + value.Length;
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeEnumSize(value);
        }

        public static int ComputeFixed64Size(int fieldNumber, ulong value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeFixed64Size(value);
        }

        public static int ComputeFloatSize(int fieldNumber, float value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeFloatSize(value);
        }

        public static int ComputeInt32Size(int fieldNumber, int value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeInt32Size(value);
        }

        public static int ComputeInt32SizeNoTag(int value)
        {
            return gp::CodedOutputStream.ComputeInt32Size(value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeInt64Size(value);
        }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            int size = value.SerializedSize;
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public static int ComputeSInt32Size(int fieldNumber, int value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeSInt32Size(value);
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeStringSizeNoTag(string value)
        {
            return gp::CodedOutputStream.ComputeStringSize(value);
        }

        public static int ComputeUInt32Size(int fieldNumber, uint value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeUInt32Size(value);
        }

        public static int ComputeUInt32SizeNoTag(uint value)
        {
            return gp::CodedOutputStream.ComputeUInt32Size(value);
        }

        public static int ComputeUInt64Size(int fieldNumber, ulong value)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber) + gp::CodedOutputStream.ComputeUInt64Size(value);
        }
    }
}
