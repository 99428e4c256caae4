// Stand-in for the protobuf-csharp-port "Lite" runtime (Google.ProtocolBuffers): the small helpers the generated
// messages call (ExtensionRegistry, ThrowHelper, WireFormat) and its two exceptions. Written from the callers.
using System;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    /// <summary>No message of this project declares extensions: the registry only gets passed along.</summary>
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry();

        private ExtensionRegistry()
        {
        }

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }
    }

    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null) throw new ArgumentNullException(name);
        }
    }

    public static class WireFormat
    {
        public static bool IsEndGroupTag(uint tag)
        {
            return gp::WireFormat.GetTagWireType(tag) == gp::WireFormat.WireType.EndGroup;
        }
    }

    /// <summary>Bytes that are not a valid message, or a parsed message that lacks a required field.</summary>
    public class InvalidProtocolBufferException : IOException
    {
        public InvalidProtocolBufferException(string message) : base(message)
        {
        }

        public InvalidProtocolBufferException(string message, Exception inner) : base(message, inner)
        {
        }

        public static InvalidProtocolBufferException InvalidTag()
        {
            return new InvalidProtocolBufferException("Protocol message contained an invalid tag (zero).");
        }
    }

    /// <summary>Build() on a builder whose message lacks a required field.</summary>
    public class UninitializedMessageException : Exception
    {
        public UninitializedMessageException(IMessageLite message)
            : base("Message missing required fields: " + message.GetType().FullName)
        {
        }

        public InvalidProtocolBufferException AsInvalidProtocolBufferException()
        {
            return new InvalidProtocolBufferException(Message);
        }
    }
}
