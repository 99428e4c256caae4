/*
 * Defines two protocol-buffer lite messages, Uuid (two required fixed64 halves) and ServiceId (one
 * required string), each an immutable message paired with a nested Builder. A builder starts out
 * pointing at the shared DefaultInstance and copies it in PrepareBuilder before its first change;
 * BuildPartial hands the result back and flips the builder to read-only again, so later changes
 * copy first. Parsing runs from a static ParseFrom through a fresh builder's MergeFrom, which
 * reads tags in a loop and dispatches on the wire tag. WriteTo and SerializedSize emit only fields
 * whose has-flag is set, and the size is cached per instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {
    
    
    /// <summary>
    /// Shared messages of the Spin protocols: the Uuid that identifies messages and sessions, and
    /// the ServiceId that routes a message to a service.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class CommonMessages {

        #region Static variables
        /// <summary>
        /// Stays null after the static constructor runs; the nested message types only reference
        /// it, and nothing here reads a value from it.
        /// </summary>
        internal static readonly object Descriptor;
        static CommonMessages() {
            Descriptor = null;
        }
        #endregion
        /// <summary>
        /// Does nothing: none of the messages here declare extensions.
        /// </summary>
        public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
        }
        /// <summary>
        /// Builds the ServiceId for a service name, for example "omg-games". A null name throws.
        /// </summary>
        public static ServiceId CreateServiceId(string name) {
            // Builds through a new builder on each call, so every call returns its own instance.
            // An empty string is accepted and still sets HasName, so CreateServiceId("") gives an
            // initialized message whose Name is "".
            return ServiceId.CreateBuilder().SetName(name).Build();
        }
        #region Messages
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Uuid : global::Google.ProtocolBuffers.GeneratedMessageLite<Uuid, Uuid.Builder> {
            /// <summary>
            /// A 128-bit identifier as two 64-bit halves, both required: highBits holds the first 8 bytes
            /// of the usual text form, lowBits the last 8 (see Protobuf.Format and GuidExtensions).
            /// It has no _messageId, so the codec never registers it as a message of its own.
            /// </summary>
            private Uuid() { }
            /// <summary>
            /// The shared empty message with neither half set. Builders start from it and reset to
            /// it, and MergeFrom recognises it by reference to skip work.
            /// </summary>
            private static readonly Uuid defaultInstance = new Uuid().MakeReadOnly();
            /// <summary>
            /// Must stay in ordinal sorted order, because MergeFrom finds names with
            /// Array.BinarySearch; index i here pairs with index i of _uuidFieldTags.
            /// </summary>
            private static readonly string[] _uuidFieldNames = new string[] { "highBits", "lowBits" };
            /// <summary>
            /// Each wire tag is (field number &lt;&lt; 3) | wire type, and wire type 1 is fixed
            /// 64-bit: (1 &lt;&lt; 3) | 1 = 9 for highBits and (2 &lt;&lt; 3) | 1 = 17 for lowBits.
            /// </summary>
            private static readonly uint[] _uuidFieldTags = new uint[] { 9, 17 };

            public const int HighBitsFieldNumber = 1;
            /// <summary>
            /// Kept apart from the value, so a half explicitly set to 0 is distinguishable from one
            /// never set. Equals and WriteTo both depend on that difference.
            /// </summary>
            private bool hasHighBits;
            private ulong highBits_;
            public bool HasHighBits {
                get { return hasHighBits; }
            }
            [global::System.CLSCompliant(false)]
            public ulong HighBits {
                get { return highBits_; }
            }

            public const int LowBitsFieldNumber = 2;
            private bool hasLowBits;
            private ulong lowBits_;
            public bool HasLowBits {
                get { return hasLowBits; }
            }
            [global::System.CLSCompliant(false)]
            public ulong LowBits {
                get { return lowBits_; }
            }

            public static Uuid DefaultInstance {
                get { return defaultInstance; }
            }

            public override Uuid DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override Uuid ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return null;
                }
            }

            /// <summary>
            /// Returns false until both halves have been set, even when the set value is 0, so a
            /// message carrying only one half counts as incomplete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasHighBits) return false;
                    if (!hasLowBits) return false;
                    return true;
                }
            }

            /// <summary>
            /// Writes highBits before lowBits, skipping any unset half. Each present half becomes
            /// one tag byte followed by 8 little-endian bytes.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _uuidFieldNames;
                if (hasHighBits) {
                    output.WriteFixed64(1, field_names[0], HighBits);
                }
                if (hasLowBits) {
                    output.WriteFixed64(2, field_names[1], LowBits);
                }
            }

            /// <summary>
            /// -1 means not yet computed. The cache assumes the instance no longer changes once its
            /// size has been read; builders copy a read-only instance before changing it.
            /// </summary>
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    if (hasHighBits) {
                        // A fixed64 field with a one-byte tag costs 1 + 8 = 9 bytes, so a full
                        // Uuid is 18 bytes. An unset half adds nothing, and an empty Uuid is 0
                        // bytes.
                        size += pb::CodedOutputStream.ComputeFixed64Size(1, HighBits);
                    }
                    if (hasLowBits) {
                        size += pb::CodedOutputStream.ComputeFixed64Size(2, LowBits);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// XORs the type hash with the hash of each set half. Unset halves leave the hash
            /// unchanged, and because 0UL hashes to 0, an unset half and a half set to 0 hash alike
            /// even though Equals tells them apart.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasHighBits) hash ^= highBits_.GetHashCode();
                if (hasLowBits) hash ^= lowBits_.GetHashCode();
                return hash;
            }

            /// <summary>
            /// Two Uuids are equal only when the has-flags match and every set half holds the same
            /// value. For example, highBits set to 0 is not equal to highBits unset.
            /// </summary>
            public override bool Equals(object obj) {
                Uuid other = obj as Uuid;
                if (other == null) return false;
                if (hasHighBits != other.hasHighBits || (hasHighBits && !highBits_.Equals(other.highBits_))) return false;
                if (hasLowBits != other.hasLowBits || (hasLowBits && !lowBits_.Equals(other.lowBits_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("highBits", hasHighBits, highBits_, writer);
                PrintField("lowBits", hasLowBits, lowBits_, writer);
            }
            #region MessageLite methods

            /// <summary>
            /// Each ParseFrom overload runs a new builder through the matching MergeFrom and then
            /// BuildParsed, so the parsed message never shares state with a caller's builder.
            /// </summary>
            public static Uuid ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Uuid ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Uuid ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Uuid ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Uuid ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Uuid ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            /// <summary>
            /// Reads a varint length prefix first and then parses exactly that many bytes as one
            /// Uuid. This allows several messages to be read back to back from one stream.
            /// </summary>
            public static Uuid ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Uuid ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Uuid ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Uuid ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Returns the same instance without changing anything. Read-only status is tracked
            /// only by the builder's resultIsReadOnly flag.
            /// </summary>
            private Uuid MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            /// <summary>
            /// The new builder shares the prototype until its first change, and PrepareBuilder then
            /// copies it, so the prototype is never modified.
            /// </summary>
            public static Builder CreateBuilder(Uuid prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Uuid, Builder> {
                /// <summary>
                /// True while result is a shared instance (the DefaultInstance, a prototype or an
                /// already-built message) that must be copied before any field is changed.
                /// </summary>
                private bool resultIsReadOnly;
                private Uuid result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Uuid cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write step that every mutator calls first. resultIsReadOnly has to
                /// become false before MergeFrom(original), because MergeFrom itself calls
                /// PrepareBuilder; in the other order the two would recurse without end. Merging
                /// the DefaultInstance returns at once, leaving a fresh empty Uuid.
                /// </summary>
                private Uuid PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Uuid original = result;
                        result = new Uuid();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override Uuid MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }

                /// <summary>
                /// Points back at the shared empty message instead of clearing fields in place, so
                /// a message returned earlier by BuildPartial keeps its values.
                /// </summary>
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                /// <summary>
                /// A read-only result can be shared by both builders, since either one copies
                /// before changing it. A writable result is merged into a fresh builder instead, so
                /// the two builders never write to the same instance.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override Uuid DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
                }

                /// <summary>
                /// Marks the result read-only before returning it, so any later setter copies first
                /// and the returned message stays as it is. If nothing changed since the last call,
                /// the same instance comes back; a new Builder().BuildPartial() returns
                /// DefaultInstance itself.
                /// </summary>
                public override Uuid BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                /// <summary>
                /// Only another Uuid is merged field by field; every other message type is passed
                /// on to the base class.
                /// </summary>
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Uuid) {
                        return MergeFrom((Uuid) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(Uuid other) {
                    // Compared by reference. The default has no fields set, so merging it would
                    // change nothing, and returning early also avoids a needless copy in
                    // PrepareBuilder.
                    if (other == global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) return this;
                    PrepareBuilder();
                    // Copies only the halves that are set in other, overwriting this builder's
                    // values for those halves and leaving its other half untouched.
                    if (other.HasHighBits) {
                        HighBits = other.HighBits;
                    }
                    if (other.HasLowBits) {
                        LowBits = other.LowBits;
                    }
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                /// <summary>
                /// Reads tags until the input is exhausted or an end-group tag appears. Known tags
                /// fill result directly, after PrepareBuilder has ensured it is a private writable
                /// copy.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        // A reader that identifies fields by name reports tag 0 along with the
                        // name. The name is turned into its wire tag via the parallel arrays, so
                        // "lowBits" maps to 17; names not found there go straight to unknown-field
                        // handling.
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_uuidFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _uuidFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                // Tag 0 with no name is not a valid protobuf field, so parsing
                                // stops with an exception.
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                // An end-group tag ends this message when it is nested as a group,
                                // handing control back to the enclosing parser.
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                // Tags this message does not know, including highBits or lowBits
                                // sent with a wrong wire type, are passed to the base class rather
                                // than causing a failure.
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            case 9: {
                                // ReadFixed64 fills the field by reference and its return value
                                // becomes the has-flag, so a half is marked present only when a
                                // value was read. A repeated tag overwrites the earlier value.
                                result.hasHighBits = input.ReadFixed64(ref result.highBits_);
                                break;
                            }
                            case 17: {
                                result.hasLowBits = input.ReadFixed64(ref result.lowBits_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasHighBits {
                    get { return result.hasHighBits; }
                }
                [global::System.CLSCompliant(false)]
                public ulong HighBits {
                    get { return result.HighBits; }
                    // Goes through SetHighBits, so assigning the property also copies a read-only
                    // result first.
                    set { SetHighBits(value); }
                }
                [global::System.CLSCompliant(false)]
                public Builder SetHighBits(ulong value) {
                    PrepareBuilder();
                    result.hasHighBits = true;
                    result.highBits_ = value;
                    return this;
                }
                /// <summary>
                /// Resets the value to 0 as well as dropping the flag, so a cleared half matches a
                /// never-set one in Equals, GetHashCode and SerializedSize.
                /// </summary>
                public Builder ClearHighBits() {
                    PrepareBuilder();
                    result.hasHighBits = false;
                    result.highBits_ = 0UL;
                    return this;
                }

                public bool HasLowBits {
                    get { return result.hasLowBits; }
                }
                [global::System.CLSCompliant(false)]
                public ulong LowBits {
                    get { return result.LowBits; }
                    set { SetLowBits(value); }
                }
                [global::System.CLSCompliant(false)]
                public Builder SetLowBits(ulong value) {
                    PrepareBuilder();
                    result.hasLowBits = true;
                    result.lowBits_ = value;
                    return this;
                }
                public Builder ClearLowBits() {
                    PrepareBuilder();
                    result.hasLowBits = false;
                    result.lowBits_ = 0UL;
                    return this;
                }
            }
            /// <summary>
            /// Reading Descriptor ensures that CommonMessages' static constructor has run before
            /// any Uuid is used; the result of the comparison is thrown away.
            /// </summary>
            static Uuid() {
                object.ReferenceEquals(global::Pelnerix.Spin.CommonMessages.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class ServiceId : global::Google.ProtocolBuffers.GeneratedMessageLite<ServiceId, ServiceId.Builder> {
            /// <summary>
            /// Names the server-side service a message goes to, such as "spin:proxy" or "omg-games".
            /// </summary>
            private ServiceId() { }
            /// <summary>
            /// The shared empty ServiceId, with hasName false and Name "". Builders start from it
            /// and MergeFrom compares against it by reference.
            /// </summary>
            private static readonly ServiceId defaultInstance = new ServiceId().MakeReadOnly();
            private static readonly string[] _serviceIdFieldNames = new string[] { "name" };
            /// <summary>
            /// (1 &lt;&lt; 3) | 2 = 10: field 1 with wire type 2, the length-delimited type used
            /// for strings.
            /// </summary>
            private static readonly uint[] _serviceIdFieldTags = new uint[] { 10 };

            public const int NameFieldNumber = 1;
            private bool hasName;
            /// <summary>
            /// Starts as "" so that Name never returns null; HasName is what tells an unset name
            /// apart from an empty one.
            /// </summary>
            private string name_ = "";
            public bool HasName {
                get { return hasName; }
            }
            public string Name {
                get { return name_; }
            }

            public static ServiceId DefaultInstance {
                get { return defaultInstance; }
            }

            public override ServiceId DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override ServiceId ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return null;
                }
            }

            /// <summary>
            /// A ServiceId is complete only after a name has been set, and an empty name counts as
            /// set.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasName) return false;
                    return true;
                }
            }

            /// <summary>
            /// Writes the name only when it is set. An unset ServiceId produces no bytes at all.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _serviceIdFieldNames;
                if (hasName) {
                    output.WriteString(1, field_names[0], Name);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    if (hasName) {
                        // Tag byte, varint length, then the UTF-8 bytes: "omg-games" gives 1 + 1 +
                        // 9 = 11 bytes. Names of 128 bytes or more need a two-byte length.
                        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasName) hash ^= name_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                ServiceId other = obj as ServiceId;
                if (other == null) return false;
                // Compares names with string.Equals, which is ordinal and case-sensitive, so
                // "Omg-games" and "omg-games" are different services.
                if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("name", hasName, name_, writer);
            }
            #region MessageLite methods

            /// <summary>
            /// As with Uuid, each overload parses into a new builder and finishes with BuildParsed.
            /// </summary>
            public static ServiceId ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ServiceId ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ServiceId ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ServiceId ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ServiceId ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ServiceId ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static ServiceId ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static ServiceId ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static ServiceId ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ServiceId ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            private ServiceId MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(ServiceId prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ServiceId, Builder> {
                private bool resultIsReadOnly;
                private ServiceId result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(ServiceId cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Same copy-on-write order as for Uuid: resultIsReadOnly is cleared before
                /// MergeFrom, because MergeFrom calls back into this method.
                /// </summary>
                private ServiceId PrepareBuilder() {
                    if (resultIsReadOnly) {
                        ServiceId original = result;
                        result = new ServiceId();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override ServiceId MessageBeingBuilt {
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

                public override ServiceId DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance; }
                }

                /// <summary>
                /// Hands out result and marks it read-only, so later SetName or ClearName calls
                /// copy first and do not change the returned message.
                /// </summary>
                public override ServiceId BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is ServiceId) {
                        return MergeFrom((ServiceId) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(ServiceId other) {
                    // The default has no name to copy, so returning early skips both the merge and
                    // the copy in PrepareBuilder.
                    if (other == global::Pelnerix.Spin.CommonMessages.ServiceId.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasName) {
                        Name = other.Name;
                    }
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            // The single-entry name array pairs "name" with tag 10. Any other name
                            // goes to unknown-field handling.
                            int field_ordinal = global::System.Array.BinarySearch(_serviceIdFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _serviceIdFieldTags[field_ordinal];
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
                            case 10: {
                                // ReadString fills name_ by reference and its return value becomes
                                // hasName. A second name field in the same input replaces the
                                // first.
                                result.hasName = input.ReadString(ref result.name_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasName {
                    get { return result.hasName; }
                }
                public string Name {
                    get { return result.Name; }
                    set { SetName(value); }
                }
                public Builder SetName(string value) {
                    // The null check runs before PrepareBuilder, so a null value throws without
                    // copying or changing the builder.
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasName = true;
                    result.name_ = value;
                    return this;
                }
                /// <summary>
                /// Restores "" rather than null, matching the initial value, so Name stays non-null
                /// after clearing.
                /// </summary>
                public Builder ClearName() {
                    PrepareBuilder();
                    result.hasName = false;
                    result.name_ = "";
                    return this;
                }
            }
            /// <summary>
            /// As in Uuid, this only forces CommonMessages' static constructor to run first.
            /// </summary>
            static ServiceId() {
                object.ReferenceEquals(global::Pelnerix.Spin.CommonMessages.Descriptor, null);
            }
        }

        #endregion
    }
}
