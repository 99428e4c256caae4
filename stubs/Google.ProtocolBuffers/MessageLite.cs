// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): the message side (IMessageLite,
// MessageLite, AbstractMessageLite, GeneratedMessageLite) as the generated messages of this project derive from it.
// Written from what the messages override and what the connector and client call; the bytes are Google.Protobuf's.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }
        int SerializedSize { get; }
        /// <summary>The message's type id on the wire (a UUID string), or null for messages that carry none.</summary>
        string MessageId { get; }
        void WriteTo(ICodedOutputStream output);
        void WriteTo(Stream output);
        void WriteDelimitedTo(Stream output);
        ByteString ToByteString();
        byte[] ToByteArray();
        void PrintTo(TextWriter writer);
        IMessageLite WeakDefaultInstanceForType { get; }
        IBuilderLite WeakCreateBuilderForType();
        IBuilderLite WeakToBuilder();
    }

    public interface IBuilderLite
    {
        bool IsInitialized { get; }
        IBuilderLite WeakMergeFrom(IMessageLite message);
        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);
        IMessageLite WeakBuild();
        IMessageLite WeakBuildPartial();
    }

    /// <summary>Untyped base of every message.</summary>
    public abstract class MessageLite : IMessageLite
    {
        public abstract bool IsInitialized { get; }
        public abstract int SerializedSize { get; }
        public abstract void WriteTo(ICodedOutputStream output);
        public abstract void PrintTo(TextWriter writer);
        public abstract IMessageLite WeakDefaultInstanceForType { get; }
        public abstract IBuilderLite WeakCreateBuilderForType();
        public abstract IBuilderLite WeakToBuilder();

        /// <summary>Null here; messages that have a type id override it.</summary>
        public virtual string MessageId
        {
            get { return null; }
        }

        public void WriteTo(Stream output)
        {
            CodedOutputStream coded = CodedOutputStream.CreateInstance(output);
            WriteTo(coded);
            coded.Flush();
        }

        public void WriteDelimitedTo(Stream output)
        {
            CodedOutputStream coded = CodedOutputStream.CreateInstance(output);
            coded.WriteLength(SerializedSize);
            WriteTo(coded);
            coded.Flush();
        }

        public byte[] ToByteArray()
        {
            byte[] data = new byte[SerializedSize];
            CodedOutputStream coded = CodedOutputStream.CreateInstance(data);
            WriteTo(coded);
            coded.CheckNoSpaceLeft();
            return data;
        }

        public ByteString ToByteString()
        {
            return ByteString.Attach(ToByteArray());
        }

        public override string ToString()
        {
            StringWriter writer = new StringWriter();
            PrintTo(writer);
            return writer.ToString();
        }
    }

    public abstract class AbstractMessageLite<TMessage, TBuilder> : MessageLite
        where TMessage : AbstractMessageLite<TMessage, TBuilder>
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder CreateBuilderForType();
        public abstract TBuilder ToBuilder();

        public override IMessageLite WeakDefaultInstanceForType
        {
            get { return DefaultInstanceForType; }
        }

        public override IBuilderLite WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        public override IBuilderLite WeakToBuilder()
        {
            return ToBuilder();
        }
    }

    public abstract class GeneratedMessageLite<TMessage, TBuilder> : AbstractMessageLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage ThisMessage { get; }

        /// <summary>Writes "name: value" on a line when the field is set; a message field as "name { ... }".</summary>
        public static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            if (!hasValue) return;
            IMessageLite message = value as IMessageLite;
            if (message != null)
            {
                writer.WriteLine("{0} {{", name);
                message.PrintTo(writer);
                writer.WriteLine("}");
            }
            else if (value is string)
            {
                writer.WriteLine("{0}: \"{1}\"", name, value);
            }
            else if (value is bool)
            {
                writer.WriteLine("{0}: {1}", name, (bool) value ? "true" : "false");
            }
            else
            {
                writer.WriteLine("{0}: {1}", name, value);
            }
        }

        /// <summary>Writes each element of a repeated field as its own "name: value" entry.</summary>
        public static void PrintField<T>(string name, IList<T> value, TextWriter writer)
        {
            foreach (T element in value)
            {
                PrintField(name, true, element, writer);
            }
        }
    }
}
