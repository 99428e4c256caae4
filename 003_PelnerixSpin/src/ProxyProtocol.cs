/*
 * Defines the protocol-buffer lite message types used by this protocol: a byte payload tagged with
 * a Uuid in each direction (one also carrying an optional ServiceId), a session creation result, a
 * disconnection notice, a pair of version records, a ping and pong with two fixed 64-bit numbers,
 * an empty heartbeat, and the DisconnectionReason enum. Each message keeps a presence flag per
 * field and is built or parsed through its nested Builder, which starts from a shared read-only
 * instance and copies it into a private one on the first change. Parsing runs ParseFrom into
 * Builder.MergeFrom, which reads wire tags in a loop, merges repeated sub-messages, overwrites
 * repeated scalars and skips unknown fields, after which BuildParsed checks IsInitialized. Writing
 * emits only set fields and non-empty lists, in field-number order, and caches the byte count. The
 * static constructor of each message type reads ProxyProtocol.Descriptor, so the outer class is
 * initialised first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class ProxyProtocol {
        
        #region Static variables
        /// <summary>
        /// Set to null by the static constructor below and read only by the static constructors of
        /// the message types; that read is enough to make the runtime run ProxyProtocol's static
        /// constructor before a message type finishes its own initialisation, and the value itself
        /// is never used for anything else in this class.
        /// </summary>
        internal static readonly object Descriptor;
        /// <summary>
        /// Because the class declares an explicit static constructor, the runtime runs it at the
        /// first access to one of its static members, such as Descriptor, and not at an earlier
        /// moment of its own choosing, which gives the message types a fixed initialisation order.
        /// </summary>
        static ProxyProtocol() {
            Descriptor = null;
        }
        #endregion
        /// <summary>
        /// Leaves the registry exactly as it was passed in: none of the message types in this class
        /// declares an extension, so there is nothing to add, and calling it any number of times
        /// has no effect.
        /// </summary>
        public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
        }
        #region Messages
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class ClientToProxy : global::Google.ProtocolBuffers.GeneratedMessageLite<ClientToProxy, ClientToProxy.Builder> {
            /// <summary>
            /// ClientToProxy carries a byte payload with a Uuid and, optionally, a ServiceId
            /// sub-message. The constructor is private, so instances come only from
            /// DefaultInstance, the ParseFrom methods or a Builder; once a Builder has handed an
            /// instance out, the builder copies before any further change, so the instance keeps
            /// its fields.
            /// </summary>
            private ClientToProxy() { }
            /// <summary>
            /// Shared empty instance with every presence flag false. New builders point at it,
            /// Clear returns to it, and MergeFrom treats it as having nothing to merge, so it must
            /// never be changed; MakeReadOnly is called on it during type initialisation.
            /// </summary>
            private static readonly ClientToProxy defaultInstance = new ClientToProxy().MakeReadOnly();
            /// <summary>
            /// Field names in ordinal sort order, which Array.BinarySearch in the parser requires;
            /// because the order is alphabetical and not by field number, index 0 is data, 1 is
            /// messageUuid and 2 is serviceId, and WriteTo indexes this array by that sorted
            /// position.
            /// </summary>
            private static readonly string[] _clientToProxyFieldNames = new string[] { "data", "messageUuid", "serviceId" };
            /// <summary>
            /// Wire tags kept parallel to the sorted names: a tag is the field number shifted left
            /// three bits plus the wire type, so data is 2&lt;&lt;3|2 = 18, messageUuid
            /// 1&lt;&lt;3|2 = 10 and serviceId 3&lt;&lt;3|2 = 26, wire type 2 being
            /// length-delimited; renumbering a field means changing both arrays in step.
            /// </summary>
            private static readonly uint[] _clientToProxyFieldTags = new uint[] { 18, 10, 26 };
            
            public const int MessageUuidFieldNumber = 1;
            /// <summary>
            /// Presence flag for field 1; this flag, not whether messageUuid_ is null, decides
            /// whether the field is written, counted in the size, hashed, compared in Equals and
            /// accepted by IsInitialized.
            /// </summary>
            private bool hasMessageUuid;
            private global::Pelnerix.Spin.CommonMessages.Uuid messageUuid_;
            public bool HasMessageUuid {
                get { return hasMessageUuid; }
            }
            public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
                // Never returns null: an unset field yields Uuid.DefaultInstance, so an absent
                // Uuid and an empty one look alike through this getter and only HasMessageUuid
                // separates them.
                get { return messageUuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
            }
            
            public const int DataFieldNumber = 2;
            private bool hasData;
            /// <summary>
            /// Starts as ByteString.Empty rather than null, so Data can be read and its length
            /// taken without a check even while hasData is false.
            /// </summary>
            private pb::ByteString data_ = pb::ByteString.Empty;
            public bool HasData {
                get { return hasData; }
            }
            public pb::ByteString Data {
                get { return data_; }
            }
            
            public const int ServiceIdFieldNumber = 3;
            private bool hasServiceId;
            private global::Pelnerix.Spin.CommonMessages.ServiceId serviceId_;
            public bool HasServiceId {
                get { return hasServiceId; }
            }
            public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
                // Same fallback as MessageUuid: while serviceId_ is null the getter returns
                // ServiceId.DefaultInstance, so callers must test HasServiceId to tell whether a
                // ServiceId was sent.
                get { return serviceId_ ?? global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance; }
            }
            
            public static ClientToProxy DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override ClientToProxy DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override ClientToProxy ThisMessage {
                get { return this; }
            }
            
            /// <summary>
            /// This type returns null here, as ProxyToClient and VersionsUsed.Types.Version do,
            /// whereas SessionCreationResult, Disconnection, VersionsUsed, Ping, Pong and Heartbeat
            /// return their _messageId constant.
            /// </summary>
            public override string MessageId {
                get {
                    return null;
                }
            }
            
            /// <summary>
            /// Required fields are messageUuid and data, and the Uuid must itself be initialised;
            /// serviceId may be absent, but when present it must be initialised as well. For
            /// example, a message with a Uuid and no payload fails this check, so Build and
            /// BuildParsed reject it, while BuildPartial still returns it.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasMessageUuid) return false;
                    if (!hasData) return false;
                    if (!MessageUuid.IsInitialized) return false;
                    if (HasServiceId) {
                        if (!ServiceId.IsInitialized) return false;
                    }
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                // Reading SerializedSize first computes this message's byte count and stores it in
                // memoizedSerializedSize, so any later read of the property returns the stored
                // value.
                int size = SerializedSize;
                string[] field_names = _clientToProxyFieldNames;
                // Fields are written in field-number order 1, 2, 3, while field_names is indexed
                // by sorted position, which is why field 1 uses field_names[1], field 2 uses
                // field_names[0] and field 3 uses field_names[2].
                if (hasMessageUuid) {
                    output.WriteMessage(1, field_names[1], MessageUuid);
                }
                if (hasData) {
                    output.WriteBytes(2, field_names[0], Data);
                }
                if (hasServiceId) {
                    output.WriteMessage(3, field_names[2], ServiceId);
                }
            }
            
            /// <summary>
            /// -1 marks a size not yet computed; any real size is zero or more, so the sentinel
            /// cannot be mistaken for a result, and a message with no set fields stores 0.
            /// </summary>
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    // A nested message costs one tag byte, a varint length prefix and the nested
                    // message's own SerializedSize; tags 10 and 26 each fit in one byte because
                    // field numbers up to 15 keep the tag under 128.
                    if (hasMessageUuid) {
                        size += pb::CodedOutputStream.ComputeMessageSize(1, MessageUuid);
                    }
                    // Example: a 16-byte payload costs ComputeBytesSize(2, ...) = 1 tag byte + 1
                    // length byte + 16 = 18 bytes; a payload of 200 bytes needs a two-byte length
                    // prefix, giving 1 + 2 + 200 = 203.
                    if (hasData) {
                        size += pb::CodedOutputStream.ComputeBytesSize(2, Data);
                    }
                    if (hasServiceId) {
                        size += pb::CodedOutputStream.ComputeMessageSize(3, ServiceId);
                    }
                    // The stored size is never reset, so it stays correct only because a message
                    // is not changed after a builder has handed it out; the copy-on-write in
                    // Builder.PrepareBuilder keeps that rule.
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                // Starts from the type's own hash and XORs in each set field, so unset fields
                // contribute nothing, matching Equals, which also ignores the stored values of
                // unset fields; the has-flags guarantee the referenced fields are non-null,
                // because every setter rejects null.
                int hash = GetType().GetHashCode();
                if (hasMessageUuid) hash ^= messageUuid_.GetHashCode();
                if (hasData) hash ^= data_.GetHashCode();
                if (hasServiceId) hash ^= serviceId_.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                ClientToProxy other = obj as ClientToProxy;
                if (other == null) return false;
                // Two messages are equal only if every field has the same presence flag and, where
                // present, an equal value; a field explicitly set to an empty payload is therefore
                // not equal to an unset one, since the flags differ.
                if (hasMessageUuid != other.hasMessageUuid || (hasMessageUuid && !messageUuid_.Equals(other.messageUuid_))) return false;
                if (hasData != other.hasData || (hasData && !data_.Equals(other.data_))) return false;
                if (hasServiceId != other.hasServiceId || (hasServiceId && !serviceId_.Equals(other.serviceId_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                // Passes each field's name, presence flag and stored value to PrintField in
                // field-number order, so the text form follows the wire order rather than the
                // sorted name order.
                PrintField("messageUuid", hasMessageUuid, messageUuid_, writer);
                PrintField("data", hasData, data_, writer);
                PrintField("serviceId", hasServiceId, serviceId_, writer);
            }
            #region MessageLite methods
            
            /// <summary>
            /// Every ParseFrom overload runs a fresh Builder's MergeFrom over the input and
            /// finishes with BuildParsed, which fails with an InvalidProtocolBufferException when
            /// IsInitialized is false; a payload without messageUuid or data is therefore rejected
            /// after it has been read in full.
            /// </summary>
            public static ClientToProxy ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ClientToProxy ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ClientToProxy ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ClientToProxy ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ClientToProxy ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ClientToProxy ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            /// <summary>
            /// Reads a varint length prefix first and then parses exactly that many bytes, so
            /// several delimited messages can follow one another on the same stream and each call
            /// consumes one of them.
            /// </summary>
            public static ClientToProxy ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static ClientToProxy ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static ClientToProxy ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ClientToProxy ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing here needs freezing, since the fields are value types or references that the
            /// builder replaces rather than changes, so it only returns the same instance, which
            /// lets the default-instance initialiser and BuildPartial chain on it.
            /// </summary>
            private ClientToProxy MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            /// <summary>
            /// Returns a Builder that shares this instance read-only; the first change on it copies
            /// the fields into a new instance, so this message is left as it is.
            /// </summary>
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            /// <summary>
            /// The prototype is shared, not copied, until the builder's first change, so creating a
            /// builder from a large message and never changing it costs no copy.
            /// </summary>
            public static Builder CreateBuilder(ClientToProxy prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ClientToProxy, Builder> {
                /// <summary>
                /// True while result may also be held by a caller or is the shared default
                /// instance; every mutating method goes through PrepareBuilder, which copies result
                /// into a private instance while this flag is set.
                /// </summary>
                private bool resultIsReadOnly;
                /// <summary>
                /// The message under construction; the builder's setters write its private fields
                /// directly after PrepareBuilder has made it private to this builder.
                /// </summary>
                private ClientToProxy result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                /// <summary>
                /// A new Builder points at the shared DefaultInstance instead of allocating, so
                /// building with no changes returns DefaultInstance itself.
                /// </summary>
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Shares cloneFrom and marks it read-only, so the first setter copies it and
                /// cloneFrom keeps its fields; used by ToBuilder, CreateBuilder(prototype) and
                /// Clone.
                /// </summary>
                internal Builder(ClientToProxy cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write step: a shared result is replaced by a fresh instance and the old
                /// fields are merged into it. The flag is cleared before MergeFrom because
                /// MergeFrom calls PrepareBuilder again; with the flag still true that call would
                /// copy once more and recurse without end. Merging from DefaultInstance returns at
                /// once, so a brand-new builder copies nothing.
                /// </summary>
                private ClientToProxy PrepareBuilder() {
                    if (resultIsReadOnly) {
                        ClientToProxy original = result;
                        result = new ClientToProxy();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                /// <summary>
                /// Reads result directly without PrepareBuilder, so asking whether the builder is
                /// complete never forces a copy.
                /// </summary>
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                /// <summary>
                /// Goes through PrepareBuilder, so even a read through this property turns a shared
                /// result into a private copy that later setters will change.
                /// </summary>
                protected override ClientToProxy MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                /// <summary>
                /// Swaps result for the shared DefaultInstance without touching the old object, so
                /// messages already built from this builder keep their fields.
                /// </summary>
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                /// <summary>
                /// A shared result can stay shared by the clone, because either builder will copy
                /// before writing; a private result is copied through MergeFrom so the two builders
                /// never write to the same instance.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override ClientToProxy DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.ClientToProxy.DefaultInstance; }
                }
                
                /// <summary>
                /// Returns result without the IsInitialized check that Build performs and marks it
                /// shared again, so the next setter copies it and the returned message never
                /// changes afterwards; calling it twice with no change in between returns the same
                /// instance.
                /// </summary>
                public override ClientToProxy BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                /// <summary>
                /// A message of another type goes to the base implementation; only a ClientToProxy
                /// takes the field-by-field path below.
                /// </summary>
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is ClientToProxy) {
                        return MergeFrom((ClientToProxy) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Merge rules for a ClientToProxy: the Uuid and ServiceId sub-messages are merged
                /// into values already present, field by field, while the payload is replaced. For
                /// example, merging a message whose data is [1, 2] into a builder holding [9]
                /// leaves [1, 2], not [9, 1, 2].
                /// </summary>
                public override Builder MergeFrom(ClientToProxy other) {
                    // DefaultInstance has no set fields, so merging it would change nothing;
                    // returning first also skips the copy that PrepareBuilder would otherwise
                    // make.
                    if (other == global::Pelnerix.Spin.ProxyProtocol.ClientToProxy.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasMessageUuid) {
                        MergeMessageUuid(other.MessageUuid);
                    }
                    if (other.HasData) {
                        Data = other.Data;
                    }
                    if (other.HasServiceId) {
                        MergeServiceId(other.ServiceId);
                    }
                    return this;
                }
                
                /// <summary>
                /// Passes ExtensionRegistry.Empty, since this overload receives no registry of its
                /// own.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Reads one tag at a time until ReadTag reports the end of the input and
                /// dispatches on it. Fields already in the builder stay unless the input sets them
                /// again, so parsing merges into the current state; a sub-message seen twice is
                /// merged and a payload seen twice is overwritten, which makes two encoded messages
                /// written back to back parse like a merge of the two.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        // A zero tag together with a name means the input named the field instead
                        // of numbering it; the name is looked up in the sorted name array and
                        // replaced by the matching wire tag, and a name not found there is handed
                        // to ParseUnknownField and the loop moves on.
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_clientToProxyFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _clientToProxyFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            // Field numbers start at 1, so a genuine tag of zero cannot occur in
                            // valid input and parsing stops with an exception instead of looping
                            // over corrupt bytes.
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                // An end-group tag closes the group that encloses this message, so
                                // parsing of this message ends here and control returns to the
                                // reader that opened the group; any other unrecognised tag is
                                // handed to ParseUnknownField and not stored in any field.
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Tag 10 is field 1 as a length-delimited message. When a Uuid was
                            // already read, the new bytes are merged into a builder seeded with
                            // it, so two occurrences combine rather than replace. BuildPartial is
                            // used so an incomplete Uuid does not fail here; the check happens
                            // later through IsInitialized, which tests MessageUuid.IsInitialized.
                            case 10: {
                                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                                if (result.hasMessageUuid) {
                                    subBuilder.MergeFrom(MessageUuid);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                MessageUuid = subBuilder.BuildPartial();
                                break;
                            }
                            case 18: {
                                // ReadBytes fills data_ directly and returns whether a value was
                                // read, and hasData takes that result; a later occurrence of tag
                                // 18 overwrites the earlier payload.
                                result.hasData = input.ReadBytes(ref result.data_);
                                break;
                            }
                            // Tag 26 is field 3, read the same way as the Uuid, so repeated
                            // ServiceId occurrences are merged into one value.
                            case 26: {
                                global::Pelnerix.Spin.CommonMessages.ServiceId.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder();
                                if (result.hasServiceId) {
                                    subBuilder.MergeFrom(ServiceId);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                ServiceId = subBuilder.BuildPartial();
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                /// <summary>
                /// Builder getters read result without PrepareBuilder, so querying a builder never
                /// forces a copy of a shared instance.
                /// </summary>
                public bool HasMessageUuid {
                    get { return result.hasMessageUuid; }
                }
                public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
                    get { return result.MessageUuid; }
                    set { SetMessageUuid(value); }
                }
                /// <summary>
                /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
                /// as it was; a valid value replaces any earlier Uuid outright, without merging.
                /// </summary>
                public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasMessageUuid = true;
                    result.messageUuid_ = value;
                    return this;
                }
                /// <summary>
                /// Build, unlike BuildPartial, fails when the sub-builder's message is not
                /// initialised, so an incomplete Uuid cannot be stored through this overload, while
                /// the instance overload above accepts one.
                /// </summary>
                public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasMessageUuid = true;
                    result.messageUuid_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// When a Uuid is already present and is not the shared default, the two are merged
                /// field by field through a Uuid builder; otherwise value is stored as it is.
                /// Comparing against the default avoids building a copy when there is nothing to
                /// merge into.
                /// </summary>
                public Builder MergeMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasMessageUuid &&
                        result.messageUuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
                        result.messageUuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.messageUuid_).MergeFrom(value).BuildPartial();
                    } else {
                        result.messageUuid_ = value;
                    }
                    result.hasMessageUuid = true;
                    return this;
                }
                /// <summary>
                /// Storing null is enough because the getter falls back to Uuid.DefaultInstance;
                /// after this call IsInitialized is false until a Uuid is set again.
                /// </summary>
                public Builder ClearMessageUuid() {
                    PrepareBuilder();
                    result.hasMessageUuid = false;
                    result.messageUuid_ = null;
                    return this;
                }
                
                public bool HasData {
                    get { return result.hasData; }
                }
                public pb::ByteString Data {
                    get { return result.Data; }
                    set { SetData(value); }
                }
                /// <summary>
                /// The ByteString is stored by reference without copying; ByteString is immutable,
                /// so later changes to the caller's byte array cannot reach it.
                /// </summary>
                public Builder SetData(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasData = true;
                    result.data_ = value;
                    return this;
                }
                /// <summary>
                /// Restores ByteString.Empty instead of null so that Data still never returns null;
                /// IsInitialized is then false until a payload is set again.
                /// </summary>
                public Builder ClearData() {
                    PrepareBuilder();
                    result.hasData = false;
                    result.data_ = pb::ByteString.Empty;
                    return this;
                }
                
                public bool HasServiceId {
                    get { return result.hasServiceId; }
                }
                public global::Pelnerix.Spin.CommonMessages.ServiceId ServiceId {
                    get { return result.ServiceId; }
                    set { SetServiceId(value); }
                }
                public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasServiceId = true;
                    result.serviceId_ = value;
                    return this;
                }
                public Builder SetServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasServiceId = true;
                    result.serviceId_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// Same rule as MergeMessageUuid: a present ServiceId that is not the shared
                /// default is merged field by field, otherwise value replaces it.
                /// </summary>
                public Builder MergeServiceId(global::Pelnerix.Spin.CommonMessages.ServiceId value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasServiceId &&
                        result.serviceId_ != global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance) {
                        result.serviceId_ = global::Pelnerix.Spin.CommonMessages.ServiceId.CreateBuilder(result.serviceId_).MergeFrom(value).BuildPartial();
                    } else {
                        result.serviceId_ = value;
                    }
                    result.hasServiceId = true;
                    return this;
                }
                public Builder ClearServiceId() {
                    PrepareBuilder();
                    result.hasServiceId = false;
                    result.serviceId_ = null;
                    return this;
                }
            }
            /// <summary>
            /// Reads ProxyProtocol.Descriptor and discards the comparison; the read alone makes the
            /// outer class's static constructor run before this type is first used.
            /// </summary>
            static ClientToProxy() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class ProxyToClient : global::Google.ProtocolBuffers.GeneratedMessageLite<ProxyToClient, ProxyToClient.Builder> {
            /// <summary>
            /// ProxyToClient is ClientToProxy without the ServiceId field: a byte payload and a
            /// Uuid, both required, with the same tags, builder and merge behaviour.
            /// </summary>
            private ProxyToClient() { }
            /// <summary>
            /// Shared empty instance used by new builders, Clear and the getter fallbacks; it must
            /// stay unchanged.
            /// </summary>
            private static readonly ProxyToClient defaultInstance = new ProxyToClient().MakeReadOnly();
            /// <summary>
            /// Sorted names put data at index 0 and messageUuid at index 1; the tag array below
            /// follows the same positions, 18 for data and 10 for messageUuid.
            /// </summary>
            private static readonly string[] _proxyToClientFieldNames = new string[] { "data", "messageUuid" };
            private static readonly uint[] _proxyToClientFieldTags = new uint[] { 18, 10 };
            
            public const int MessageUuidFieldNumber = 1;
            private bool hasMessageUuid;
            private global::Pelnerix.Spin.CommonMessages.Uuid messageUuid_;
            public bool HasMessageUuid {
                get { return hasMessageUuid; }
            }
            public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
                get { return messageUuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
            }
            
            public const int DataFieldNumber = 2;
            private bool hasData;
            private pb::ByteString data_ = pb::ByteString.Empty;
            public bool HasData {
                get { return hasData; }
            }
            public pb::ByteString Data {
                get { return data_; }
            }
            
            public static ProxyToClient DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override ProxyToClient DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override ProxyToClient ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return null;
                }
            }
            
            /// <summary>
            /// Both messageUuid and data are required and the Uuid must be initialised; with no
            /// optional sub-message there is nothing further to check.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasMessageUuid) return false;
                    if (!hasData) return false;
                    if (!MessageUuid.IsInitialized) return false;
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _proxyToClientFieldNames;
                // Field 1 goes first although its name sits at index 1 of the sorted array,
                // matching the ClientToProxy layout for the shared fields.
                if (hasMessageUuid) {
                    output.WriteMessage(1, field_names[1], MessageUuid);
                }
                if (hasData) {
                    output.WriteBytes(2, field_names[0], Data);
                }
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    // Example: if the Uuid's own SerializedSize is 18 and the payload holds 4
                    // bytes, the total is (1 + 1 + 18) + (1 + 1 + 4) = 26 bytes.
                    if (hasMessageUuid) {
                        size += pb::CodedOutputStream.ComputeMessageSize(1, MessageUuid);
                    }
                    // Empty payloads still cost bytes when hasData is true: ComputeBytesSize(2,
                    // ByteString.Empty) is 1 tag byte plus a zero length byte, 2 in all.
                    if (hasData) {
                        size += pb::CodedOutputStream.ComputeBytesSize(2, Data);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            /// <summary>
            /// XOR is order-independent, so the field hashes combine the same way whichever is
            /// applied first; only presence and values count.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasMessageUuid) hash ^= messageUuid_.GetHashCode();
                if (hasData) hash ^= data_.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                ProxyToClient other = obj as ProxyToClient;
                if (other == null) return false;
                if (hasMessageUuid != other.hasMessageUuid || (hasMessageUuid && !messageUuid_.Equals(other.messageUuid_))) return false;
                // A set but empty payload differs from an unset one here, because the presence
                // flags are compared before the values.
                if (hasData != other.hasData || (hasData && !data_.Equals(other.data_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("messageUuid", hasMessageUuid, messageUuid_, writer);
                PrintField("data", hasData, data_, writer);
            }
            #region MessageLite methods
            
            /// <summary>
            /// Parses through a fresh Builder and BuildParsed, so input without either required
            /// field fails once the whole input has been read.
            /// </summary>
            public static ProxyToClient ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ProxyToClient ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ProxyToClient ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ProxyToClient ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ProxyToClient ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ProxyToClient ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static ProxyToClient ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static ProxyToClient ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static ProxyToClient ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ProxyToClient ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: both fields are replaced, never modified in place.
            /// </summary>
            private ProxyToClient MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(ProxyToClient prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ProxyToClient, Builder> {
                private bool resultIsReadOnly;
                private ProxyToClient result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Shares the prototype; the first setter copies it through PrepareBuilder.
                /// </summary>
                internal Builder(ProxyToClient cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Same copy-on-write as ClientToProxy.Builder.PrepareBuilder; the flag must be
                /// cleared before MergeFrom so that MergeFrom's own call here does not copy again.
                /// </summary>
                private ProxyToClient PrepareBuilder() {
                    if (resultIsReadOnly) {
                        ProxyToClient original = result;
                        result = new ProxyToClient();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override ProxyToClient MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                /// <summary>
                /// A shared result is shared by the clone, a private one is copied, so changes on
                /// one builder never show through the other.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override ProxyToClient DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.ProxyToClient.DefaultInstance; }
                }
                
                /// <summary>
                /// No initialisation check here; the builder marks result shared again so the next
                /// change copies it.
                /// </summary>
                public override ProxyToClient BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is ProxyToClient) {
                        return MergeFrom((ProxyToClient) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// A Uuid already present is merged with other's Uuid, while other's payload
                /// replaces the current one.
                /// </summary>
                public override Builder MergeFrom(ProxyToClient other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.ProxyToClient.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasMessageUuid) {
                        MergeMessageUuid(other.MessageUuid);
                    }
                    if (other.HasData) {
                        Data = other.Data;
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Recognises only tags 10 and 18. Tag 26, which ClientToProxy uses for its
                /// ServiceId, is handed to ParseUnknownField here, so bytes written by a
                /// ClientToProxy parse as a ProxyToClient with the same Uuid and payload and no
                /// ServiceId.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_proxyToClientFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _proxyToClientFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Repeated Uuid fields are merged into the one already read, as in
                            // ClientToProxy.
                            case 10: {
                                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                                if (result.hasMessageUuid) {
                                    subBuilder.MergeFrom(MessageUuid);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                MessageUuid = subBuilder.BuildPartial();
                                break;
                            }
                            case 18: {
                                // Later payloads overwrite earlier ones; hasData follows whether
                                // ReadBytes returned a value.
                                result.hasData = input.ReadBytes(ref result.data_);
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                /// <summary>
                /// Reads the flag without PrepareBuilder, so no copy is made.
                /// </summary>
                public bool HasMessageUuid {
                    get { return result.hasMessageUuid; }
                }
                public global::Pelnerix.Spin.CommonMessages.Uuid MessageUuid {
                    get { return result.MessageUuid; }
                    set { SetMessageUuid(value); }
                }
                /// <summary>
                /// Replaces any existing Uuid after rejecting null; the builder is unchanged when
                /// the argument is null.
                /// </summary>
                public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasMessageUuid = true;
                    result.messageUuid_ = value;
                    return this;
                }
                /// <summary>
                /// Build on the sub-builder fails for an incomplete Uuid, so this overload stores
                /// only initialised values.
                /// </summary>
                public Builder SetMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasMessageUuid = true;
                    result.messageUuid_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// Merges into a present, non-default Uuid field by field; otherwise the argument
                /// is stored as it is.
                /// </summary>
                public Builder MergeMessageUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasMessageUuid &&
                        result.messageUuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
                        result.messageUuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.messageUuid_).MergeFrom(value).BuildPartial();
                    } else {
                        result.messageUuid_ = value;
                    }
                    result.hasMessageUuid = true;
                    return this;
                }
                /// <summary>
                /// After clearing, the getter returns Uuid.DefaultInstance and IsInitialized is
                /// false.
                /// </summary>
                public Builder ClearMessageUuid() {
                    PrepareBuilder();
                    result.hasMessageUuid = false;
                    result.messageUuid_ = null;
                    return this;
                }
                
                public bool HasData {
                    get { return result.hasData; }
                }
                public pb::ByteString Data {
                    get { return result.Data; }
                    set { SetData(value); }
                }
                /// <summary>
                /// Stores the immutable ByteString by reference after the null check.
                /// </summary>
                public Builder SetData(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasData = true;
                    result.data_ = value;
                    return this;
                }
                /// <summary>
                /// Resets to ByteString.Empty so Data never returns null.
                /// </summary>
                public Builder ClearData() {
                    PrepareBuilder();
                    result.hasData = false;
                    result.data_ = pb::ByteString.Empty;
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static ProxyToClient() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class SessionCreationResult : global::Google.ProtocolBuffers.GeneratedMessageLite<SessionCreationResult, SessionCreationResult.Builder> {
            /// <summary>
            /// SessionCreationResult carries a required bool in field 1, an optional Uuid, an
            /// optional AuthenticationError code, an optional string, a second optional bool and a
            /// repeated list of strings; it is the only type in this class with a repeated field,
            /// which changes how it is frozen, merged, hashed and compared.
            /// </summary>
            private SessionCreationResult() { }
            private static readonly SessionCreationResult defaultInstance = new SessionCreationResult().MakeReadOnly();
            /// <summary>
            /// Ordinal sort gives customError 0, error 1, reconnection 2, reconnectionTags 3,
            /// session 4 and success 5; reconnection sorts before reconnectionTags because a prefix
            /// comes first in ordinal order.
            /// </summary>
            private static readonly string[] _sessionCreationResultFieldNames = new string[] { "customError", "error", "reconnection", "reconnectionTags", "session", "success" };
            /// <summary>
            /// Tags in the same positions: customError 4&lt;&lt;3|2 = 34, error 3&lt;&lt;3|0 = 24,
            /// reconnection 5&lt;&lt;3|0 = 40, reconnectionTags 6&lt;&lt;3|2 = 50, session
            /// 2&lt;&lt;3|2 = 18 and success 1&lt;&lt;3|0 = 8, wire type 0 being varint.
            /// </summary>
            private static readonly uint[] _sessionCreationResultFieldTags = new uint[] { 34, 24, 40, 50, 18, 8 };
            /// <summary>
            /// Returned by MessageId; it is a fixed constant and nothing in this class parses or
            /// interprets it.
            /// </summary>
            public const string _messageId = "ad9b5f18-73d1-468c-9bb3-2c48730c2b98";
            
            public const int SuccessFieldNumber = 1;
            /// <summary>
            /// Required presence flag: IsInitialized fails without it, even though success_ holds a
            /// usable false by default.
            /// </summary>
            private bool hasSuccess;
            private bool success_;
            public bool HasSuccess {
                get { return hasSuccess; }
            }
            public bool Success {
                get { return success_; }
            }
            
            public const int SessionFieldNumber = 2;
            private bool hasSession;
            private global::Pelnerix.Spin.CommonMessages.Uuid session_;
            public bool HasSession {
                get { return hasSession; }
            }
            public global::Pelnerix.Spin.CommonMessages.Uuid Session {
                get { return session_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
            }
            
            public const int ErrorFieldNumber = 3;
            private bool hasError;
            /// <summary>
            /// An unset error reads as AuthenticationError.TIMEOUT because of this initialiser, so
            /// callers must check HasError before treating Error as a real code.
            /// </summary>
            private global::Pelnerix.Spin.AuthProtocol.AuthenticationError error_ = global::Pelnerix.Spin.AuthProtocol.AuthenticationError.TIMEOUT;
            public bool HasError {
                get { return hasError; }
            }
            public global::Pelnerix.Spin.AuthProtocol.AuthenticationError Error {
                get { return error_; }
            }
            
            public const int CustomErrorFieldNumber = 4;
            private bool hasCustomError;
            /// <summary>
            /// Starts as the empty string rather than null, so CustomError can be read without a
            /// null check even when no text was sent.
            /// </summary>
            private string customError_ = "";
            public bool HasCustomError {
                get { return hasCustomError; }
            }
            public string CustomError {
                get { return customError_; }
            }
            
            public const int ReconnectionFieldNumber = 5;
            private bool hasReconnection;
            private bool reconnection_;
            public bool HasReconnection {
                get { return hasReconnection; }
            }
            public bool Reconnection {
                get { return reconnection_; }
            }
            
            public const int ReconnectionTagsFieldNumber = 6;
            /// <summary>
            /// The repeated field has no presence flag: an empty list means the field is absent.
            /// The list is a PopsicleList, which MakeReadOnly freezes once the message is built.
            /// </summary>
            private pbc::PopsicleList<string> reconnectionTags_ = new pbc::PopsicleList<string>();
            public scg::IList<string> ReconnectionTagsList {
                // Callers receive a read-only view, so the message's list cannot be changed
                // through this property even before it is frozen.
                get { return pbc::Lists.AsReadOnly(reconnectionTags_); }
            }
            /// <summary>
            /// Count of stored tags; zero both for a message that never had any and for one whose
            /// tags were cleared.
            /// </summary>
            public int ReconnectionTagsCount {
                get { return reconnectionTags_.Count; }
            }
            /// <summary>
            /// Indexes straight into the list without a range check of its own, so an index outside
            /// 0 to ReconnectionTagsCount - 1 fails in the list indexer.
            /// </summary>
            public string GetReconnectionTags(int index) {
                return reconnectionTags_[index];
            }
            
            public static SessionCreationResult DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override SessionCreationResult DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override SessionCreationResult ThisMessage {
                get { return this; }
            }
            
            /// <summary>
            /// Returns the _messageId constant, unlike ClientToProxy and ProxyToClient, which
            /// return null.
            /// </summary>
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// Only success is required; the session Uuid must be initialised when present, and
            /// error, customError, reconnection and the tags are never checked. A message holding
            /// only success = false is therefore initialised.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasSuccess) return false;
                    if (HasSession) {
                        if (!Session.IsInitialized) return false;
                    }
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _sessionCreationResultFieldNames;
                // Scalar fields are written only when their flag is set, so a false success is
                // still written when hasSuccess is true, costing 2 bytes.
                if (hasSuccess) {
                    output.WriteBool(1, field_names[5], Success);
                }
                if (hasSession) {
                    output.WriteMessage(2, field_names[4], Session);
                }
                if (hasError) {
                    // The enum is written as its integer value together with the enum object; an
                    // AuthenticationError whose number is 5, for example, would cost 1 tag byte +
                    // 1 varint byte = 2.
                    output.WriteEnum(3, field_names[1], (int) Error, Error);
                }
                if (hasCustomError) {
                    output.WriteString(4, field_names[0], CustomError);
                }
                if (hasReconnection) {
                    output.WriteBool(5, field_names[2], Reconnection);
                }
                // The repeated field is written only when it holds at least one string, each under
                // tag 50 in list order.
                if (reconnectionTags_.Count > 0) {
                    output.WriteStringArray(6, field_names[3], reconnectionTags_);
                }
            }
            
            private int memoizedSerializedSize = -1;
            /// <summary>
            /// Size cache as in the other types; -1 means not yet computed.
            /// </summary>
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasSuccess) {
                        size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
                    }
                    if (hasSession) {
                        size += pb::CodedOutputStream.ComputeMessageSize(2, Session);
                    }
                    if (hasError) {
                        // Enum size depends only on the integer value: numbers below 128 take one
                        // varint byte after the tag, larger ones more.
                        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Error);
                    }
                    if (hasCustomError) {
                        size += pb::CodedOutputStream.ComputeStringSize(4, CustomError);
                    }
                    if (hasReconnection) {
                        size += pb::CodedOutputStream.ComputeBoolSize(5, Reconnection);
                    }
                    {
                        // Each tag string costs its varint length prefix plus its UTF-8 bytes,
                        // counted without the tag.
                        int dataSize = 0;
                        foreach (string element in ReconnectionTagsList) {
                            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
                        }
                        size += dataSize;
                        // One extra byte per element for tag 50, which fits in a single varint
                        // byte. Example: ["ab", "c"] gives (1 + 2) + (1 + 1) = 5 data bytes plus 2
                        // tag bytes, 7 in all.
                        size += 1 * reconnectionTags_.Count;
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                // Scalars and the Uuid are folded in only when set; the enum and strings use their
                // own hashes.
                int hash = GetType().GetHashCode();
                if (hasSuccess) hash ^= success_.GetHashCode();
                if (hasSession) hash ^= session_.GetHashCode();
                if (hasError) hash ^= error_.GetHashCode();
                if (hasCustomError) hash ^= customError_.GetHashCode();
                if (hasReconnection) hash ^= reconnection_.GetHashCode();
                // Tag strings are XORed in one by one, so the hash ignores their order and two
                // equal strings cancel each other; ["a", "a"] therefore hashes like an empty list,
                // and Equals, which compares positions, separates such cases.
                foreach(string i in reconnectionTags_)
                    hash ^= i.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                SessionCreationResult other = obj as SessionCreationResult;
                if (other == null) return false;
                if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
                if (hasSession != other.hasSession || (hasSession && !session_.Equals(other.session_))) return false;
                if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
                if (hasCustomError != other.hasCustomError || (hasCustomError && !customError_.Equals(other.customError_))) return false;
                if (hasReconnection != other.hasReconnection || (hasReconnection && !reconnection_.Equals(other.reconnection_))) return false;
                // Lists must match in length and then element by element in order, so ["a", "b"]
                // and ["b", "a"] are unequal although they hash the same.
                if(reconnectionTags_.Count != other.reconnectionTags_.Count) return false;
                for(int ix=0; ix < reconnectionTags_.Count; ix++) {
                    if(!reconnectionTags_[ix].Equals(other.reconnectionTags_[ix])) return false;
                }
                return true;
            }
            
            /// <summary>
            /// Prints the scalar fields with their flags and then the tag list, in field-number
            /// order.
            /// </summary>
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("success", hasSuccess, success_, writer);
                PrintField("session", hasSession, session_, writer);
                PrintField("error", hasError, error_, writer);
                PrintField("customError", hasCustomError, customError_, writer);
                PrintField("reconnection", hasReconnection, reconnection_, writer);
                // The list overload of PrintField takes no presence flag, since an empty list
                // already means absent.
                PrintField("reconnectionTags", reconnectionTags_, writer);
            }
            #region MessageLite methods
            
            /// <summary>
            /// Parses through a fresh Builder; BuildParsed fails when success was never read.
            /// </summary>
            public static SessionCreationResult ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static SessionCreationResult ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static SessionCreationResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static SessionCreationResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Freezes the tag list so the built message's repeated field cannot change later; a
            /// builder that changes it again first moves to a fresh instance, and so a fresh list,
            /// through PrepareBuilder.
            /// </summary>
            private SessionCreationResult MakeReadOnly() {
                reconnectionTags_.MakeReadOnly();
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(SessionCreationResult prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<SessionCreationResult, Builder> {
                private bool resultIsReadOnly;
                private SessionCreationResult result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Shares the prototype, whose list may already be frozen; PrepareBuilder copies
                /// before any change reaches it.
                /// </summary>
                internal Builder(SessionCreationResult cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// The fresh instance brings its own empty PopsicleList and MergeFrom copies the
                /// old tags into it, so the frozen list of the previous result is never written.
                /// </summary>
                private SessionCreationResult PrepareBuilder() {
                    if (resultIsReadOnly) {
                        SessionCreationResult original = result;
                        result = new SessionCreationResult();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override SessionCreationResult MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                /// <summary>
                /// Returns to the shared default instance; the old result and its tag list are left
                /// to any message already built from them.
                /// </summary>
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                /// <summary>
                /// A private result is copied through MergeFrom, which appends its tags to the
                /// clone's own list, so both builders end with separate lists.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override SessionCreationResult DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.SessionCreationResult.DefaultInstance; }
                }
                
                /// <summary>
                /// Freezes the tag list through MakeReadOnly unless the result is already shared,
                /// in which case it was frozen before.
                /// </summary>
                public override SessionCreationResult BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is SessionCreationResult) {
                        return MergeFrom((SessionCreationResult) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Scalars, the error code and the text overwrite, the session Uuid merges, and
                /// reconnection tags are appended: merging a message with tags ["x"] into a builder
                /// already holding ["x"] leaves ["x", "x"].
                /// </summary>
                public override Builder MergeFrom(SessionCreationResult other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.SessionCreationResult.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasSuccess) {
                        // Assigning through the property calls SetSuccess, which marks the field
                        // present even when the value is false.
                        Success = other.Success;
                    }
                    if (other.HasSession) {
                        // A session already present is merged field by field with other's;
                        // otherwise other's Uuid is stored.
                        MergeSession(other.Session);
                    }
                    if (other.HasError) {
                        Error = other.Error;
                    }
                    if (other.HasCustomError) {
                        CustomError = other.CustomError;
                    }
                    if (other.HasReconnection) {
                        Reconnection = other.Reconnection;
                    }
                    // Adds other's whole list in order after the builder's existing tags.
                    if (other.reconnectionTags_.Count != 0) {
                        result.reconnectionTags_.Add(other.reconnectionTags_);
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Flags and strings seen twice keep the last value, the session Uuid merges across
                /// occurrences, and the tag list grows with each tag 50 entry.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_sessionCreationResultFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _sessionCreationResultFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Tag 8 is field 1 as a varint bool; ReadBool's return value becomes
                            // the presence flag.
                            case 8: {
                                result.hasSuccess = input.ReadBool(ref result.success_);
                                break;
                            }
                            // Tag 18 is the session Uuid, merged with one already read so that
                            // repeated occurrences combine.
                            case 18: {
                                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                                if (result.hasSession) {
                                    subBuilder.MergeFrom(Session);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                Session = subBuilder.BuildPartial();
                                break;
                            }
                            // ReadEnum checks the number against the AuthenticationError members
                            // through the EnumLiteMap. When it returns false, neither error_ nor
                            // hasError changes and the number placed in unknown is not kept, so an
                            // unrecognised code reads as if no error had been sent, or leaves an
                            // earlier code in place.
                            case 24: {
                                object unknown;
                                pb::IEnumLite enumValue = null;
                                if (input.ReadEnum(ref enumValue, out unknown, new global::Google.ProtocolBuffers.EnumLiteMap<global::Pelnerix.Spin.AuthProtocol.AuthenticationError>())) {
                                    result.error_ = (global::Pelnerix.Spin.AuthProtocol.AuthenticationError) enumValue.Number;
                                    result.hasError = true;
                                }
                                break;
                            }
                            case 34: {
                                // Later occurrences of tag 34 overwrite the text; the flag follows
                                // ReadString's result.
                                result.hasCustomError = input.ReadString(ref result.customError_);
                                break;
                            }
                            case 40: {
                                result.hasReconnection = input.ReadBool(ref result.reconnection_);
                                break;
                            }
                            case 50: {
                                // ReadStringArray appends what it reads to the list in place, so
                                // tag 50 may appear many times, each adding to the end.
                                input.ReadStringArray(tag, field_name, result.reconnectionTags_);
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                /// <summary>
                /// Reads the flag without PrepareBuilder, so no copy is forced.
                /// </summary>
                public bool HasSuccess {
                    get { return result.hasSuccess; }
                }
                public bool Success {
                    get { return result.Success; }
                    set { SetSuccess(value); }
                }
                /// <summary>
                /// A bool needs no null check; setting false still sets hasSuccess, which is all
                /// IsInitialized asks for.
                /// </summary>
                public Builder SetSuccess(bool value) {
                    PrepareBuilder();
                    result.hasSuccess = true;
                    result.success_ = value;
                    return this;
                }
                /// <summary>
                /// After clearing, IsInitialized is false until success is set again, so Build
                /// would fail.
                /// </summary>
                public Builder ClearSuccess() {
                    PrepareBuilder();
                    result.hasSuccess = false;
                    result.success_ = false;
                    return this;
                }
                
                public bool HasSession {
                    get { return result.hasSession; }
                }
                public global::Pelnerix.Spin.CommonMessages.Uuid Session {
                    get { return result.Session; }
                    set { SetSession(value); }
                }
                public Builder SetSession(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasSession = true;
                    result.session_ = value;
                    return this;
                }
                public Builder SetSession(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasSession = true;
                    result.session_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// Merges into a present, non-default session Uuid; otherwise the argument is
                /// stored as it is.
                /// </summary>
                public Builder MergeSession(global::Pelnerix.Spin.CommonMessages.Uuid value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasSession &&
                        result.session_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
                        result.session_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.session_).MergeFrom(value).BuildPartial();
                    } else {
                        result.session_ = value;
                    }
                    result.hasSession = true;
                    return this;
                }
                public Builder ClearSession() {
                    PrepareBuilder();
                    result.hasSession = false;
                    result.session_ = null;
                    return this;
                }
                
                public bool HasError {
                    get { return result.hasError; }
                }
                public global::Pelnerix.Spin.AuthProtocol.AuthenticationError Error {
                    get { return result.Error; }
                    set { SetError(value); }
                }
                /// <summary>
                /// Any AuthenticationError value is stored, including a number with no named
                /// member, since C# does not range-check enum values; such a number is still
                /// written by its integer value.
                /// </summary>
                public Builder SetError(global::Pelnerix.Spin.AuthProtocol.AuthenticationError value) {
                    PrepareBuilder();
                    result.hasError = true;
                    result.error_ = value;
                    return this;
                }
                /// <summary>
                /// Resets to TIMEOUT, the same value an unset field reads as, so Error alone cannot
                /// show that it was cleared.
                /// </summary>
                public Builder ClearError() {
                    PrepareBuilder();
                    result.hasError = false;
                    result.error_ = global::Pelnerix.Spin.AuthProtocol.AuthenticationError.TIMEOUT;
                    return this;
                }
                
                public bool HasCustomError {
                    get { return result.hasCustomError; }
                }
                public string CustomError {
                    get { return result.CustomError; }
                    set { SetCustomError(value); }
                }
                /// <summary>
                /// Null is rejected, so customError_ is never null and HasCustomError alone signals
                /// presence.
                /// </summary>
                public Builder SetCustomError(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasCustomError = true;
                    result.customError_ = value;
                    return this;
                }
                /// <summary>
                /// Restores the empty-string default.
                /// </summary>
                public Builder ClearCustomError() {
                    PrepareBuilder();
                    result.hasCustomError = false;
                    result.customError_ = "";
                    return this;
                }
                
                public bool HasReconnection {
                    get { return result.hasReconnection; }
                }
                public bool Reconnection {
                    get { return result.Reconnection; }
                    set { SetReconnection(value); }
                }
                public Builder SetReconnection(bool value) {
                    PrepareBuilder();
                    result.hasReconnection = true;
                    result.reconnection_ = value;
                    return this;
                }
                public Builder ClearReconnection() {
                    PrepareBuilder();
                    result.hasReconnection = false;
                    result.reconnection_ = false;
                    return this;
                }
                
                /// <summary>
                /// Returns the live list after PrepareBuilder, so additions or removals on it
                /// change the result directly; a list obtained before BuildPartial belongs to the
                /// result that BuildPartial froze, so later edits must fetch the list again.
                /// </summary>
                public pbc::IPopsicleList<string> ReconnectionTagsList {
                    get { return PrepareBuilder().reconnectionTags_; }
                }
                /// <summary>
                /// Reads the count without forcing a copy.
                /// </summary>
                public int ReconnectionTagsCount {
                    get { return result.ReconnectionTagsCount; }
                }
                public string GetReconnectionTags(int index) {
                    return result.GetReconnectionTags(index);
                }
                /// <summary>
                /// The index must already exist; this replaces an element and cannot grow the list.
                /// </summary>
                public Builder SetReconnectionTags(int index, string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.reconnectionTags_[index] = value;
                    return this;
                }
                /// <summary>
                /// Null is rejected before PrepareBuilder, so a failed call leaves the builder
                /// unchanged.
                /// </summary>
                public Builder AddReconnectionTags(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.reconnectionTags_.Add(value);
                    return this;
                }
                /// <summary>
                /// Appends in the order the sequence yields its elements, after any tags already
                /// present.
                /// </summary>
                public Builder AddRangeReconnectionTags(scg::IEnumerable<string> values) {
                    PrepareBuilder();
                    result.reconnectionTags_.Add(values);
                    return this;
                }
                /// <summary>
                /// Empties the builder's private list; an already built message keeps its own
                /// frozen list.
                /// </summary>
                public Builder ClearReconnectionTags() {
                    PrepareBuilder();
                    result.reconnectionTags_.Clear();
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static SessionCreationResult() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Disconnection : global::Google.ProtocolBuffers.GeneratedMessageLite<Disconnection, Disconnection.Builder> {
            /// <summary>
            /// Disconnection carries one optional DisconnectionReason; with no required field
            /// IsInitialized is always true, so even a zero-byte input parses to an empty
            /// Disconnection.
            /// </summary>
            private Disconnection() { }
            private static readonly Disconnection defaultInstance = new Disconnection().MakeReadOnly();
            /// <summary>
            /// A single field, so name and tag arrays have one entry each: reason with tag
            /// 1&lt;&lt;3|0 = 8.
            /// </summary>
            private static readonly string[] _disconnectionFieldNames = new string[] { "reason" };
            private static readonly uint[] _disconnectionFieldTags = new uint[] { 8 };
            /// <summary>
            /// Returned by MessageId; it is a fixed constant and is not interpreted here.
            /// </summary>
            public const string _messageId = "8cb21025-0300-42ae-9601-dfd7aa90611a";
            
            public const int ReasonFieldNumber = 1;
            private bool hasReason;
            /// <summary>
            /// An unset reason reads as AUTHENTICATION_ERROR, value 1, the first listed member;
            /// only HasReason tells that apart from a real value of 1.
            /// </summary>
            private global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason reason_ = global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason.AUTHENTICATION_ERROR;
            public bool HasReason {
                get { return hasReason; }
            }
            public global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason Reason {
                get { return reason_; }
            }
            
            public static Disconnection DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override Disconnection DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override Disconnection ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// Nothing is required, so a message with no fields is complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _disconnectionFieldNames;
                if (hasReason) {
                    // Written by number: CLOSED_BY_SERVER (3) costs 1 tag byte + 1 varint byte = 2
                    // bytes, while UNKNOWN (999) costs 1 + 2 = 3.
                    output.WriteEnum(1, field_names[0], (int) Reason, Reason);
                }
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasReason) {
                        // Zero bytes when no reason is set, so an empty Disconnection serialises
                        // to nothing.
                        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Reason);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasReason) hash ^= reason_.GetHashCode();
                return hash;
            }
            
            /// <summary>
            /// Reasons are compared only when both sides have one; two empty Disconnections are
            /// equal.
            /// </summary>
            public override bool Equals(object obj) {
                Disconnection other = obj as Disconnection;
                if (other == null) return false;
                if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("reason", hasReason, reason_, writer);
            }
            #region MessageLite methods
            
            public static Disconnection ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Disconnection ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Disconnection ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Disconnection ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Disconnection ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Disconnection ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Disconnection ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Disconnection ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Disconnection ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Disconnection ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: the only field is an enum value.
            /// </summary>
            private Disconnection MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Disconnection prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Disconnection, Builder> {
                private bool resultIsReadOnly;
                private Disconnection result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Disconnection cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write as in the other builders; the flag is cleared before MergeFrom to
                /// stop a second copy.
                /// </summary>
                private Disconnection PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Disconnection original = result;
                        result = new Disconnection();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override Disconnection MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                /// <summary>
                /// Shared results are shared by the clone; private ones are copied.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override Disconnection DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.Disconnection.DefaultInstance; }
                }
                
                public override Disconnection BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Disconnection) {
                        return MergeFrom((Disconnection) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// A set reason in other overwrites the builder's reason; an unset one leaves it
                /// alone.
                /// </summary>
                public override Builder MergeFrom(Disconnection other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.Disconnection.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasReason) {
                        Reason = other.Reason;
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Only tag 8 is recognised; everything else is handed to ParseUnknownField or ends
                /// at a group end.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_disconnectionFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _disconnectionFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Tag 8 is field 1 as a varint. A number with no DisconnectionReason
                            // member, such as 16 or 0, makes ReadEnum return false and leaves
                            // reason_ and hasReason unchanged.
                            case 8: {
                                object unknown;
                                pb::IEnumLite enumValue = null;
                                if (input.ReadEnum(ref enumValue, out unknown, new global::Google.ProtocolBuffers.EnumLiteMap<global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason>())) {
                                    result.reason_ = (global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason) enumValue.Number;
                                    result.hasReason = true;
                                }
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                public bool HasReason {
                    get { return result.hasReason; }
                }
                public global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason Reason {
                    get { return result.Reason; }
                    set { SetReason(value); }
                }
                /// <summary>
                /// Any DisconnectionReason value is accepted, including a number with no named
                /// member.
                /// </summary>
                public Builder SetReason(global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason value) {
                    PrepareBuilder();
                    result.hasReason = true;
                    result.reason_ = value;
                    return this;
                }
                /// <summary>
                /// Resets to AUTHENTICATION_ERROR, the value an unset field reads as.
                /// </summary>
                public Builder ClearReason() {
                    PrepareBuilder();
                    result.hasReason = false;
                    result.reason_ = global::Pelnerix.Spin.ProxyProtocol.DisconnectionReason.AUTHENTICATION_ERROR;
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static Disconnection() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class VersionsUsed : global::Google.ProtocolBuffers.GeneratedMessageLite<VersionsUsed, VersionsUsed.Builder> {
            /// <summary>
            /// VersionsUsed holds two Version records: spin in field 1, which is required, and app
            /// in field 2, which is optional.
            /// </summary>
            private VersionsUsed() { }
            private static readonly VersionsUsed defaultInstance = new VersionsUsed().MakeReadOnly();
            /// <summary>
            /// app sorts before spin, so field_names[0] is app and field_names[1] is spin, and
            /// WriteTo indexes them that way.
            /// </summary>
            private static readonly string[] _versionsUsedFieldNames = new string[] { "app", "spin" };
            /// <summary>
            /// app is field 2 as a message, 2&lt;&lt;3|2 = 18; spin is field 1, 1&lt;&lt;3|2 = 10.
            /// </summary>
            private static readonly uint[] _versionsUsedFieldTags = new uint[] { 18, 10 };
            /// <summary>
            /// Returned by MessageId; a fixed constant not interpreted here.
            /// </summary>
            public const string _messageId = "0e5f70e6-fe21-4025-88a8-578ce55f69e9";
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static partial class Types {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                public sealed partial class Version : global::Google.ProtocolBuffers.GeneratedMessageLite<Version, Version.Builder> {
                    /// <summary>
                    /// Version holds a required major number, optional minor, patch and build
                    /// numbers, all unsigned 32-bit, and an optional qualifier string; it is the
                    /// type of both VersionsUsed fields.
                    /// </summary>
                    private Version() { }
                    private static readonly Version defaultInstance = new Version().MakeReadOnly();
                    /// <summary>
                    /// Sorted names: build 0, major 1, minor 2, patch 3, qualifier 4.
                    /// </summary>
                    private static readonly string[] _versionFieldNames = new string[] { "build", "major", "minor", "patch", "qualifier" };
                    /// <summary>
                    /// Tags in the same order: build 4&lt;&lt;3|0 = 32, major 8, minor 16, patch 24
                    /// and qualifier 5&lt;&lt;3|2 = 42.
                    /// </summary>
                    private static readonly uint[] _versionFieldTags = new uint[] { 32, 8, 16, 24, 42 };
                    
                    public const int MajorFieldNumber = 1;
                    private bool hasMajor;
                    /// <summary>
                    /// Defaults to 0 while unset; HasMajor separates a real 0 from no value.
                    /// </summary>
                    private uint major_;
                    public bool HasMajor {
                        get { return hasMajor; }
                    }
                    /// <summary>
                    /// uint is not a CLS type, so the attribute marks the member as not usable from
                    /// languages limited to the Common Language Specification.
                    /// </summary>
                    [global::System.CLSCompliant(false)]
                    public uint Major {
                        get { return major_; }
                    }
                    
                    public const int MinorFieldNumber = 2;
                    private bool hasMinor;
                    private uint minor_;
                    public bool HasMinor {
                        get { return hasMinor; }
                    }
                    [global::System.CLSCompliant(false)]
                    public uint Minor {
                        get { return minor_; }
                    }
                    
                    public const int PatchFieldNumber = 3;
                    private bool hasPatch;
                    private uint patch_;
                    public bool HasPatch {
                        get { return hasPatch; }
                    }
                    [global::System.CLSCompliant(false)]
                    public uint Patch {
                        get { return patch_; }
                    }
                    
                    public const int BuildFieldNumber = 4;
                    private bool hasBuild;
                    private uint build_;
                    public bool HasBuild {
                        get { return hasBuild; }
                    }
                    [global::System.CLSCompliant(false)]
                    public uint Build {
                        get { return build_; }
                    }
                    
                    public const int QualifierFieldNumber = 5;
                    private bool hasQualifier;
                    /// <summary>
                    /// Starts empty rather than null, so Qualifier can always be read.
                    /// </summary>
                    private string qualifier_ = "";
                    public bool HasQualifier {
                        get { return hasQualifier; }
                    }
                    public string Qualifier {
                        get { return qualifier_; }
                    }
                    
                    public static Version DefaultInstance {
                        get { return defaultInstance; }
                    }
                    
                    public override Version DefaultInstanceForType {
                        get { return DefaultInstance; }
                    }
                    
                    protected override Version ThisMessage {
                        get { return this; }
                    }
                    
                    public override string MessageId {
                        get {
                            return null;
                        }
                    }
                    
                    /// <summary>
                    /// Only major is required; SetMajor(0) counts as set, so 0 is a valid major
                    /// number.
                    /// </summary>
                    public override bool IsInitialized {
                        get {
                            if (!hasMajor) return false;
                            return true;
                        }
                    }
                    
                    public override void WriteTo(pb::ICodedOutputStream output) {
                        int size = SerializedSize;
                        string[] field_names = _versionFieldNames;
                        if (hasMajor) {
                            // Written as varint: major 1 costs 1 tag byte + 1 value byte = 2,
                            // while major 300 costs 1 + 2 = 3 because values of 128 or more need a
                            // second byte.
                            output.WriteUInt32(1, field_names[1], Major);
                        }
                        if (hasMinor) {
                            output.WriteUInt32(2, field_names[2], Minor);
                        }
                        if (hasPatch) {
                            output.WriteUInt32(3, field_names[3], Patch);
                        }
                        if (hasBuild) {
                            // Build goes out under field 4 but sits at field_names[0] because
                            // build sorts first.
                            output.WriteUInt32(4, field_names[0], Build);
                        }
                        if (hasQualifier) {
                            // Qualifier is length-delimited: a three-character ASCII string costs
                            // 1 tag + 1 length + 3 = 5 bytes.
                            output.WriteString(5, field_names[4], Qualifier);
                        }
                    }
                    
                    private int memoizedSerializedSize = -1;
                    public override int SerializedSize {
                        get {
                            int size = memoizedSerializedSize;
                            if (size != -1) return size;
                            
                            size = 0;
                            if (hasMajor) {
                                // Example: major 1, minor 2, patch 3 and no build or qualifier
                                // give 2 + 2 + 2 = 6 bytes.
                                size += pb::CodedOutputStream.ComputeUInt32Size(1, Major);
                            }
                            if (hasMinor) {
                                size += pb::CodedOutputStream.ComputeUInt32Size(2, Minor);
                            }
                            if (hasPatch) {
                                size += pb::CodedOutputStream.ComputeUInt32Size(3, Patch);
                            }
                            if (hasBuild) {
                                size += pb::CodedOutputStream.ComputeUInt32Size(4, Build);
                            }
                            if (hasQualifier) {
                                size += pb::CodedOutputStream.ComputeStringSize(5, Qualifier);
                            }
                            memoizedSerializedSize = size;
                            return size;
                        }
                    }
                    
                    /// <summary>
                    /// Each set number is folded in by XOR; a Version with minor 4 and patch 4
                    /// cancels those two hashes, and Equals then separates it from an empty
                    /// Version.
                    /// </summary>
                    public override int GetHashCode() {
                        int hash = GetType().GetHashCode();
                        if (hasMajor) hash ^= major_.GetHashCode();
                        if (hasMinor) hash ^= minor_.GetHashCode();
                        if (hasPatch) hash ^= patch_.GetHashCode();
                        if (hasBuild) hash ^= build_.GetHashCode();
                        if (hasQualifier) hash ^= qualifier_.GetHashCode();
                        return hash;
                    }
                    
                    /// <summary>
                    /// Numbers count only when present on both sides: minor = 0 set differs from
                    /// minor unset.
                    /// </summary>
                    public override bool Equals(object obj) {
                        Version other = obj as Version;
                        if (other == null) return false;
                        if (hasMajor != other.hasMajor || (hasMajor && !major_.Equals(other.major_))) return false;
                        if (hasMinor != other.hasMinor || (hasMinor && !minor_.Equals(other.minor_))) return false;
                        if (hasPatch != other.hasPatch || (hasPatch && !patch_.Equals(other.patch_))) return false;
                        if (hasBuild != other.hasBuild || (hasBuild && !build_.Equals(other.build_))) return false;
                        if (hasQualifier != other.hasQualifier || (hasQualifier && !qualifier_.Equals(other.qualifier_))) return false;
                        return true;
                    }
                    
                    public override void PrintTo(global::System.IO.TextWriter writer) {
                        PrintField("major", hasMajor, major_, writer);
                        PrintField("minor", hasMinor, minor_, writer);
                        PrintField("patch", hasPatch, patch_, writer);
                        PrintField("build", hasBuild, build_, writer);
                        PrintField("qualifier", hasQualifier, qualifier_, writer);
                    }
                    #region MessageLite methods
                    
                    public static Version ParseFrom(pb::ByteString data) {
                        return CreateBuilder().MergeFrom(data).BuildParsed();
                    }
                    public static Version ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
                    }
                    public static Version ParseFrom(byte[] data) {
                        return CreateBuilder().MergeFrom(data).BuildParsed();
                    }
                    public static Version ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
                    }
                    public static Version ParseFrom(global::System.IO.Stream input) {
                        return CreateBuilder().MergeFrom(input).BuildParsed();
                    }
                    public static Version ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
                    }
                    public static Version ParseDelimitedFrom(global::System.IO.Stream input) {
                        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
                    }
                    public static Version ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
                    }
                    public static Version ParseFrom(pb::ICodedInputStream input) {
                        return CreateBuilder().MergeFrom(input).BuildParsed();
                    }
                    public static Version ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
                    }
                    #endregion
                    /// <summary>
                    /// Nothing to freeze: numbers are values and the string is immutable.
                    /// </summary>
                    private Version MakeReadOnly() {
                        return this;
                    }
                    
                    public static Builder CreateBuilder() { return new Builder(); }
                    public override Builder ToBuilder() { return CreateBuilder(this); }
                    public override Builder CreateBuilderForType() { return new Builder(); }
                    public static Builder CreateBuilder(Version prototype) {
                        return new Builder(prototype);
                    }
                    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                    public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Version, Builder> {
                        private bool resultIsReadOnly;
                        private Version result;
                        
                        protected override Builder ThisBuilder {
                            get { return this; }
                        }
                        
                        public Builder() {
                            result = DefaultInstance;
                            resultIsReadOnly = true;
                        }
                        internal Builder(Version cloneFrom) {
                            result = cloneFrom;
                            resultIsReadOnly = true;
                        }
                        /// <summary>
                        /// Copy-on-write as in the other builders.
                        /// </summary>
                        private Version PrepareBuilder() {
                            if (resultIsReadOnly) {
                                Version original = result;
                                result = new Version();
                                resultIsReadOnly = false;
                                MergeFrom(original);
                            }
                            return result;
                        }
                        
                        public override bool IsInitialized {
                            get { return result.IsInitialized; }
                        }
                        
                        protected override Version MessageBeingBuilt {
                            get { return PrepareBuilder(); }
                        }
                        
                        public override Builder Clear() {
                            result = DefaultInstance;
                            resultIsReadOnly = true;
                            return this;
                        }
                        
                        public override Builder Clone() {
                            if (resultIsReadOnly) {
                                return new Builder(result);
                            } else {
                                return new Builder().MergeFrom(result);
                            }
                        }
                        
                        public override Version DefaultInstanceForType {
                            get { return global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
                        }
                        
                        public override Version BuildPartial() {
                            if (resultIsReadOnly) {
                                return result;
                            }
                            resultIsReadOnly = true;
                            return result.MakeReadOnly();
                        }
                        
                        
                        /// <summary>
                        /// Only another Version takes the field-by-field path; other message types
                        /// go to the base implementation.
                        /// </summary>
                        public override Builder MergeFrom(pb::IMessageLite other) {
                            if (other is Version) {
                                return MergeFrom((Version) other);
                            } else {
                                base.MergeFrom(other);
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Each set field of other overwrites the builder's value and unset ones
                        /// leave it alone: merging {minor 5} into {major 1, minor 2} gives {major
                        /// 1, minor 5}.
                        /// </summary>
                        public override Builder MergeFrom(Version other) {
                            if (other == global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) return this;
                            PrepareBuilder();
                            if (other.HasMajor) {
                                // Major here is the builder's property, so this assignment calls
                                // SetMajor.
                                Major = other.Major;
                            }
                            if (other.HasMinor) {
                                Minor = other.Minor;
                            }
                            if (other.HasPatch) {
                                Patch = other.Patch;
                            }
                            if (other.HasBuild) {
                                // Inside this builder, Build names the uint property, so this line
                                // copies the build number and does not build a message.
                                Build = other.Build;
                            }
                            if (other.HasQualifier) {
                                Qualifier = other.Qualifier;
                            }
                            return this;
                        }
                        
                        public override Builder MergeFrom(pb::ICodedInputStream input) {
                            return MergeFrom(input, pb::ExtensionRegistry.Empty);
                        }
                        
                        /// <summary>
                        /// Repeated numeric fields keep the last value read; a qualifier seen twice
                        /// keeps the later string.
                        /// </summary>
                        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                            PrepareBuilder();
                            uint tag;
                            string field_name;
                            while (input.ReadTag(out tag, out field_name)) {
                                if(tag == 0 && field_name != null) {
                                    int field_ordinal = global::System.Array.BinarySearch(_versionFieldNames, field_name, global::System.StringComparer.Ordinal);
                                    if(field_ordinal >= 0)
                                        tag = _versionFieldTags[field_ordinal];
                                    else {
                                        ParseUnknownField(input, extensionRegistry, tag, field_name);
                                        continue;
                                    }
                                }
                                switch (tag) {
                                    case 0:
                                        throw pb::InvalidProtocolBufferException.InvalidTag();
                                    default: {
                                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                                            return this;
                                        }
                                        ParseUnknownField(input, extensionRegistry, tag, field_name);
                                        break;
                                    }
                                    // Varint cases 8, 16, 24 and 32 read fields 1 to 4 straight
                                    // into the result's fields, each flag taking ReadUInt32's
                                    // return value.
                                    case 8: {
                                        result.hasMajor = input.ReadUInt32(ref result.major_);
                                        break;
                                    }
                                    case 16: {
                                        result.hasMinor = input.ReadUInt32(ref result.minor_);
                                        break;
                                    }
                                    case 24: {
                                        result.hasPatch = input.ReadUInt32(ref result.patch_);
                                        break;
                                    }
                                    case 32: {
                                        result.hasBuild = input.ReadUInt32(ref result.build_);
                                        break;
                                    }
                                    // Tag 42 is field 5, the qualifier string.
                                    case 42: {
                                        result.hasQualifier = input.ReadString(ref result.qualifier_);
                                        break;
                                    }
                                }
                            }
                            
                            
                            return this;
                        }
                        
                        
                        public bool HasMajor {
                            get { return result.hasMajor; }
                        }
                        /// <summary>
                        /// Reading the builder's property does not copy; setting it goes through
                        /// SetMajor and PrepareBuilder.
                        /// </summary>
                        [global::System.CLSCompliant(false)]
                        public uint Major {
                            get { return result.Major; }
                            set { SetMajor(value); }
                        }
                        [global::System.CLSCompliant(false)]
                        public Builder SetMajor(uint value) {
                            PrepareBuilder();
                            result.hasMajor = true;
                            result.major_ = value;
                            return this;
                        }
                        /// <summary>
                        /// Clearing major makes IsInitialized false, so a VersionsUsed holding this
                        /// Version would fail its check too.
                        /// </summary>
                        public Builder ClearMajor() {
                            PrepareBuilder();
                            result.hasMajor = false;
                            result.major_ = 0;
                            return this;
                        }
                        
                        public bool HasMinor {
                            get { return result.hasMinor; }
                        }
                        [global::System.CLSCompliant(false)]
                        public uint Minor {
                            get { return result.Minor; }
                            set { SetMinor(value); }
                        }
                        [global::System.CLSCompliant(false)]
                        public Builder SetMinor(uint value) {
                            PrepareBuilder();
                            result.hasMinor = true;
                            result.minor_ = value;
                            return this;
                        }
                        public Builder ClearMinor() {
                            PrepareBuilder();
                            result.hasMinor = false;
                            result.minor_ = 0;
                            return this;
                        }
                        
                        public bool HasPatch {
                            get { return result.hasPatch; }
                        }
                        [global::System.CLSCompliant(false)]
                        public uint Patch {
                            get { return result.Patch; }
                            set { SetPatch(value); }
                        }
                        [global::System.CLSCompliant(false)]
                        public Builder SetPatch(uint value) {
                            PrepareBuilder();
                            result.hasPatch = true;
                            result.patch_ = value;
                            return this;
                        }
                        public Builder ClearPatch() {
                            PrepareBuilder();
                            result.hasPatch = false;
                            result.patch_ = 0;
                            return this;
                        }
                        
                        public bool HasBuild {
                            get { return result.hasBuild; }
                        }
                        /// <summary>
                        /// This property named Build hides the inherited Build() method inside
                        /// Version.Builder, so code holding a Version.Builder must cast it to
                        /// GeneratedBuilderLite to build a message, as SetSpin and SetApp do.
                        /// </summary>
                        [global::System.CLSCompliant(false)]
                        public uint Build {
                            get { return result.Build; }
                            set { SetBuild(value); }
                        }
                        /// <summary>
                        /// Stores the build number; unlike the other numbers, it shares its name
                        /// with the builder method it hides.
                        /// </summary>
                        [global::System.CLSCompliant(false)]
                        public Builder SetBuild(uint value) {
                            PrepareBuilder();
                            result.hasBuild = true;
                            result.build_ = value;
                            return this;
                        }
                        public Builder ClearBuild() {
                            PrepareBuilder();
                            result.hasBuild = false;
                            result.build_ = 0;
                            return this;
                        }
                        
                        public bool HasQualifier {
                            get { return result.hasQualifier; }
                        }
                        public string Qualifier {
                            get { return result.Qualifier; }
                            set { SetQualifier(value); }
                        }
                        /// <summary>
                        /// Null is rejected, so qualifier_ is never null.
                        /// </summary>
                        public Builder SetQualifier(string value) {
                            pb::ThrowHelper.ThrowIfNull(value, "value");
                            PrepareBuilder();
                            result.hasQualifier = true;
                            result.qualifier_ = value;
                            return this;
                        }
                        /// <summary>
                        /// Restores the empty-string default.
                        /// </summary>
                        public Builder ClearQualifier() {
                            PrepareBuilder();
                            result.hasQualifier = false;
                            result.qualifier_ = "";
                            return this;
                        }
                    }
                    /// <summary>
                    /// The Descriptor read makes ProxyProtocol's static constructor run before this
                    /// type is first used.
                    /// </summary>
                    static Version() {
                        object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
                    }
                }
                
            }
            
            /// <summary>
            /// Shared empty VersionsUsed; spin is unset in it, so it is not initialised.
            /// </summary>
            public static VersionsUsed DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override VersionsUsed DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override VersionsUsed ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// Declared after the nested types; its placement has no effect on encoding, which
            /// follows the field number 1.
            /// </summary>
            public const int SpinFieldNumber = 1;
            private bool hasSpin;
            private global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version spin_;
            public bool HasSpin {
                get { return hasSpin; }
            }
            public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version Spin {
                // An unset spin reads as Version.DefaultInstance, whose major is 0 and unset, so
                // HasSpin must be checked.
                get { return spin_ ?? global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
            }
            
            public const int AppFieldNumber = 2;
            private bool hasApp;
            private global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version app_;
            public bool HasApp {
                get { return hasApp; }
            }
            public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version App {
                get { return app_ ?? global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance; }
            }
            
            /// <summary>
            /// spin must be present and initialised, meaning its major is set; app may be absent
            /// but, when present, also needs major. Example: a spin holding only minor = 2 fails
            /// because Version requires major.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasSpin) return false;
                    if (!Spin.IsInitialized) return false;
                    if (HasApp) {
                        if (!App.IsInitialized) return false;
                    }
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _versionsUsedFieldNames;
                // spin, field 1, is written before app, field 2, although app's name comes first
                // in the sorted array.
                if (hasSpin) {
                    output.WriteMessage(1, field_names[1], Spin);
                }
                if (hasApp) {
                    output.WriteMessage(2, field_names[0], App);
                }
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasSpin) {
                        // A spin Version with major 1 and minor 2 has a 4-byte body, so field 1
                        // costs 1 tag + 1 length + 4 = 6 bytes.
                        size += pb::CodedOutputStream.ComputeMessageSize(1, Spin);
                    }
                    if (hasApp) {
                        size += pb::CodedOutputStream.ComputeMessageSize(2, App);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            /// <summary>
            /// Combines the two Version hashes by XOR, so equal spin and app values cancel and hash
            /// like an empty VersionsUsed; Equals still tells them apart.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasSpin) hash ^= spin_.GetHashCode();
                if (hasApp) hash ^= app_.GetHashCode();
                return hash;
            }
            
            /// <summary>
            /// Versions are compared only when present on both sides, using Version.Equals.
            /// </summary>
            public override bool Equals(object obj) {
                VersionsUsed other = obj as VersionsUsed;
                if (other == null) return false;
                if (hasSpin != other.hasSpin || (hasSpin && !spin_.Equals(other.spin_))) return false;
                if (hasApp != other.hasApp || (hasApp && !app_.Equals(other.app_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("spin", hasSpin, spin_, writer);
                PrintField("app", hasApp, app_, writer);
            }
            #region MessageLite methods
            
            public static VersionsUsed ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static VersionsUsed ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static VersionsUsed ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static VersionsUsed ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static VersionsUsed ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static VersionsUsed ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static VersionsUsed ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static VersionsUsed ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static VersionsUsed ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static VersionsUsed ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: the fields are Version references replaced rather than changed.
            /// </summary>
            private VersionsUsed MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(VersionsUsed prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<VersionsUsed, Builder> {
                private bool resultIsReadOnly;
                private VersionsUsed result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(VersionsUsed cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write as in the other builders.
                /// </summary>
                private VersionsUsed PrepareBuilder() {
                    if (resultIsReadOnly) {
                        VersionsUsed original = result;
                        result = new VersionsUsed();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override VersionsUsed MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override VersionsUsed DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.DefaultInstance; }
                }
                
                public override VersionsUsed BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is VersionsUsed) {
                        return MergeFrom((VersionsUsed) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Both versions merge field by field into existing ones, so merging spin {minor 5}
                /// into spin {major 1, minor 2} gives {major 1, minor 5}.
                /// </summary>
                public override Builder MergeFrom(VersionsUsed other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasSpin) {
                        MergeSpin(other.Spin);
                    }
                    if (other.HasApp) {
                        MergeApp(other.App);
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Repeated spin or app fields merge into the value already read, field by field.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_versionsUsedFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _versionsUsedFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Tag 10 is spin; a previous spin seeds the sub-builder, and
                            // BuildPartial defers the major check to IsInitialized.
                            case 10: {
                                global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder subBuilder = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder();
                                if (result.hasSpin) {
                                    subBuilder.MergeFrom(Spin);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                Spin = subBuilder.BuildPartial();
                                break;
                            }
                            // Tag 18 is app, read the same way.
                            case 18: {
                                global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder subBuilder = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder();
                                if (result.hasApp) {
                                    subBuilder.MergeFrom(App);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                App = subBuilder.BuildPartial();
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                public bool HasSpin {
                    get { return result.hasSpin; }
                }
                public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version Spin {
                    get { return result.Spin; }
                    set { SetSpin(value); }
                }
                public Builder SetSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasSpin = true;
                    result.spin_ = value;
                    return this;
                }
                /// <summary>
                /// Builds the Version from the given builder, failing when it has no major.
                /// </summary>
                public Builder SetSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasSpin = true;
                    // The cast to GeneratedBuilderLite is needed because Version.Builder's Build
                    // property hides the Build() method; without it the call would name the uint
                    // property.
                    result.spin_ = ((global::Google.ProtocolBuffers.GeneratedBuilderLite<global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version, global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder>) builderForValue).Build();
                    return this;
                }
                /// <summary>
                /// Merges into a present, non-default spin field by field; otherwise value replaces
                /// it.
                /// </summary>
                public Builder MergeSpin(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasSpin &&
                        result.spin_ != global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) {
                        result.spin_ = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder(result.spin_).MergeFrom(value).BuildPartial();
                    } else {
                        result.spin_ = value;
                    }
                    result.hasSpin = true;
                    return this;
                }
                /// <summary>
                /// After clearing spin, IsInitialized is false until spin is set again.
                /// </summary>
                public Builder ClearSpin() {
                    PrepareBuilder();
                    result.hasSpin = false;
                    result.spin_ = null;
                    return this;
                }
                
                public bool HasApp {
                    get { return result.hasApp; }
                }
                public global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version App {
                    get { return result.App; }
                    set { SetApp(value); }
                }
                public Builder SetApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasApp = true;
                    result.app_ = value;
                    return this;
                }
                /// <summary>
                /// Builds the app Version through the same cast, for the same reason as SetSpin.
                /// </summary>
                public Builder SetApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasApp = true;
                    result.app_ = ((global::Google.ProtocolBuffers.GeneratedBuilderLite<global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version, global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.Builder>) builderForValue).Build();
                    return this;
                }
                /// <summary>
                /// Merge rule as for spin.
                /// </summary>
                public Builder MergeApp(global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasApp &&
                        result.app_ != global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.DefaultInstance) {
                        result.app_ = global::Pelnerix.Spin.ProxyProtocol.VersionsUsed.Types.Version.CreateBuilder(result.app_).MergeFrom(value).BuildPartial();
                    } else {
                        result.app_ = value;
                    }
                    result.hasApp = true;
                    return this;
                }
                /// <summary>
                /// Clearing app does not affect IsInitialized, as app is optional.
                /// </summary>
                public Builder ClearApp() {
                    PrepareBuilder();
                    result.hasApp = false;
                    result.app_ = null;
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static VersionsUsed() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Ping : global::Google.ProtocolBuffers.GeneratedMessageLite<Ping, Ping.Builder> {
            /// <summary>
            /// Ping carries two optional unsigned 64-bit numbers, timestamp in field 1 and id in
            /// field 2; with nothing required, any Ping is initialised.
            /// </summary>
            private Ping() { }
            private static readonly Ping defaultInstance = new Ping().MakeReadOnly();
            /// <summary>
            /// id sorts before timestamp, so field_names[0] is id and field_names[1] is timestamp.
            /// </summary>
            private static readonly string[] _pingFieldNames = new string[] { "id", "timestamp" };
            /// <summary>
            /// Tags are 2&lt;&lt;3|1 = 17 for id and 1&lt;&lt;3|1 = 9 for timestamp, wire type 1
            /// being fixed 64-bit.
            /// </summary>
            private static readonly uint[] _pingFieldTags = new uint[] { 17, 9 };
            /// <summary>
            /// Returned by MessageId; a fixed constant not interpreted here.
            /// </summary>
            public const string _messageId = "16a34544-1006-4a93-b9f2-e532d48c418c";
            
            public const int TimestampFieldNumber = 1;
            private bool hasTimestamp;
            /// <summary>
            /// Defaults to 0 while unset; HasTimestamp separates a real 0 from no value.
            /// </summary>
            private ulong timestamp_;
            public bool HasTimestamp {
                get { return hasTimestamp; }
            }
            /// <summary>
            /// ulong is not a CLS type, hence the attribute on the getter.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public ulong Timestamp {
                get { return timestamp_; }
            }
            
            public const int IdFieldNumber = 2;
            private bool hasId;
            private ulong id_;
            public bool HasId {
                get { return hasId; }
            }
            [global::System.CLSCompliant(false)]
            public ulong Id {
                get { return id_; }
            }
            
            public static Ping DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override Ping DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override Ping ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// No field is required, so an empty Ping is complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _pingFieldNames;
                if (hasTimestamp) {
                    // Fixed64 always takes eight bytes, so each set field costs 9 bytes whatever
                    // its value, 0 as much as ulong.MaxValue.
                    output.WriteFixed64(1, field_names[1], Timestamp);
                }
                if (hasId) {
                    output.WriteFixed64(2, field_names[0], Id);
                }
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasTimestamp) {
                        // Sizes are fixed: 9 bytes with one field set, 18 with both, 0 with
                        // neither.
                        size += pb::CodedOutputStream.ComputeFixed64Size(1, Timestamp);
                    }
                    if (hasId) {
                        size += pb::CodedOutputStream.ComputeFixed64Size(2, Id);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                // If timestamp and id hold the same value, their hashes cancel and the Ping hashes
                // like an empty one; Equals still separates the two.
                if (hasTimestamp) hash ^= timestamp_.GetHashCode();
                if (hasId) hash ^= id_.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                Ping other = obj as Ping;
                if (other == null) return false;
                // Fields are compared only when present on both sides.
                if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
                if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("timestamp", hasTimestamp, timestamp_, writer);
                PrintField("id", hasId, id_, writer);
            }
            #region MessageLite methods
            
            /// <summary>
            /// Parses through a fresh Builder; nothing is required, so BuildParsed accepts any
            /// well-formed input.
            /// </summary>
            public static Ping ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Ping ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Ping ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Ping ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Ping ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Ping ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Ping ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Ping ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Ping ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Ping ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: both fields are values.
            /// </summary>
            private Ping MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Ping prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Ping, Builder> {
                private bool resultIsReadOnly;
                private Ping result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Ping cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write as in the other builders.
                /// </summary>
                private Ping PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Ping original = result;
                        result = new Ping();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override Ping MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override Ping DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.Ping.DefaultInstance; }
                }
                
                public override Ping BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Ping) {
                        return MergeFrom((Ping) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Each set field of other overwrites the builder's value.
                /// </summary>
                public override Builder MergeFrom(Ping other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.Ping.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasTimestamp) {
                        Timestamp = other.Timestamp;
                    }
                    if (other.HasId) {
                        Id = other.Id;
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Repeated fields keep the last value read.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_pingFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _pingFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Tag 9 reads exactly eight bytes for timestamp, stored little-endian
                            // on the wire.
                            case 9: {
                                result.hasTimestamp = input.ReadFixed64(ref result.timestamp_);
                                break;
                            }
                            // Tag 17 reads id the same way.
                            case 17: {
                                result.hasId = input.ReadFixed64(ref result.id_);
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                public bool HasTimestamp {
                    get { return result.hasTimestamp; }
                }
                [global::System.CLSCompliant(false)]
                public ulong Timestamp {
                    get { return result.Timestamp; }
                    set { SetTimestamp(value); }
                }
                /// <summary>
                /// Sets the flag and value together, so setting 0 still writes 9 bytes.
                /// </summary>
                [global::System.CLSCompliant(false)]
                public Builder SetTimestamp(ulong value) {
                    PrepareBuilder();
                    result.hasTimestamp = true;
                    result.timestamp_ = value;
                    return this;
                }
                /// <summary>
                /// Clearing drops the field from the output and resets the value to 0.
                /// </summary>
                public Builder ClearTimestamp() {
                    PrepareBuilder();
                    result.hasTimestamp = false;
                    result.timestamp_ = 0UL;
                    return this;
                }
                
                public bool HasId {
                    get { return result.hasId; }
                }
                [global::System.CLSCompliant(false)]
                public ulong Id {
                    get { return result.Id; }
                    set { SetId(value); }
                }
                /// <summary>
                /// Sets id together with its presence flag.
                /// </summary>
                [global::System.CLSCompliant(false)]
                public Builder SetId(ulong value) {
                    PrepareBuilder();
                    result.hasId = true;
                    result.id_ = value;
                    return this;
                }
                /// <summary>
                /// Clearing drops id from the output.
                /// </summary>
                public Builder ClearId() {
                    PrepareBuilder();
                    result.hasId = false;
                    result.id_ = 0UL;
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static Ping() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Pong : global::Google.ProtocolBuffers.GeneratedMessageLite<Pong, Pong.Builder> {
            /// <summary>
            /// Pong has the same two fixed 64-bit fields as Ping, with the same field numbers, tags
            /// and rules; it differs only in its type and _messageId, so bytes written by one parse
            /// as the other, although a Ping never equals a Pong.
            /// </summary>
            private Pong() { }
            private static readonly Pong defaultInstance = new Pong().MakeReadOnly();
            /// <summary>
            /// Sorted names and tags match Ping's exactly: id 17, timestamp 9.
            /// </summary>
            private static readonly string[] _pongFieldNames = new string[] { "id", "timestamp" };
            private static readonly uint[] _pongFieldTags = new uint[] { 17, 9 };
            /// <summary>
            /// Returned by MessageId; a fixed constant not interpreted here.
            /// </summary>
            public const string _messageId = "a63ebc14-acec-4841-b781-e48fcacb32d3";
            
            public const int TimestampFieldNumber = 1;
            private bool hasTimestamp;
            private ulong timestamp_;
            public bool HasTimestamp {
                get { return hasTimestamp; }
            }
            [global::System.CLSCompliant(false)]
            public ulong Timestamp {
                get { return timestamp_; }
            }
            
            public const int IdFieldNumber = 2;
            private bool hasId;
            private ulong id_;
            public bool HasId {
                get { return hasId; }
            }
            [global::System.CLSCompliant(false)]
            public ulong Id {
                get { return id_; }
            }
            
            public static Pong DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override Pong DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override Pong ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// No field is required.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _pongFieldNames;
                if (hasTimestamp) {
                    // Each set field costs 9 bytes.
                    output.WriteFixed64(1, field_names[1], Timestamp);
                }
                if (hasId) {
                    output.WriteFixed64(2, field_names[0], Id);
                }
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasTimestamp) {
                        // Example: timestamp and id both set give 9 + 9 = 18 bytes.
                        size += pb::CodedOutputStream.ComputeFixed64Size(1, Timestamp);
                    }
                    if (hasId) {
                        size += pb::CodedOutputStream.ComputeFixed64Size(2, Id);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                // Equal timestamp and id values cancel in the XOR, as in Ping.
                if (hasTimestamp) hash ^= timestamp_.GetHashCode();
                if (hasId) hash ^= id_.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                Pong other = obj as Pong;
                if (other == null) return false;
                // Fields are compared only when present on both sides.
                if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
                if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("timestamp", hasTimestamp, timestamp_, writer);
                PrintField("id", hasId, id_, writer);
            }
            #region MessageLite methods
            
            public static Pong ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Pong ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Pong ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Pong ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Pong ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Pong ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Pong ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Pong ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Pong ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Pong ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            private Pong MakeReadOnly() {
                return this;
            }
            
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Pong prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Pong, Builder> {
                private bool resultIsReadOnly;
                private Pong result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Pong cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write as in the other builders.
                /// </summary>
                private Pong PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Pong original = result;
                        result = new Pong();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override Pong MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override Pong DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.Pong.DefaultInstance; }
                }
                
                public override Pong BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Pong) {
                        return MergeFrom((Pong) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Set fields of other overwrite the builder's values.
                /// </summary>
                public override Builder MergeFrom(Pong other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.Pong.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasTimestamp) {
                        Timestamp = other.Timestamp;
                    }
                    if (other.HasId) {
                        Id = other.Id;
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Recognises tags 9 and 17 and hands everything else to ParseUnknownField.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_pongFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _pongFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            // Reads eight bytes for the timestamp; a second occurrence overwrites
                            // the first.
                            case 9: {
                                result.hasTimestamp = input.ReadFixed64(ref result.timestamp_);
                                break;
                            }
                            case 17: {
                                result.hasId = input.ReadFixed64(ref result.id_);
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
                
                public bool HasTimestamp {
                    get { return result.hasTimestamp; }
                }
                [global::System.CLSCompliant(false)]
                public ulong Timestamp {
                    get { return result.Timestamp; }
                    set { SetTimestamp(value); }
                }
                /// <summary>
                /// Sets the timestamp and marks it present.
                /// </summary>
                [global::System.CLSCompliant(false)]
                public Builder SetTimestamp(ulong value) {
                    PrepareBuilder();
                    result.hasTimestamp = true;
                    result.timestamp_ = value;
                    return this;
                }
                /// <summary>
                /// Clearing drops the timestamp from the output and resets it to 0.
                /// </summary>
                public Builder ClearTimestamp() {
                    PrepareBuilder();
                    result.hasTimestamp = false;
                    result.timestamp_ = 0UL;
                    return this;
                }
                
                public bool HasId {
                    get { return result.hasId; }
                }
                [global::System.CLSCompliant(false)]
                public ulong Id {
                    get { return result.Id; }
                    set { SetId(value); }
                }
                [global::System.CLSCompliant(false)]
                public Builder SetId(ulong value) {
                    PrepareBuilder();
                    result.hasId = true;
                    result.id_ = value;
                    return this;
                }
                /// <summary>
                /// Clearing drops the id from the output and resets it to 0.
                /// </summary>
                public Builder ClearId() {
                    PrepareBuilder();
                    result.hasId = false;
                    result.id_ = 0UL;
                    return this;
                }
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static Pong() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Heartbeat : global::Google.ProtocolBuffers.GeneratedMessageLite<Heartbeat, Heartbeat.Builder> {
            /// <summary>
            /// Heartbeat has no fields: it serialises to zero bytes, every instance equals every
            /// other, and it is told apart from other messages only by its type and _messageId.
            /// </summary>
            private Heartbeat() { }
            private static readonly Heartbeat defaultInstance = new Heartbeat().MakeReadOnly();
            /// <summary>
            /// Empty name and tag arrays: BinarySearch on them finds nothing, so a field named by
            /// the input is always handed to ParseUnknownField.
            /// </summary>
            private static readonly string[] _heartbeatFieldNames = new string[] { };
            private static readonly uint[] _heartbeatFieldTags = new uint[] { };
            /// <summary>
            /// Returned by MessageId; a fixed constant not interpreted here.
            /// </summary>
            public const string _messageId = "47c70534-1b24-4295-b885-18e6d630db0c";
            
            public static Heartbeat DefaultInstance {
                get { return defaultInstance; }
            }
            
            public override Heartbeat DefaultInstanceForType {
                get { return DefaultInstance; }
            }
            
            protected override Heartbeat ThisMessage {
                get { return this; }
            }
            
            public override string MessageId {
                get {
                    return _messageId;
                }
            }
            
            /// <summary>
            /// Nothing to check, so any Heartbeat is complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }
            
            /// <summary>
            /// Writes nothing; reading SerializedSize only caches the size of 0.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
            }
            
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    // The size is always 0, computed once and cached like the others.
                    size = 0;
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            /// <summary>
            /// The hash is only the type's hash, so all Heartbeats share it, consistent with
            /// Equals.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                return hash;
            }
            
            /// <summary>
            /// Any non-null Heartbeat is equal to any other, having no fields to compare.
            /// </summary>
            public override bool Equals(object obj) {
                Heartbeat other = obj as Heartbeat;
                if (other == null) return false;
                return true;
            }
            
            /// <summary>
            /// Prints nothing, having no fields.
            /// </summary>
            public override void PrintTo(global::System.IO.TextWriter writer) {
            }
            #region MessageLite methods
            
            public static Heartbeat ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Heartbeat ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Heartbeat ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Heartbeat ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Heartbeat ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Heartbeat ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Heartbeat ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Heartbeat ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Heartbeat ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Heartbeat ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            private Heartbeat MakeReadOnly() {
                return this;
            }
            
            /// <summary>
            /// Builders start from the shared empty instance, and building with no change returns
            /// it.
            /// </summary>
            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Heartbeat prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Heartbeat, Builder> {
                private bool resultIsReadOnly;
                private Heartbeat result;
                
                protected override Builder ThisBuilder {
                    get { return this; }
                }
                
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Heartbeat cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write as in the other builders, though the copy holds no data.
                /// </summary>
                private Heartbeat PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Heartbeat original = result;
                        result = new Heartbeat();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }
                
                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }
                
                protected override Heartbeat MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }
                
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }
                
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }
                
                public override Heartbeat DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.ProxyProtocol.Heartbeat.DefaultInstance; }
                }
                
                /// <summary>
                /// Returns the current instance with no initialisation check, of which none
                /// applies.
                /// </summary>
                public override Heartbeat BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }
                
                
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Heartbeat) {
                        return MergeFrom((Heartbeat) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }
                
                /// <summary>
                /// Nothing to copy; PrepareBuilder still runs for a non-default argument, so the
                /// builder ends up with a private, still empty instance.
                /// </summary>
                public override Builder MergeFrom(Heartbeat other) {
                    if (other == global::Pelnerix.Spin.ProxyProtocol.Heartbeat.DefaultInstance) return this;
                    PrepareBuilder();
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                /// <summary>
                /// Reads until the end of the input or a group end, keeping nothing.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_heartbeatFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _heartbeatFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        // Every nonzero tag reaches the default branch and is either skipped
                        // through ParseUnknownField or ends a group, so the result carries no data
                        // from the input; a zero tag still fails.
                        switch (tag) {
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                        }
                    }
                    
                    
                    return this;
                }
                
            }
            /// <summary>
            /// The Descriptor read makes ProxyProtocol's static constructor run before this type is
            /// first used.
            /// </summary>
            static Heartbeat() {
                object.ReferenceEquals(global::Pelnerix.Spin.ProxyProtocol.Descriptor, null);
            }
        }
        
        #endregion
        #region Enums
        /// <summary>
        /// The numbers are wire values: Disconnection writes (int)Reason and reads back by number,
        /// so changing a member's value changes what is sent and how existing data reads. There is
        /// no member 0 and none from 16 to 998, and ReadEnum leaves the field unset for those
        /// numbers.
        /// </summary>
        public enum DisconnectionReason {
            /// <summary>
            /// Value 1 is also the stored default of Disconnection.reason_, so an unset reason
            /// reads as this member.
            /// </summary>
            AUTHENTICATION_ERROR = 1,
            INACTIVITY = 2,
            CLOSED_BY_SERVER = 3,
            RECONNECTION_WITH_SAME_USER = 4,
            NO_VERSION = 5,
            UNSUPPORTED_SPIN_VERSION = 6,
            UNSUPPORTED_APP_VERSION = 7,
            CONNECTION_WITH_THIS_USER_ALREADY_EXISTS = 8,
            CONNECTION_CANCELLED = 9,
            SERVER_SHUTDOWN = 10,
            INACTIVITY_DISCONNECTION = 11,
            SUSPICIOUS_ACTIVITY_DISCONNECTION = 12,
            SERVER_SWITCH = 13,
            APP_VERSION_TOO_OLD = 14,
            BACK_VERSION_TOO_OLD = 15,
            /// <summary>
            /// The largest value. As a varint it needs two bytes, whereas 1 to 15 need one.
            /// </summary>
            UNKNOWN = 999,
        }
        #endregion
    }
}
