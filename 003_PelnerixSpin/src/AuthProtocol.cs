/*
 * Defines two protocol-buffer lite messages and an error enum for the opening steps of
 * authentication: Start carries a repeated list of scheme strings, and SelectScheme carries one
 * required scheme string. Each message is immutable once built. Its nested Builder shares the
 * message until the first change, copies it at that point, and freezes it again in BuildPartial.
 * Every static ParseFrom overload creates a builder, merges fields from the input by tag or by
 * field name, and builds the result. The static constructors of both messages read
 * AuthProtocol.Descriptor, which makes AuthProtocol's own static constructor run first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin {
    
    
    /// <summary>
    /// Messages of the Spin authentication service that do not depend on the scheme chosen.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class AuthProtocol {

        #region Static variables
        /// <summary>
        /// Always null. Both message static constructors read this field only so that
        /// AuthProtocol's type initializer runs before theirs.
        /// </summary>
        internal static readonly object Descriptor;
        static AuthProtocol() {
            Descriptor = null;
        }
        #endregion
        /// <summary>
        /// Does nothing: none of the messages here declare extensions.
        /// </summary>
        public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
        }
        #region Messages
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Start : global::Google.ProtocolBuffers.GeneratedMessageLite<Start, Start.Builder> {
            /// <summary>
            /// First message of the authentication service: the schemes the server accepts, such as
            /// "simple", "pelnerix-login-password" or "pelnerix-token". The client picks one of them.
            /// </summary>
            private Start() { }
            /// <summary>
            /// Shared frozen empty message. New builders start from it, and MergeFrom compares
            /// against it by reference to skip merging an empty message.
            /// </summary>
            private static readonly Start defaultInstance = new Start().MakeReadOnly();
            /// <summary>
            /// Parallel to _startFieldTags: the entry at index i in one array matches the entry at
            /// index i in the other. MergeFrom looks names up with an ordinal BinarySearch, so the
            /// names must stay sorted ordinally and the tags must stay aligned if fields are added.
            /// </summary>
            private static readonly string[] _startFieldNames = new string[] { "schemes" };
            /// <summary>
            /// Tag 10 is field number 1 shifted left by three and combined with wire type 2
            /// (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
            /// </summary>
            private static readonly uint[] _startFieldTags = new uint[] { 10 };
            /// <summary>
            /// Constant identifier returned by MessageId. Each message type has its own value.
            /// </summary>
            public const string _messageId = "26f3e4f6-8679-4440-9572-af96ffea12be";

            public const int SchemesFieldNumber = 1;
            private pbc::PopsicleList<string> schemes_ = new pbc::PopsicleList<string>();
            public scg::IList<string> SchemesList {
                // Wraps the list as read-only, so callers of a built message cannot add or remove
                // schemes through it.
                get { return pbc::Lists.AsReadOnly(schemes_); }
            }
            public int SchemesCount {
                get { return schemes_.Count; }
            }
            public string GetSchemes(int index) {
                // An index outside 0 to SchemesCount - 1 throws from the list indexer.
                return schemes_[index];
            }

            public static Start DefaultInstance {
                get { return defaultInstance; }
            }

            public override Start DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override Start ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            public override bool IsInitialized {
                get {
                    // Always true: a repeated field has no required entries, so an empty list is
                    // still a complete message.
                    return true;
                }
            }

            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _startFieldNames;
                // An empty list writes nothing. A reader therefore cannot tell an empty Start from
                // a missing one.
                if (schemes_.Count > 0) {
                    output.WriteStringArray(1, field_names[0], schemes_);
                }
            }

            /// <summary>
            /// -1 marks "not yet computed". The value can be cached because a message whose list
            /// has been made read-only no longer changes size.
            /// </summary>
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    {
                        // Each element costs one tag byte plus its length prefix and UTF-8 bytes.
                        // For example, "simple" gives 1 length byte + 6 bytes = 7 from
                        // ComputeStringSizeNoTag, plus 1 byte added below for the tag, for 8 in
                        // total.
                        int dataSize = 0;
                        foreach (string element in SchemesList) {
                            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
                        }
                        size += dataSize;
                        // One tag byte per element, because tag 10 fits in a single varint byte.
                        size += 1 * schemes_.Count;
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                // XOR ignores element order while Equals checks order. That is still consistent,
                // because equal messages always produce equal hashes.
                int hash = GetType().GetHashCode();
                foreach(string i in schemes_)
                    hash ^= i.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                Start other = obj as Start;
                if (other == null) return false;
                // The lists must match element by element in order. The same schemes in a
                // different order are not equal.
                if(schemes_.Count != other.schemes_.Count) return false;
                for(int ix=0; ix < schemes_.Count; ix++) {
                    if(!schemes_[ix].Equals(other.schemes_[ix])) return false;
                }
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("schemes", schemes_, writer);
            }
            #region MessageLite methods

            public static Start ParseFrom(pb::ByteString data) {
                // BuildParsed freezes the result and hands it out without a further copy, because
                // the builder is discarded.
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Start ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Start ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Start ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Start ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Start ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Start ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Start ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Start ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Start ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Freezes the list so that later Add calls on it fail. Builders rely on this to keep
            /// built messages unchanged.
            /// </summary>
            private Start MakeReadOnly() {
                schemes_.MakeReadOnly();
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Start prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Start, Builder> {
                /// <summary>
                /// True while result may be shared with a built message or with DefaultInstance and
                /// so must not be written to directly.
                /// </summary>
                private bool resultIsReadOnly;
                private Start result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Start cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy-on-write step: every mutating builder method calls this first. The shared
                /// message is replaced by a fresh Start, and its contents are merged in, so the
                /// shared instance is never modified.
                /// </summary>
                private Start PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Start original = result;
                        result = new Start();
                        resultIsReadOnly = false;
                        // resultIsReadOnly is already false at this point. Without that, the
                        // MergeFrom call would call PrepareBuilder again and copy once more.
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override Start MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }

                public override Builder Clear() {
                    // Points back at the shared empty instance instead of clearing the list in
                    // place, which a previously built message may still own.
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                public override Builder Clone() {
                    // A read-only result can be shared by both builders. A mutable one must be
                    // copied, or the two builders would edit the same list.
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override Start DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.AuthProtocol.Start.DefaultInstance; }
                }

                /// <summary>
                /// Hands out result and marks it read-only, so the next change through this builder
                /// first makes a new copy and the returned message stays as it is.
                /// </summary>
                public override Start BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Start) {
                        return MergeFrom((Start) other);
                    } else {
                        // Messages of another type go to the base class's handling.
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(Start other) {
                    if (other == global::Pelnerix.Spin.AuthProtocol.Start.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.schemes_.Count != 0) {
                        // Repeated fields append instead of replacing. For example, a builder
                        // holding ["simple"] merged with ["pelnerix-token"] ends with ["simple",
                        // "pelnerix-token"].
                        result.schemes_.Add(other.schemes_);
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
                    // ReadTag returns false at the end of the input, and that ends the loop with
                    // the fields read so far.
                    while (input.ReadTag(out tag, out field_name)) {
                        // Tag 0 with a name means the input identifies fields by name instead of
                        // by number. The name is mapped to its tag here, and unknown names are
                        // passed to ParseUnknownField.
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_startFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _startFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            case 0:
                                // After name mapping, tag 0 can only come from invalid input.
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                // An end-group tag ends this message when it is nested inside a
                                // group, so control returns to the caller without reading further.
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            case 10: {
                                // Appends the strings read to the existing list, so repeated
                                // occurrences of field 1 in the input add up.
                                input.ReadStringArray(tag, field_name, result.schemes_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public pbc::IPopsicleList<string> SchemesList {
                    // Returns the builder's own mutable list after copying, so changes through it
                    // go straight into the message being built.
                    get { return PrepareBuilder().schemes_; }
                }
                public int SchemesCount {
                    // Reads result without copying, because reading cannot disturb a shared
                    // message.
                    get { return result.SchemesCount; }
                }
                public string GetSchemes(int index) {
                    return result.GetSchemes(index);
                }
                public Builder SetSchemes(int index, string value) {
                    // Null values are rejected before anything is copied, so a failed call leaves
                    // the builder unchanged.
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.schemes_[index] = value;
                    return this;
                }
                public Builder AddSchemes(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.schemes_.Add(value);
                    return this;
                }
                /// <summary>
                /// Appends after the current entries. Existing schemes are kept; call ClearSchemes
                /// first to replace them.
                /// </summary>
                public Builder AddRangeSchemes(scg::IEnumerable<string> values) {
                    PrepareBuilder();
                    result.schemes_.Add(values);
                    return this;
                }
                public Builder ClearSchemes() {
                    PrepareBuilder();
                    result.schemes_.Clear();
                    return this;
                }
            }
            static Start() {
                // The comparison result is discarded. Reading the field forces AuthProtocol's
                // static constructor to run before this type is used.
                object.ReferenceEquals(global::Pelnerix.Spin.AuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class SelectScheme : global::Google.ProtocolBuffers.GeneratedMessageLite<SelectScheme, SelectScheme.Builder> {
            /// <summary>
            /// The client's choice among the schemes listed in Start.
            /// </summary>
            private SelectScheme() { }
            /// <summary>
            /// Frozen empty instance with no scheme set. It serves as the builder starting point
            /// and as the reference checked in MergeFrom.
            /// </summary>
            private static readonly SelectScheme defaultInstance = new SelectScheme().MakeReadOnly();
            /// <summary>
            /// Same name-to-tag mapping as in Start. Keep the names ordinally sorted and aligned
            /// with _selectSchemeFieldTags.
            /// </summary>
            private static readonly string[] _selectSchemeFieldNames = new string[] { "scheme" };
            private static readonly uint[] _selectSchemeFieldTags = new uint[] { 10 };
            public const string _messageId = "19d7fd09-ad02-40a8-b679-f826a9b34faf";

            public const int SchemeFieldNumber = 1;
            /// <summary>
            /// Presence flag kept apart from scheme_. Setting an empty string still counts as
            /// having a scheme, while the "" default alone does not.
            /// </summary>
            private bool hasScheme;
            private string scheme_ = "";
            public bool HasScheme {
                get { return hasScheme; }
            }
            public string Scheme {
                get { return scheme_; }
            }

            public static SelectScheme DefaultInstance {
                get { return defaultInstance; }
            }

            public override SelectScheme DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override SelectScheme ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            public override bool IsInitialized {
                get {
                    // scheme is required: the message reports itself incomplete until SetScheme is
                    // called or field 1 is read, and the library's build checks look at this
                    // value.
                    if (!hasScheme) return false;
                    return true;
                }
            }

            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _selectSchemeFieldNames;
                if (hasScheme) {
                    output.WriteString(1, field_names[0], Scheme);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    if (hasScheme) {
                        // ComputeStringSize includes the tag. For example, "simple" gives 1 tag
                        // byte + 1 length byte + 6 bytes = 8.
                        size += pb::CodedOutputStream.ComputeStringSize(1, Scheme);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                // The value is mixed into the hash only when present, matching Equals, which
                // ignores scheme_ when the flag is clear.
                if (hasScheme) hash ^= scheme_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                SelectScheme other = obj as SelectScheme;
                if (other == null) return false;
                // Presence must match first. Two messages without a scheme are equal whatever
                // scheme_ holds.
                if (hasScheme != other.hasScheme || (hasScheme && !scheme_.Equals(other.scheme_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("scheme", hasScheme, scheme_, writer);
            }
            #region MessageLite methods

            public static SelectScheme ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static SelectScheme ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static SelectScheme ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static SelectScheme ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static SelectScheme ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static SelectScheme ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static SelectScheme ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static SelectScheme ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static SelectScheme ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static SelectScheme ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: the only field is an immutable string. The method exists for the
            /// same build path as Start's.
            /// </summary>
            private SelectScheme MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(SelectScheme prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<SelectScheme, Builder> {
                private bool resultIsReadOnly;
                private SelectScheme result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(SelectScheme cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Same copy-on-write step as in Start's builder. A shared result is replaced by a
                /// new SelectScheme before any field is written.
                /// </summary>
                private SelectScheme PrepareBuilder() {
                    if (resultIsReadOnly) {
                        SelectScheme original = result;
                        result = new SelectScheme();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override SelectScheme MessageBeingBuilt {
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

                public override SelectScheme DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.AuthProtocol.SelectScheme.DefaultInstance; }
                }

                /// <summary>
                /// Returns result even when hasScheme is false. Only the library's build checks on
                /// IsInitialized reject an incomplete message.
                /// </summary>
                public override SelectScheme BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is SelectScheme) {
                        return MergeFrom((SelectScheme) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(SelectScheme other) {
                    // Skips the default instance by reference only. An equal but separate empty
                    // message still goes through PrepareBuilder and the copy.
                    if (other == global::Pelnerix.Spin.AuthProtocol.SelectScheme.DefaultInstance) return this;
                    PrepareBuilder();
                    // Singular field: a scheme in other overwrites the current one, and a missing
                    // one leaves the current one unchanged.
                    if (other.HasScheme) {
                        Scheme = other.Scheme;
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
                            int field_ordinal = global::System.Array.BinarySearch(_selectSchemeFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _selectSchemeFieldTags[field_ordinal];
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
                                // ReadString fills scheme_ and returns whether a value was read,
                                // and that result becomes the presence flag. A later occurrence of
                                // field 1 overwrites an earlier one.
                                result.hasScheme = input.ReadString(ref result.scheme_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasScheme {
                    get { return result.hasScheme; }
                }
                public string Scheme {
                    get { return result.Scheme; }
                    // Routed through SetScheme so that null checks and copy-on-write also apply to
                    // property assignment.
                    set { SetScheme(value); }
                }
                public Builder SetScheme(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasScheme = true;
                    result.scheme_ = value;
                    return this;
                }
                public Builder ClearScheme() {
                    PrepareBuilder();
                    result.hasScheme = false;
                    // Resets the value to the same "" default as a fresh message, so cleared and
                    // never-set builders compare equal.
                    result.scheme_ = "";
                    return this;
                }
            }
            static SelectScheme() {
                object.ReferenceEquals(global::Pelnerix.Spin.AuthProtocol.Descriptor, null);
            }
        }

        #endregion
        #region Enums
        /// <summary>
        /// Why authentication failed, as reported in ProxyProtocol.SessionCreationResult.Error. The numbers
        /// are the wire values. TIMEOUT comes first, so it is what an unset error reads as.
        /// </summary>
        public enum AuthenticationError {
            /// <summary>
            /// The members start at 1, so no name is defined for 0. Casting 0 or any other
            /// undeclared wire number gives an unnamed AuthenticationError value, not an exception.
            /// </summary>
            TIMEOUT = 1,
            CREDENTIALS_MISMATCH = 2,
            SESSION_EXPIRED = 3,
            ACCOUNT_ALREADY_CONNECTED = 4,
            ACCOUNT_NOT_SUBSCRIBED = 5,
            ADMIN_REQUIRED = 6,
            ACCOUNT_SUSPENDED = 7,
            ACCOUNT_LOCKED = 8,
            ACCOUNT_PROHIBITED = 9,
            ACCOUNT_BLACKLISTED = 10,
            BETATESTER_REQUIRED = 11,
            OPT_VALIDATION_REQUIRED = 12,
            ORIGIN_USER_VALIDATION_REQUIRED = 13,
            UNEXPECTED_ERROR = 14,
        }
        #endregion
    }
}
