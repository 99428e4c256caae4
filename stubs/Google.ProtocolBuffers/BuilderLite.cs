// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): the builder side
// (AbstractBuilderLite, GeneratedBuilderLite) as the generated builders of this project derive from it.
// Written from what the builders override and call; the bytes are read by CodedInputStream (Google.Protobuf beneath).
using System;
using System.IO;

namespace Google.ProtocolBuffers
{
    public abstract class AbstractBuilderLite<TMessage, TBuilder> : IBuilderLite
        where TMessage : AbstractMessageLite<TMessage, TBuilder>
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }
        public abstract bool IsInitialized { get; }
        public abstract TMessage DefaultInstanceForType { get; }
        public abstract TBuilder Clear();
        public abstract TBuilder Clone();
        public abstract TMessage Build();
        public abstract TMessage BuildPartial();
        public abstract TBuilder MergeFrom(IMessageLite other);
        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public virtual TBuilder MergeFrom(ICodedInputStream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.Bytes, extensionRegistry);
        }

        public virtual TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            MergeFrom(input, extensionRegistry);
            input.CheckReadEndOfStream();
            return ThisBuilder;
        }

        public virtual TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream coded = CodedInputStream.CreateInstance(input);
            MergeFrom(coded, extensionRegistry);
            coded.CheckReadEndOfStream();
            return ThisBuilder;
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        /// <summary>Reads a varint byte count, then exactly that many bytes as one message.</summary>
        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int size = CodedInputStream.ReadRawVarint32(input);
            // The whole delimited message is read into an array before any field is parsed, where
            // the library parses straight through a view of the stream cut to size bytes; a stream
            // that ends early therefore throws here before MergeFrom runs, so the builder gets
            // none of that message's fields.
            byte[] data = new byte[size];
            int read = 0;
            while (read < size)
            {
                int n = input.Read(data, read, size - read);
                if (n <= 0) throw new InvalidProtocolBufferException("Stream ended inside a delimited message.");
                read += n;
            }
            return MergeFrom(data, extensionRegistry);
        }

        /// <summary>Skips a field this message does not know. Returns false for an end-group tag.</summary>
        protected virtual bool ParseUnknownField(ICodedInputStream input, ExtensionRegistry extensionRegistry, uint tag, string field_name)
        {
            if (tag == 0) return true;
            if (WireFormat.IsEndGroupTag(tag)) return false;
            input.SkipField();
            return true;
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(IMessageLite message)
        {
            return MergeFrom(message);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }

        IMessageLite IBuilderLite.WeakBuild()
        {
            return Build();
        }

        IMessageLite IBuilderLite.WeakBuildPartial()
        {
            return BuildPartial();
        }
    }

    public abstract class GeneratedBuilderLite<TMessage, TBuilder> : AbstractBuilderLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage MessageBeingBuilt { get; }

        public abstract TBuilder MergeFrom(TMessage other);

        public override bool IsInitialized
        {
            get { return MessageBeingBuilt.IsInitialized; }
        }

        /// <summary>Reached by the generated MergeFrom(IMessageLite) only for a message of another type.</summary>
        public override TBuilder MergeFrom(IMessageLite other)
        {
            if (other is TMessage) return MergeFrom((TMessage) other);
            throw new ArgumentException("Cannot merge a " + other.GetType().FullName + " into a " + typeof(TMessage).FullName + ".");
        }

        public override TMessage Build()
        {
            if (!IsInitialized) throw new UninitializedMessageException(MessageBeingBuilt);
            return BuildPartial();
        }

        /// <summary>As Build, for a message just parsed: a missing required field is a bad message.</summary>
        public TMessage BuildParsed()
        {
            if (!IsInitialized) throw new UninitializedMessageException(MessageBeingBuilt).AsInvalidProtocolBufferException();
            return BuildPartial();
        }
    }
}
