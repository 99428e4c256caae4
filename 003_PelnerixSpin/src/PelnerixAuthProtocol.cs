/*
 * Defines the messages for logging in with an encrypted login and password or an API token, and
 * for choosing a nickname afterwards. Each message is immutable and paired with a mutable Builder
 * on the Google.ProtocolBuffers lite runtime. A caller fills a Builder, which copies its message
 * on the first write, and builds a message; WriteTo and SerializedSize turn that message into
 * protocol buffer wire bytes, and the static ParseFrom methods run a Builder's tag loop over
 * incoming bytes. Credentials and Token each nest a ClientSpecs under their client field. Every
 * message except ClientSpecs returns a fixed _messageId from MessageId.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.Spin.Sessions {
    
    
    /// <summary>
    /// Messages of the encrypted login schemes ("pelnerix-login-password", "pelnerix-token") and of the
    /// nickname choice that may follow them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class PelnerixAuthProtocol {

        #region Static variables
        /// <summary>
        /// Always null, because the static constructor below is the only place that sets it. Each
        /// message's static constructor reads it through object.ReferenceEquals and throws the
        /// result away. Reading a static field of PelnerixAuthProtocol makes the runtime run this
        /// class's static constructor first, so the outer class is always set up before any message
        /// type finishes its own static setup.
        /// </summary>
        internal static readonly object Descriptor;
        /// <summary>
        /// Runs once, before the first use of a static member of PelnerixAuthProtocol. The message
        /// static constructors reach it by reading Descriptor.
        /// </summary>
        static PelnerixAuthProtocol() {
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
        public sealed partial class ClientSpecs : global::Google.ProtocolBuffers.GeneratedMessageLite<ClientSpecs, ClientSpecs.Builder> {
            /// <summary>
            /// Describes the client that logs in: kind of program, device class and operating system.
            /// All three are optional; CredentialsHelper leaves os unset on platforms it does not list.
            /// </summary>
            private ClientSpecs() { }
            /// <summary>
            /// Shared empty instance with every field unset, so each getter returns the default
            /// shown on its backing field. Every new Builder starts from this instance without
            /// copying it. MergeFrom compares a message against it by reference and treats a match
            /// as nothing to merge.
            /// </summary>
            private static readonly ClientSpecs defaultInstance = new ClientSpecs().MakeReadOnly();
            /// <summary>
            /// Field names in ordinal sort order, which Array.BinarySearch in the parse loop
            /// requires. Entry i pairs with _clientSpecsFieldTags[i]. A new field needs its name
            /// inserted at its sorted place and its tag at the same index; otherwise a name lookup
            /// returns the wrong tag.
            /// </summary>
            private static readonly string[] _clientSpecsFieldNames = new string[] { "clientType", "device", "os" };
            /// <summary>
            /// Wire tags for the names above, computed as field number × 8 + wire type. All three
            /// fields are enums sent as varints (wire type 0), so clientType = 1×8+0 = 8, device =
            /// 2×8 = 16 and os = 3×8 = 24. These are the case labels of the parse switch below.
            /// </summary>
            private static readonly uint[] _clientSpecsFieldTags = new uint[] { 8, 16, 24 };
            #region Nested types
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static partial class Types {
                /// <summary>
                /// Kind of client program.
                /// </summary>
                public enum ClientType {
                    /// <summary>
                    /// The only ClientType value, so ClientType reads game whether or not it was
                    /// sent. HasClientType is the only way to tell the two cases apart.
                    /// </summary>
                    game = 1,
                }
                /// <summary>
                /// Device class.
                /// </summary>
                public enum Device {
                    /// <summary>
                    /// desktop (1) is also what Device returns while HasDevice is false, because it
                    /// is the default of device_.
                    /// </summary>
                    desktop = 1,
                    smartphone = 2,
                    tablet = 3,
                }
                /// <summary>
                /// Operating system.
                /// </summary>
                public enum OS {
                    /// <summary>
                    /// These numbers are what WriteTo sends as a varint. windows (1) is also what
                    /// Os reports while HasOs is false, so a caller must check HasOs to tell an
                    /// unset os from windows.
                    /// </summary>
                    windows = 1,
                    mac = 2,
                    linux = 3,
                    android = 4,
                    ios = 5,
                    windows_store = 6,
                }
            }
            #endregion


            public const int ClientTypeFieldNumber = 1;
            /// <summary>
            /// The presence flag is kept apart from the value. WriteTo, SerializedSize, Equals and
            /// GetHashCode all look at the flag, so a clientType set to game differs from an unset
            /// one, even though both read back as game.
            /// </summary>
            private bool hasClientType;
            private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType clientType_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType.game;
            public bool HasClientType {
                get { return hasClientType; }
            }
            public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType ClientType {
                get { return clientType_; }
            }

            public const int DeviceFieldNumber = 2;
            private bool hasDevice;
            private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device device_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device.desktop;
            public bool HasDevice {
                get { return hasDevice; }
            }
            public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device Device {
                get { return device_; }
            }

            /// <summary>
            /// Field number 3 is the number inside wire tag 24. Changing it would break the pairing
            /// with _clientSpecsFieldTags and with peers that use the same numbering.
            /// </summary>
            public const int OsFieldNumber = 3;
            private bool hasOs;
            private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS os_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS.windows;
            public bool HasOs {
                get { return hasOs; }
            }
            public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS Os {
                get { return os_; }
            }

            public static ClientSpecs DefaultInstance {
                get { return defaultInstance; }
            }

            public override ClientSpecs DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override ClientSpecs ThisMessage {
                get { return this; }
            }

            /// <summary>
            /// ClientSpecs declares no _messageId constant and returns null here, unlike the other
            /// messages in this class. In this document it only travels as the nested client field
            /// of Credentials and Token.
            /// </summary>
            public override string MessageId {
                get {
                    return null;
                }
            }

            /// <summary>
            /// Always true, because ClientSpecs has no required fields. Credentials and Token
            /// therefore accept any nested client they receive.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Writes each set field in field-number order, and an unset field adds no bytes, so an
            /// empty ClientSpecs writes nothing at all. field_names holds the sorted names, which
            /// is why the index of a name need not match its field number.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _clientSpecsFieldNames;
                if (hasClientType) {
                    output.WriteEnum(1, field_names[0], (int) ClientType, ClientType);
                }
                if (hasDevice) {
                    output.WriteEnum(2, field_names[1], (int) Device, Device);
                }
                if (hasOs) {
                    output.WriteEnum(3, field_names[2], (int) Os, Os);
                }
            }

            /// <summary>
            /// -1 marks the size as not yet computed, since a real size is zero or more. The cache
            /// is filled on the first read and never cleared. That holds because the Builder edits
            /// a private instance until BuildPartial and copies before any later change.
            /// </summary>
            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Worked example: with clientType game (1) and os linux (3) set, each field
                    // costs one tag byte plus one varint byte, so size = 2 + 2 = 4. An unset
                    // device adds nothing. Every enum value here fits in a one-byte varint.
                    size = 0;
                    if (hasClientType) {
                        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ClientType);
                    }
                    if (hasDevice) {
                        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Device);
                    }
                    if (hasOs) {
                        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Os);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// Starts from the type's hash, so messages of different types with equal field values
            /// still tend to differ. It then XORs in each set field. An unset field leaves the hash
            /// unchanged, which keeps it in line with Equals, where unset fields must match as
            /// unset.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasClientType) hash ^= clientType_.GetHashCode();
                if (hasDevice) hash ^= device_.GetHashCode();
                if (hasOs) hash ^= os_.GetHashCode();
                return hash;
            }

            /// <summary>
            /// Two messages are equal only if each field has the same presence flag and, when
            /// present, the same value. A null reference or an object of another type gives false.
            /// </summary>
            public override bool Equals(object obj) {
                ClientSpecs other = obj as ClientSpecs;
                if (other == null) return false;
                if (hasClientType != other.hasClientType || (hasClientType && !clientType_.Equals(other.clientType_))) return false;
                if (hasDevice != other.hasDevice || (hasDevice && !device_.Equals(other.device_))) return false;
                if (hasOs != other.hasOs || (hasOs && !os_.Equals(other.os_))) return false;
                return true;
            }

            /// <summary>
            /// Passes each field's proto name, presence flag and value to the runtime's PrintField,
            /// in field-number order.
            /// </summary>
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("clientType", hasClientType, clientType_, writer);
                PrintField("device", hasDevice, device_, writer);
                PrintField("os", hasOs, os_, writer);
            }
            #region MessageLite methods

            /// <summary>
            /// Each overload runs a fresh Builder's MergeFrom over the input and finishes with
            /// BuildParsed, the runtime's build step for parsed data. The extension registry is
            /// passed along, but no message here declares extensions.
            /// </summary>
            public static ClientSpecs ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ClientSpecs ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ClientSpecs ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static ClientSpecs ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static ClientSpecs ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ClientSpecs ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            /// <summary>
            /// Reads a varint length prefix and then exactly that many bytes, so several messages
            /// can follow one another on one stream. The plain Stream overloads above read until
            /// the stream ends.
            /// </summary>
            public static ClientSpecs ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static ClientSpecs ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static ClientSpecs ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static ClientSpecs ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Returns the same instance. ClientSpecs holds only enum values and flags, so there is
            /// nothing further to freeze. NicknameResult's version differs because it owns a list.
            /// </summary>
            private ClientSpecs MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            /// <summary>
            /// ToBuilder and CreateBuilder(prototype) share the prototype until the first change.
            /// Building from an existing message therefore costs nothing until a setter or merge
            /// runs.
            /// </summary>
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(ClientSpecs prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ClientSpecs, Builder> {
                /// <summary>
                /// True while result may be shared with others: DefaultInstance, a prototype, or a
                /// message already handed out by BuildPartial. Every method that changes result
                /// calls PrepareBuilder first, and PrepareBuilder copies while this is true.
                /// </summary>
                private bool resultIsReadOnly;
                private ClientSpecs result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                /// <summary>
                /// Starts on the shared empty instance without copying. The copy happens lazily in
                /// PrepareBuilder.
                /// </summary>
                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(ClientSpecs cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy on write. When result is shared, a new empty ClientSpecs replaces it and
                /// the set fields of the old one are merged in. resultIsReadOnly must be cleared
                /// before MergeFrom, because MergeFrom calls PrepareBuilder again and would recurse
                /// without end if the flag were still true. Example: a Builder made from a message
                /// with os = mac copies it here on the first SetDevice, so the original still has
                /// only os.
                /// </summary>
                private ClientSpecs PrepareBuilder() {
                    if (resultIsReadOnly) {
                        ClientSpecs original = result;
                        result = new ClientSpecs();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                /// <summary>
                /// Exposes the message under construction to the runtime base class. Reading it
                /// forces the copy, so the base class never writes into a shared instance.
                /// </summary>
                protected override ClientSpecs MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }

                /// <summary>
                /// Drops back to the shared empty instance instead of clearing fields one by one.
                /// The next setter copies again, and a message built earlier is left untouched.
                /// </summary>
                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                /// <summary>
                /// If result is still shared, the clone may share it too. Once this Builder owns
                /// its copy, the clone gets the fields merged into a fresh Builder, so later edits
                /// on either Builder stay separate.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override ClientSpecs DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
                }

                /// <summary>
                /// Hands out result without checking IsInitialized and marks it as shared again, so
                /// a later setter copies instead of altering the returned message. A second call
                /// with no changes in between returns the same instance.
                /// </summary>
                public override ClientSpecs BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                /// <summary>
                /// Dispatches on the runtime type: a ClientSpecs goes to the typed overload, and
                /// anything else goes to the base class.
                /// </summary>
                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is ClientSpecs) {
                        return MergeFrom((ClientSpecs) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Overwrites the fields that are set in other and keeps the rest. The reference
                /// check against DefaultInstance skips the copy when there is nothing to merge; it
                /// also returns at once when PrepareBuilder merges from the default instance.
                /// Example: this builder has device tablet and other has only os ios, so the result
                /// has both tablet and ios.
                /// </summary>
                public override Builder MergeFrom(ClientSpecs other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasClientType) {
                        // Assigns through the Builder property, so the presence flag is set along
                        // with the value.
                        ClientType = other.ClientType;
                    }
                    if (other.HasDevice) {
                        Device = other.Device;
                    }
                    if (other.HasOs) {
                        Os = other.Os;
                    }
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                /// <summary>
                /// Reads tag after tag until ReadTag reports the end of input, storing known fields
                /// directly on result, which PrepareBuilder has made private to this Builder. A
                /// later occurrence of a single field overwrites an earlier one, as protocol
                /// buffers require.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        // A tag of 0 with a field name comes from inputs that name fields instead
                        // of numbering them. The name is looked up in the sorted table and
                        // replaced by its tag; an unknown name is passed to ParseUnknownField and
                        // skipped. Example: field_name "device" is found at index 1 and becomes
                        // tag 16.
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_clientSpecsFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _clientSpecsFieldTags[field_ordinal];
                            else {
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                continue;
                            }
                        }
                        switch (tag) {
                            // Field numbers start at 1, so a tag of 0 without a name can never be
                            // valid, and parsing stops with an exception.
                            case 0:
                                throw pb::InvalidProtocolBufferException.InvalidTag();
                            default: {
                                // An end-group tag ends this message when it is being read as a
                                // group inside another message, and the method returns without
                                // reading further. Any other tag this class does not know is
                                // passed to ParseUnknownField instead of failing the parse.
                                if (pb::WireFormat.IsEndGroupTag(tag)) {
                                    return this;
                                }
                                ParseUnknownField(input, extensionRegistry, tag, field_name);
                                break;
                            }
                            case 8: {
                                object unknown;
                                pb::IEnumLite enumValue = null;
                                // ReadEnum checks the number against the EnumLiteMap for
                                // ClientType. Only a listed number is stored and marks the field
                                // as present. An unlisted number, say 9, comes back through
                                // unknown and is dropped here, so HasClientType keeps whatever
                                // value it had before.
                                if (input.ReadEnum(ref enumValue, out unknown, new global::Google.ProtocolBuffers.EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType>())) {
                                    result.clientType_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType) enumValue.Number;
                                    result.hasClientType = true;
                                }
                                break;
                            }
                            case 16: {
                                object unknown;
                                pb::IEnumLite enumValue = null;
                                // Same check for Device: only 1 to 3 are stored. Any other number
                                // leaves device_ and hasDevice unchanged.
                                if (input.ReadEnum(ref enumValue, out unknown, new global::Google.ProtocolBuffers.EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device>())) {
                                    result.device_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device) enumValue.Number;
                                    result.hasDevice = true;
                                }
                                break;
                            }
                            case 24: {
                                object unknown;
                                pb::IEnumLite enumValue = null;
                                // Same check for OS: 1 to 6 are stored. A 7 leaves hasOs
                                // unchanged, and Os still reads windows unless it was set earlier.
                                if (input.ReadEnum(ref enumValue, out unknown, new global::Google.ProtocolBuffers.EnumLiteMap<global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS>())) {
                                    result.os_ = (global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS) enumValue.Number;
                                    result.hasOs = true;
                                }
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasClientType {
                    get { return result.hasClientType; }
                }
                public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType ClientType {
                    get { return result.ClientType; }
                    set { SetClientType(value); }
                }
                /// <summary>
                /// Copies on write, sets the flag and stores the value. It returns the Builder so
                /// calls can be chained, as in
                /// CreateBuilder().SetDevice(desktop).SetOs(linux).Build().
                /// </summary>
                public Builder SetClientType(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType value) {
                    PrepareBuilder();
                    result.hasClientType = true;
                    result.clientType_ = value;
                    return this;
                }
                /// <summary>
                /// Resets both the flag and the value to the field default game, matching a fresh
                /// message, so Equals and WriteTo treat the field as never set.
                /// </summary>
                public Builder ClearClientType() {
                    PrepareBuilder();
                    result.hasClientType = false;
                    result.clientType_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.ClientType.game;
                    return this;
                }

                public bool HasDevice {
                    get { return result.hasDevice; }
                }
                public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device Device {
                    get { return result.Device; }
                    set { SetDevice(value); }
                }
                /// <summary>
                /// Sets device_ and hasDevice together. Device is then written as tag 16 followed
                /// by the enum number.
                /// </summary>
                public Builder SetDevice(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device value) {
                    PrepareBuilder();
                    result.hasDevice = true;
                    result.device_ = value;
                    return this;
                }
                /// <summary>
                /// Resets the value to desktop and the flag to false, the same state as a new
                /// message.
                /// </summary>
                public Builder ClearDevice() {
                    PrepareBuilder();
                    result.hasDevice = false;
                    result.device_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.Device.desktop;
                    return this;
                }

                public bool HasOs {
                    get { return result.hasOs; }
                }
                public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS Os {
                    get { return result.Os; }
                    set { SetOs(value); }
                }
                /// <summary>
                /// Sets os_ and hasOs together. A value passed here is written as is, with no check
                /// against the listed OS numbers.
                /// </summary>
                public Builder SetOs(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS value) {
                    PrepareBuilder();
                    result.hasOs = true;
                    result.os_ = value;
                    return this;
                }
                /// <summary>
                /// Resets os_ to windows and hasOs to false, so the field is left out of the output
                /// again.
                /// </summary>
                public Builder ClearOs() {
                    PrepareBuilder();
                    result.hasOs = false;
                    result.os_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Types.OS.windows;
                    return this;
                }
            }
            /// <summary>
            /// Touches PelnerixAuthProtocol.Descriptor only for its side effect: the outer class's
            /// static constructor runs before this one completes. The result of the comparison is
            /// thrown away.
            /// </summary>
            static ClientSpecs() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Credentials : global::Google.ProtocolBuffers.GeneratedMessageLite<Credentials, Credentials.Builder> {
            /// <summary>
            /// Login and password of the "pelnerix-login-password" scheme. When encrypted is true each is
            /// the salt from EncryptionDetails followed by the text, encrypted with the certificate there.
            /// </summary>
            private Credentials() { }
            /// <summary>
            /// Empty Credentials with login and password unset, so it fails IsInitialized. It
            /// serves only as a Builder's starting point and as MergeFrom's marker for nothing to
            /// merge.
            /// </summary>
            private static readonly Credentials defaultInstance = new Credentials().MakeReadOnly();
            /// <summary>
            /// Sorted names with their tags paired by index: client 34 (field 4, length-delimited,
            /// 4×8+2), encrypted 24 (field 3, varint, 3×8+0), login 10 (1×8+2) and password 18
            /// (2×8+2).
            /// </summary>
            private static readonly string[] _credentialsFieldNames = new string[] { "client", "encrypted", "login", "password" };
            private static readonly uint[] _credentialsFieldTags = new uint[] { 34, 24, 10, 18 };
            /// <summary>
            /// Returned by MessageId as this type's identifier. It is a fixed constant of the type,
            /// not a per-message value.
            /// </summary>
            public const string _messageId = "d01c876d-bf7a-40d9-8076-9713cc33ceee";

            public const int LoginFieldNumber = 1;
            private bool hasLogin;
            /// <summary>
            /// Held as bytes rather than a string, so data that is not valid text travels
            /// unchanged. The default is the empty ByteString, and the setter refuses null, so
            /// login_ is never null.
            /// </summary>
            private pb::ByteString login_ = pb::ByteString.Empty;
            public bool HasLogin {
                get { return hasLogin; }
            }
            public pb::ByteString Login {
                get { return login_; }
            }

            public const int PasswordFieldNumber = 2;
            private bool hasPassword;
            private pb::ByteString password_ = pb::ByteString.Empty;
            public bool HasPassword {
                get { return hasPassword; }
            }
            public pb::ByteString Password {
                get { return password_; }
            }

            public const int EncryptedFieldNumber = 3;
            private bool hasEncrypted;
            /// <summary>
            /// Plain bool with its own presence flag. An unset encrypted and an encrypted set to
            /// false both read false, but only the set one is written, as tag 24 plus one byte.
            /// </summary>
            private bool encrypted_;
            public bool HasEncrypted {
                get { return hasEncrypted; }
            }
            public bool Encrypted {
                get { return encrypted_; }
            }

            public const int ClientFieldNumber = 4;
            private bool hasClient;
            /// <summary>
            /// Null until a client is set. The Client property substitutes
            /// ClientSpecs.DefaultInstance, so callers get an object with all fields unset instead
            /// of null and must use HasClient to learn whether a client was sent.
            /// </summary>
            private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs client_;
            public bool HasClient {
                get { return hasClient; }
            }
            public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
                get { return client_ ?? global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
            }

            public static Credentials DefaultInstance {
                get { return defaultInstance; }
            }

            public override Credentials DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override Credentials ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// login and password are required, encrypted is optional, and a nested client is
            /// checked only when present. Example: a message with login and client but no password
            /// is not initialized, while one with only login and password is.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasLogin) return false;
                    if (!hasPassword) return false;
                    if (HasClient) {
                        if (!Client.IsInitialized) return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Writes fields 1 to 4 in number order. The field_names indices follow the sorted
            /// table, so login (field 1) uses field_names[2] and client (field 4) uses
            /// field_names[0]. The nested client is written with its own length prefix.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _credentialsFieldNames;
                if (hasLogin) {
                    output.WriteBytes(1, field_names[2], Login);
                }
                if (hasPassword) {
                    output.WriteBytes(2, field_names[3], Password);
                }
                if (hasEncrypted) {
                    output.WriteBool(3, field_names[1], Encrypted);
                }
                if (hasClient) {
                    output.WriteMessage(4, field_names[0], Client);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Example: a 5-byte login, a 20-byte password and encrypted true without a
                    // client give (1+1+5) + (1+1+20) + (1+1) = 31 bytes. For a client,
                    // ComputeMessageSize adds the tag, a length varint and the nested size.
                    size = 0;
                    if (hasLogin) {
                        size += pb::CodedOutputStream.ComputeBytesSize(1, Login);
                    }
                    if (hasPassword) {
                        size += pb::CodedOutputStream.ComputeBytesSize(2, Password);
                    }
                    if (hasEncrypted) {
                        size += pb::CodedOutputStream.ComputeBoolSize(3, Encrypted);
                    }
                    if (hasClient) {
                        size += pb::CodedOutputStream.ComputeMessageSize(4, Client);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasLogin) hash ^= login_.GetHashCode();
                if (hasPassword) hash ^= password_.GetHashCode();
                if (hasEncrypted) hash ^= encrypted_.GetHashCode();
                // client_ is only read when hasClient is true. ClearClient resets the two
                // together, and every setter refuses null, so the flag is never true while client_
                // is null.
                if (hasClient) hash ^= client_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                Credentials other = obj as Credentials;
                if (other == null) return false;
                if (hasLogin != other.hasLogin || (hasLogin && !login_.Equals(other.login_))) return false;
                if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
                if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
                // Nested clients are compared with ClientSpecs.Equals, so two Credentials match
                // only when the same ClientSpecs fields are set to the same values.
                if (hasClient != other.hasClient || (hasClient && !client_.Equals(other.client_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("login", hasLogin, login_, writer);
                PrintField("password", hasPassword, password_, writer);
                PrintField("encrypted", hasEncrypted, encrypted_, writer);
                PrintField("client", hasClient, client_, writer);
            }
            #region MessageLite methods

            /// <summary>
            /// Parsing ends in BuildParsed. A payload missing login or password produces a message
            /// whose IsInitialized is false.
            /// </summary>
            public static Credentials ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Credentials ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Credentials ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Credentials ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Credentials ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Credentials ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            /// <summary>
            /// Delimited form: a length varint, then the Credentials bytes. This lets a Credentials
            /// share a stream with other messages.
            /// </summary>
            public static Credentials ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Credentials ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Credentials ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Credentials ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze here: ByteString values cannot be changed, and the nested
            /// ClientSpecs is already built when it is stored.
            /// </summary>
            private Credentials MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Credentials prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Credentials, Builder> {
                private bool resultIsReadOnly;
                private Credentials result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Credentials cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Same copy on write as in ClientSpecs. The merge copies login, password and
                /// encrypted by value and the client through MergeClient, which on a fresh copy
                /// simply stores the same ClientSpecs reference.
                /// </summary>
                private Credentials PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Credentials original = result;
                        result = new Credentials();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override Credentials MessageBeingBuilt {
                    get { return PrepareBuilder(); }
                }

                public override Builder Clear() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                /// <summary>
                /// A clone of a Builder that owns its copy gets the fields merged into a new
                /// Builder, so login and password bytes are shared by reference but cannot be
                /// changed.
                /// </summary>
                public override Builder Clone() {
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override Credentials DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials.DefaultInstance; }
                }

                /// <summary>
                /// Returns result even when login or password is missing. Callers that need the
                /// required fields enforced must use the runtime's Build, which checks
                /// IsInitialized.
                /// </summary>
                public override Credentials BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Credentials) {
                        return MergeFrom((Credentials) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Example: merging an other that has only a password into a builder holding login
                /// and password replaces the password and keeps the login. A client in other is
                /// merged field by field, not replaced.
                /// </summary>
                public override Builder MergeFrom(Credentials other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Credentials.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasLogin) {
                        Login = other.Login;
                    }
                    if (other.HasPassword) {
                        Password = other.Password;
                    }
                    if (other.HasEncrypted) {
                        Encrypted = other.Encrypted;
                    }
                    if (other.HasClient) {
                        MergeClient(other.Client);
                    }
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                /// <summary>
                /// Reads fields by wire tag. Bytes fields go straight into result's backing fields
                /// through ref, and each presence flag takes the return value of the read call.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_credentialsFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _credentialsFieldTags[field_ordinal];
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
                                // ReadBytes writes into login_ and returns whether a value was
                                // read; that result becomes the presence flag.
                                result.hasLogin = input.ReadBytes(ref result.login_);
                                break;
                            }
                            case 18: {
                                result.hasPassword = input.ReadBytes(ref result.password_);
                                break;
                            }
                            case 24: {
                                // Field 3 arrives as a varint. ReadBool turns any nonzero value
                                // into true and zero into false.
                                result.hasEncrypted = input.ReadBool(ref result.encrypted_);
                                break;
                            }
                            case 34: {
                                // The nested client starts from the client already held, if any,
                                // so two occurrences of field 4 in one input merge rather than the
                                // second replacing the first. This is the protocol buffer rule for
                                // a repeated embedded message field.
                                global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder subBuilder = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder();
                                if (result.hasClient) {
                                    subBuilder.MergeFrom(Client);
                                }
                                // ReadMessage reads the length prefix and parses exactly that many
                                // bytes into subBuilder, so nested fields cannot run into the
                                // outer ones.
                                input.ReadMessage(subBuilder, extensionRegistry);
                                // BuildPartial rather than Build: the nested message is not
                                // checked at this point. Credentials.IsInitialized checks it later
                                // through Client.IsInitialized.
                                Client = subBuilder.BuildPartial();
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasLogin {
                    get { return result.hasLogin; }
                }
                public pb::ByteString Login {
                    get { return result.Login; }
                    set { SetLogin(value); }
                }
                /// <summary>
                /// Rejects null through ThrowHelper before copying, so login_ is never null. Any
                /// ByteString that is not null, including one of length zero, marks the field
                /// present.
                /// </summary>
                public Builder SetLogin(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasLogin = true;
                    result.login_ = value;
                    return this;
                }
                public Builder ClearLogin() {
                    PrepareBuilder();
                    result.hasLogin = false;
                    result.login_ = pb::ByteString.Empty;
                    return this;
                }

                public bool HasPassword {
                    get { return result.hasPassword; }
                }
                public pb::ByteString Password {
                    get { return result.Password; }
                    set { SetPassword(value); }
                }
                /// <summary>
                /// Same rule as SetLogin: null is refused, and any other ByteString is stored and
                /// marks password as present, which IsInitialized needs.
                /// </summary>
                public Builder SetPassword(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasPassword = true;
                    result.password_ = value;
                    return this;
                }
                public Builder ClearPassword() {
                    PrepareBuilder();
                    result.hasPassword = false;
                    result.password_ = pb::ByteString.Empty;
                    return this;
                }

                public bool HasEncrypted {
                    get { return result.hasEncrypted; }
                }
                public bool Encrypted {
                    get { return result.Encrypted; }
                    set { SetEncrypted(value); }
                }
                /// <summary>
                /// Sets the flag even for false, so SetEncrypted(false) writes tag 24 with a zero
                /// byte, while an unset field writes nothing.
                /// </summary>
                public Builder SetEncrypted(bool value) {
                    PrepareBuilder();
                    result.hasEncrypted = true;
                    result.encrypted_ = value;
                    return this;
                }
                public Builder ClearEncrypted() {
                    PrepareBuilder();
                    result.hasEncrypted = false;
                    result.encrypted_ = false;
                    return this;
                }

                public bool HasClient {
                    get { return result.hasClient; }
                }
                public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
                    get { return result.Client; }
                    set { SetClient(value); }
                }
                /// <summary>
                /// Stores the given message as is. Unlike MergeClient, it replaces any client held
                /// before completely.
                /// </summary>
                public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasClient = true;
                    result.client_ = value;
                    return this;
                }
                /// <summary>
                /// Calls Build on the nested builder, which checks IsInitialized. ClientSpecs has
                /// no required fields, so that check cannot fail here.
                /// </summary>
                public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasClient = true;
                    result.client_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// Merges into the held client when one is set and is not the shared empty
                /// instance; otherwise value is stored directly, since merging into an empty
                /// message would give the same fields. Example: held {device tablet} plus value {os
                /// android} gives {device tablet, os android}; held {device tablet} plus value
                /// {device desktop} gives {device desktop}.
                /// </summary>
                public Builder MergeClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasClient &&
                        result.client_ != global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) {
                        result.client_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder(result.client_).MergeFrom(value).BuildPartial();
                    } else {
                        result.client_ = value;
                    }
                    result.hasClient = true;
                    return this;
                }
                /// <summary>
                /// Sets client_ back to null together with the flag. Client then reads the shared
                /// empty ClientSpecs again.
                /// </summary>
                public Builder ClearClient() {
                    PrepareBuilder();
                    result.hasClient = false;
                    result.client_ = null;
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class's static constructor has run before Credentials
            /// is used.
            /// </summary>
            static Credentials() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class EncryptionDetails : global::Google.ProtocolBuffers.GeneratedMessageLite<EncryptionDetails, EncryptionDetails.Builder> {
            /// <summary>
            /// Server's answer to EncryptionDetailsRequest: the certificate (X.509 public key) to encrypt
            /// credentials with, and the salt to put in front of each encrypted value.
            /// </summary>
            private EncryptionDetails() { }
            /// <summary>
            /// Empty EncryptionDetails with neither cert nor salt set, so it fails IsInitialized.
            /// It serves as the Builder's starting point.
            /// </summary>
            private static readonly EncryptionDetails defaultInstance = new EncryptionDetails().MakeReadOnly();
            /// <summary>
            /// cert (field 1) and salt (field 2) are both length-delimited, so their tags are 1×8+2
            /// = 10 and 2×8+2 = 18. Sorting happens to leave the names in field order.
            /// </summary>
            private static readonly string[] _encryptionDetailsFieldNames = new string[] { "cert", "salt" };
            private static readonly uint[] _encryptionDetailsFieldTags = new uint[] { 10, 18 };
            /// <summary>
            /// Identifier returned by MessageId for this type, fixed for every instance.
            /// </summary>
            public const string _messageId = "4f12223a-03d4-41a0-b106-398664bc57be";

            public const int CertFieldNumber = 1;
            private bool hasCert;
            /// <summary>
            /// Raw certificate bytes, kept as a ByteString because the content is binary. It is the
            /// empty ByteString until set and never null.
            /// </summary>
            private pb::ByteString cert_ = pb::ByteString.Empty;
            public bool HasCert {
                get { return hasCert; }
            }
            public pb::ByteString Cert {
                get { return cert_; }
            }

            public const int SaltFieldNumber = 2;
            private bool hasSalt;
            /// <summary>
            /// A string field, encoded as UTF-8 on the wire by the runtime, so the salt arrives as
            /// text rather than as raw bytes.
            /// </summary>
            private string salt_ = "";
            public bool HasSalt {
                get { return hasSalt; }
            }
            public string Salt {
                get { return salt_; }
            }

            public static EncryptionDetails DefaultInstance {
                get { return defaultInstance; }
            }

            public override EncryptionDetails DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override EncryptionDetails ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// Both fields are required. An answer lacking either cert or salt is not initialized.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasCert) return false;
                    if (!hasSalt) return false;
                    return true;
                }
            }

            /// <summary>
            /// Names and field numbers line up here: cert is field_names[0] and salt is
            /// field_names[1], because sorting leaves them in field order.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _encryptionDetailsFieldNames;
                if (hasCert) {
                    output.WriteBytes(1, field_names[0], Cert);
                }
                if (hasSalt) {
                    output.WriteString(2, field_names[1], Salt);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Example: a 300-byte certificate and a salt of 16 ASCII characters give (1 +
                    // 2 + 300) + (1 + 1 + 16) = 321. The length 300 needs a two-byte varint
                    // because it exceeds 127.
                    size = 0;
                    if (hasCert) {
                        size += pb::CodedOutputStream.ComputeBytesSize(1, Cert);
                    }
                    if (hasSalt) {
                        size += pb::CodedOutputStream.ComputeStringSize(2, Salt);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasCert) hash ^= cert_.GetHashCode();
                if (hasSalt) hash ^= salt_.GetHashCode();
                return hash;
            }

            /// <summary>
            /// cert is compared byte for byte through ByteString.Equals, and salt by ordinal string
            /// equality.
            /// </summary>
            public override bool Equals(object obj) {
                EncryptionDetails other = obj as EncryptionDetails;
                if (other == null) return false;
                if (hasCert != other.hasCert || (hasCert && !cert_.Equals(other.cert_))) return false;
                if (hasSalt != other.hasSalt || (hasSalt && !salt_.Equals(other.salt_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("cert", hasCert, cert_, writer);
                PrintField("salt", hasSalt, salt_, writer);
            }
            #region MessageLite methods

            /// <summary>
            /// A reply missing cert or salt still runs through MergeFrom, and its missing parts
            /// then show in IsInitialized.
            /// </summary>
            public static EncryptionDetails ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetails ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static EncryptionDetails ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static EncryptionDetails ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: both fields hold values that cannot be changed.
            /// </summary>
            private EncryptionDetails MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(EncryptionDetails prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<EncryptionDetails, Builder> {
                private bool resultIsReadOnly;
                private EncryptionDetails result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(EncryptionDetails cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy on write as in the other Builders. Merging from the shared default is a
                /// no-op, so a fresh Builder's first setter only allocates an empty
                /// EncryptionDetails.
                /// </summary>
                private EncryptionDetails PrepareBuilder() {
                    if (resultIsReadOnly) {
                        EncryptionDetails original = result;
                        result = new EncryptionDetails();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override EncryptionDetails MessageBeingBuilt {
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

                public override EncryptionDetails DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails.DefaultInstance; }
                }

                /// <summary>
                /// Returns the message even when cert or salt is missing; only Build enforces the
                /// required fields.
                /// </summary>
                public override EncryptionDetails BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is EncryptionDetails) {
                        return MergeFrom((EncryptionDetails) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// A set cert or salt in other replaces the held one; the merge goes through the
                /// property setters, so their null checks still apply.
                /// </summary>
                public override Builder MergeFrom(EncryptionDetails other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetails.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasCert) {
                        Cert = other.Cert;
                    }
                    if (other.HasSalt) {
                        Salt = other.Salt;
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
                            int field_ordinal = global::System.Array.BinarySearch(_encryptionDetailsFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _encryptionDetailsFieldTags[field_ordinal];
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
                                // cert is read as raw bytes into cert_, and the flag is whatever
                                // ReadBytes returns.
                                result.hasCert = input.ReadBytes(ref result.cert_);
                                break;
                            }
                            case 18: {
                                // ReadString decodes the UTF-8 bytes into salt_. A second salt in
                                // the same input replaces the first.
                                result.hasSalt = input.ReadString(ref result.salt_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasCert {
                    get { return result.hasCert; }
                }
                public pb::ByteString Cert {
                    get { return result.Cert; }
                    set { SetCert(value); }
                }
                /// <summary>
                /// Refuses null and stores the ByteString by reference; any length is accepted.
                /// </summary>
                public Builder SetCert(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasCert = true;
                    result.cert_ = value;
                    return this;
                }
                public Builder ClearCert() {
                    PrepareBuilder();
                    result.hasCert = false;
                    result.cert_ = pb::ByteString.Empty;
                    return this;
                }

                public bool HasSalt {
                    get { return result.hasSalt; }
                }
                public string Salt {
                    get { return result.Salt; }
                    set { SetSalt(value); }
                }
                /// <summary>
                /// Refuses null. Any other string is stored and marks salt present, which
                /// IsInitialized requires.
                /// </summary>
                public Builder SetSalt(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasSalt = true;
                    result.salt_ = value;
                    return this;
                }
                public Builder ClearSalt() {
                    PrepareBuilder();
                    result.hasSalt = false;
                    result.salt_ = "";
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up before EncryptionDetails.
            /// </summary>
            static EncryptionDetails() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class EncryptionDetailsRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<EncryptionDetailsRequest, EncryptionDetailsRequest.Builder> {
            /// <summary>
            /// Asks the server for EncryptionDetails. It has no fields.
            /// </summary>
            private EncryptionDetailsRequest() { }
            /// <summary>
            /// Empty instance. Because the message has no fields, every EncryptionDetailsRequest
            /// has the same content as this one.
            /// </summary>
            private static readonly EncryptionDetailsRequest defaultInstance = new EncryptionDetailsRequest().MakeReadOnly();
            /// <summary>
            /// Both tables are empty, so any field name met in the parse loop misses the binary
            /// search and is skipped.
            /// </summary>
            private static readonly string[] _encryptionDetailsRequestFieldNames = new string[] {  };
            private static readonly uint[] _encryptionDetailsRequestFieldTags = new uint[] {  };
            /// <summary>
            /// Identifier returned by MessageId. With no fields, this identifier is all that tells
            /// the request apart from other empty messages.
            /// </summary>
            public const string _messageId = "acdb5b3a-3e33-427f-bbb7-7543b74e2a7b";

            public static EncryptionDetailsRequest DefaultInstance {
                get { return defaultInstance; }
            }

            public override EncryptionDetailsRequest DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override EncryptionDetailsRequest ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// No fields, so nothing is required and the message is always complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Writes nothing: the body of this request serializes to zero bytes.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _encryptionDetailsRequestFieldNames;
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Always 0 after the first read. The cache still uses the -1 convention of the
                    // other messages.
                    size = 0;
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            /// <summary>
            /// The hash depends only on the type, matching Equals, which treats all instances of
            /// this type as equal.
            /// </summary>
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                return hash;
            }

            /// <summary>
            /// Any two EncryptionDetailsRequest instances are equal; only null or another type
            /// gives false.
            /// </summary>
            public override bool Equals(object obj) {
                EncryptionDetailsRequest other = obj as EncryptionDetailsRequest;
                if (other == null) return false;
                return true;
            }

            /// <summary>
            /// Prints nothing, because there are no fields.
            /// </summary>
            public override void PrintTo(global::System.IO.TextWriter writer) {
            }
            #region MessageLite methods

            /// <summary>
            /// Any input parses: every tag other than 0 is skipped as unknown, so even a body that
            /// is not empty yields a request equal to the default.
            /// </summary>
            public static EncryptionDetailsRequest ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static EncryptionDetailsRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze in a message without fields.
            /// </summary>
            private EncryptionDetailsRequest MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(EncryptionDetailsRequest prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<EncryptionDetailsRequest, Builder> {
                private bool resultIsReadOnly;
                private EncryptionDetailsRequest result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(EncryptionDetailsRequest cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copies on write like the others, even though there is no field to change
                /// afterwards.
                /// </summary>
                private EncryptionDetailsRequest PrepareBuilder() {
                    if (resultIsReadOnly) {
                        EncryptionDetailsRequest original = result;
                        result = new EncryptionDetailsRequest();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override EncryptionDetailsRequest MessageBeingBuilt {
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

                public override EncryptionDetailsRequest DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance; }
                }

                /// <summary>
                /// Returns the shared instance when nothing was changed, or the Builder's own copy
                /// otherwise; both have the same empty content.
                /// </summary>
                public override EncryptionDetailsRequest BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is EncryptionDetailsRequest) {
                        return MergeFrom((EncryptionDetailsRequest) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Still calls PrepareBuilder, so merging any instance other than DefaultInstance
                /// makes the Builder own a fresh instance even though no field changes.
                /// </summary>
                public override Builder MergeFrom(EncryptionDetailsRequest other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.EncryptionDetailsRequest.DefaultInstance) return this;
                    PrepareBuilder();
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                /// <summary>
                /// Only the control cases exist: tag 0 without a name throws, an end-group tag
                /// returns, and anything else is skipped.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_encryptionDetailsRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _encryptionDetailsRequestFieldTags[field_ordinal];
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
                        }
                    }


                    return this;
                }

            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up first.
            /// </summary>
            static EncryptionDetailsRequest() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Token : global::Google.ProtocolBuffers.GeneratedMessageLite<Token, Token.Builder> {
            /// <summary>
            /// API token of the "pelnerix-token" scheme, encrypted like Credentials when encrypted is true.
            /// The token property is Token_ because a member cannot share its class's name.
            /// </summary>
            private Token() { }
            /// <summary>
            /// Empty Token with no token set, so it fails IsInitialized.
            /// </summary>
            private static readonly Token defaultInstance = new Token().MakeReadOnly();
            /// <summary>
            /// Sorted names with paired tags: client 26 (field 3, 3×8+2), encrypted 16 (field 2,
            /// 2×8+0) and token 10 (field 1, 1×8+2). The numbers differ from Credentials, where
            /// encrypted is 3 and client is 4, so neither message can be read with the other's
            /// tables.
            /// </summary>
            private static readonly string[] _tokenFieldNames = new string[] { "client", "encrypted", "token" };
            private static readonly uint[] _tokenFieldTags = new uint[] { 26, 16, 10 };
            /// <summary>
            /// Identifier returned by MessageId for every Token.
            /// </summary>
            public const string _messageId = "e2946f84-93cc-4360-8e66-7ad37d9c62f1";

            public const int Token_FieldNumber = 1;
            /// <summary>
            /// The private members keep the plain names hasToken and token_; only the public
            /// members carry the trailing underscore.
            /// </summary>
            private bool hasToken;
            private pb::ByteString token_ = pb::ByteString.Empty;
            public bool HasToken_ {
                get { return hasToken; }
            }
            public pb::ByteString Token_ {
                get { return token_; }
            }

            public const int EncryptedFieldNumber = 2;
            private bool hasEncrypted;
            private bool encrypted_;
            public bool HasEncrypted {
                get { return hasEncrypted; }
            }
            public bool Encrypted {
                get { return encrypted_; }
            }

            public const int ClientFieldNumber = 3;
            private bool hasClient;
            /// <summary>
            /// Null until set, exactly as in Credentials; Client returns
            /// ClientSpecs.DefaultInstance in its place.
            /// </summary>
            private global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs client_;
            public bool HasClient {
                get { return hasClient; }
            }
            public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
                get { return client_ ?? global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance; }
            }

            public static Token DefaultInstance {
                get { return defaultInstance; }
            }

            public override Token DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override Token ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// Only the token is required. encrypted and client are optional, and client is checked
            /// only when it was sent.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasToken) return false;
                    if (HasClient) {
                        if (!Client.IsInitialized) return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Writes token, encrypted and client in field order. The names index the sorted table,
            /// so token uses field_names[2].
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _tokenFieldNames;
                if (hasToken) {
                    output.WriteBytes(1, field_names[2], Token_);
                }
                if (hasEncrypted) {
                    output.WriteBool(2, field_names[1], Encrypted);
                }
                if (hasClient) {
                    output.WriteMessage(3, field_names[0], Client);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Example: a 32-byte token, encrypted true and client {device smartphone} give
                    // (1+1+32) + (1+1) + (1+1+2) = 40 bytes. The nested ClientSpecs holds one enum
                    // field, which takes two bytes.
                    size = 0;
                    if (hasToken) {
                        size += pb::CodedOutputStream.ComputeBytesSize(1, Token_);
                    }
                    if (hasEncrypted) {
                        size += pb::CodedOutputStream.ComputeBoolSize(2, Encrypted);
                    }
                    if (hasClient) {
                        size += pb::CodedOutputStream.ComputeMessageSize(3, Client);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasToken) hash ^= token_.GetHashCode();
                if (hasEncrypted) hash ^= encrypted_.GetHashCode();
                // Dereferences client_ only when hasClient is true; the setters never leave the
                // flag true with a null value.
                if (hasClient) hash ^= client_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                Token other = obj as Token;
                if (other == null) return false;
                if (hasToken != other.hasToken || (hasToken && !token_.Equals(other.token_))) return false;
                if (hasEncrypted != other.hasEncrypted || (hasEncrypted && !encrypted_.Equals(other.encrypted_))) return false;
                // The tokens are compared byte for byte, and the nested clients through
                // ClientSpecs.Equals.
                if (hasClient != other.hasClient || (hasClient && !client_.Equals(other.client_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("token", hasToken, token_, writer);
                PrintField("encrypted", hasEncrypted, encrypted_, writer);
                PrintField("client", hasClient, client_, writer);
            }
            #region MessageLite methods

            public static Token ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Token ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Token ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static Token ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static Token ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Token ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static Token ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static Token ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static Token ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static Token ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: the token bytes cannot be changed, and the client is already
            /// built.
            /// </summary>
            private Token MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Token prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<Token, Builder> {
                private bool resultIsReadOnly;
                private Token result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(Token cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy on write; the merge copies token and encrypted, and stores the client
                /// reference through MergeClient.
                /// </summary>
                private Token PrepareBuilder() {
                    if (resultIsReadOnly) {
                        Token original = result;
                        result = new Token();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override Token MessageBeingBuilt {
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

                public override Token DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.DefaultInstance; }
                }

                /// <summary>
                /// Returns the message even without a token; Build is the path that enforces the
                /// required field.
                /// </summary>
                public override Token BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Token) {
                        return MergeFrom((Token) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// token and encrypted from other overwrite the held values, and client merges
                /// through MergeClient. An unset token in other leaves the held one in place.
                /// </summary>
                public override Builder MergeFrom(Token other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Token.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasToken_) {
                        Token_ = other.Token_;
                    }
                    if (other.HasEncrypted) {
                        Encrypted = other.Encrypted;
                    }
                    if (other.HasClient) {
                        MergeClient(other.Client);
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
                            int field_ordinal = global::System.Array.BinarySearch(_tokenFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _tokenFieldTags[field_ordinal];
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
                                // ReadBytes fills token_, and its return value sets the presence
                                // flag.
                                result.hasToken = input.ReadBytes(ref result.token_);
                                break;
                            }
                            case 16: {
                                // encrypted is field 2 here, read as a varint; any nonzero value
                                // becomes true.
                                result.hasEncrypted = input.ReadBool(ref result.encrypted_);
                                break;
                            }
                            // Same nested-message handling as in Credentials, but under tag 26: an
                            // earlier client is merged with the new bytes, and the result is built
                            // without a check.
                            case 26: {
                                global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder subBuilder = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder();
                                if (result.hasClient) {
                                    subBuilder.MergeFrom(Client);
                                }
                                input.ReadMessage(subBuilder, extensionRegistry);
                                Client = subBuilder.BuildPartial();
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasToken_ {
                    get { return result.hasToken; }
                }
                public pb::ByteString Token_ {
                    get { return result.Token_; }
                    set { SetToken_(value); }
                }
                /// <summary>
                /// Refuses null; any other ByteString is stored and marks the token present, which
                /// IsInitialized needs.
                /// </summary>
                public Builder SetToken_(pb::ByteString value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasToken = true;
                    result.token_ = value;
                    return this;
                }
                public Builder ClearToken_() {
                    PrepareBuilder();
                    result.hasToken = false;
                    result.token_ = pb::ByteString.Empty;
                    return this;
                }

                public bool HasEncrypted {
                    get { return result.hasEncrypted; }
                }
                public bool Encrypted {
                    get { return result.Encrypted; }
                    set { SetEncrypted(value); }
                }
                /// <summary>
                /// Sets the flag even for false, so the field is written as tag 16 with a zero
                /// byte.
                /// </summary>
                public Builder SetEncrypted(bool value) {
                    PrepareBuilder();
                    result.hasEncrypted = true;
                    result.encrypted_ = value;
                    return this;
                }
                public Builder ClearEncrypted() {
                    PrepareBuilder();
                    result.hasEncrypted = false;
                    result.encrypted_ = false;
                    return this;
                }

                public bool HasClient {
                    get { return result.hasClient; }
                }
                public global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs Client {
                    get { return result.Client; }
                    set { SetClient(value); }
                }
                /// <summary>
                /// Replaces any held client with the given message.
                /// </summary>
                public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasClient = true;
                    result.client_ = value;
                    return this;
                }
                public Builder SetClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.Builder builderForValue) {
                    pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
                    PrepareBuilder();
                    result.hasClient = true;
                    result.client_ = builderForValue.Build();
                    return this;
                }
                /// <summary>
                /// Merges field by field when a client that is not the shared empty one is already
                /// held; otherwise stores value as is.
                /// </summary>
                public Builder MergeClient(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    if (result.hasClient &&
                        result.client_ != global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.DefaultInstance) {
                        result.client_ = global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.ClientSpecs.CreateBuilder(result.client_).MergeFrom(value).BuildPartial();
                    } else {
                        result.client_ = value;
                    }
                    result.hasClient = true;
                    return this;
                }
                /// <summary>
                /// Resets the flag and client_ together; Client falls back to the shared empty
                /// ClientSpecs.
                /// </summary>
                public Builder ClearClient() {
                    PrepareBuilder();
                    result.hasClient = false;
                    result.client_ = null;
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up before Token.
            /// </summary>
            static Token() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class AuthSuccess : global::Google.ProtocolBuffers.GeneratedMessageLite<AuthSuccess, AuthSuccess.Builder> {
            /// <summary>
            /// Sent once the credentials are accepted, with the account's nickname.
            /// </summary>
            private AuthSuccess() { }
            /// <summary>
            /// Empty AuthSuccess. It is already complete, because nickName is optional.
            /// </summary>
            private static readonly AuthSuccess defaultInstance = new AuthSuccess().MakeReadOnly();
            /// <summary>
            /// One field, nickName, whose tag 10 is field 1 with the length-delimited wire type
            /// (1×8+2).
            /// </summary>
            private static readonly string[] _authSuccessFieldNames = new string[] { "nickName" };
            private static readonly uint[] _authSuccessFieldTags = new uint[] { 10 };
            public const string _messageId = "c9e99f46-1456-46fe-836b-1601f8109c65";

            public const int NickNameFieldNumber = 1;
            private bool hasNickName;
            /// <summary>
            /// NickName reads this field default while HasNickName is false, so presence must be
            /// checked with HasNickName.
            /// </summary>
            private string nickName_ = "";
            public bool HasNickName {
                get { return hasNickName; }
            }
            public string NickName {
                get { return nickName_; }
            }

            public static AuthSuccess DefaultInstance {
                get { return defaultInstance; }
            }

            public override AuthSuccess DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override AuthSuccess ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// Always true: nickName is optional, so an AuthSuccess without it still parses and
            /// builds.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Writes the nickname only when set; an AuthSuccess without it has a body of zero
            /// bytes.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _authSuccessFieldNames;
                if (hasNickName) {
                    output.WriteString(1, field_names[0], NickName);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Example: a nickname of 12 ASCII characters gives 1 + 1 + 12 = 14 bytes.
                    // Characters outside ASCII take 2 to 4 UTF-8 bytes each, and ComputeStringSize
                    // counts bytes, not characters.
                    size = 0;
                    if (hasNickName) {
                        size += pb::CodedOutputStream.ComputeStringSize(1, NickName);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasNickName) hash ^= nickName_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                AuthSuccess other = obj as AuthSuccess;
                if (other == null) return false;
                // Compares the nickname ordinally, so names that differ only in letter case are
                // different.
                if (hasNickName != other.hasNickName || (hasNickName && !nickName_.Equals(other.nickName_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("nickName", hasNickName, nickName_, writer);
            }
            #region MessageLite methods

            public static AuthSuccess ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static AuthSuccess ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static AuthSuccess ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static AuthSuccess ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static AuthSuccess ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static AuthSuccess ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static AuthSuccess ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static AuthSuccess ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static AuthSuccess ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static AuthSuccess ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: a string cannot be changed.
            /// </summary>
            private AuthSuccess MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(AuthSuccess prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<AuthSuccess, Builder> {
                private bool resultIsReadOnly;
                private AuthSuccess result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(AuthSuccess cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy on write, as in the other Builders.
                /// </summary>
                private AuthSuccess PrepareBuilder() {
                    if (resultIsReadOnly) {
                        AuthSuccess original = result;
                        result = new AuthSuccess();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override AuthSuccess MessageBeingBuilt {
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

                public override AuthSuccess DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess.DefaultInstance; }
                }

                public override AuthSuccess BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is AuthSuccess) {
                        return MergeFrom((AuthSuccess) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// A set nickname in other replaces the held one; an unset one changes nothing.
                /// </summary>
                public override Builder MergeFrom(AuthSuccess other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.AuthSuccess.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasNickName) {
                        NickName = other.NickName;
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
                            int field_ordinal = global::System.Array.BinarySearch(_authSuccessFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _authSuccessFieldTags[field_ordinal];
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
                                // ReadString decodes the UTF-8 bytes into nickName_ and returns
                                // whether a value was read.
                                result.hasNickName = input.ReadString(ref result.nickName_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasNickName {
                    get { return result.hasNickName; }
                }
                public string NickName {
                    get { return result.NickName; }
                    set { SetNickName(value); }
                }
                /// <summary>
                /// Refuses null; any other string marks the nickname present.
                /// </summary>
                public Builder SetNickName(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasNickName = true;
                    result.nickName_ = value;
                    return this;
                }
                public Builder ClearNickName() {
                    PrepareBuilder();
                    result.hasNickName = false;
                    result.nickName_ = "";
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up before AuthSuccess.
            /// </summary>
            static AuthSuccess() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class NicknameRequest : global::Google.ProtocolBuffers.GeneratedMessageLite<NicknameRequest, NicknameRequest.Builder> {
            /// <summary>
            /// The account has no nickname yet: the client must answer with NicknameResponse.
            /// </summary>
            private NicknameRequest() { }
            /// <summary>
            /// Empty instance; every NicknameRequest has the same empty content.
            /// </summary>
            private static readonly NicknameRequest defaultInstance = new NicknameRequest().MakeReadOnly();
            private static readonly string[] _nicknameRequestFieldNames = new string[] {  };
            private static readonly uint[] _nicknameRequestFieldTags = new uint[] {  };
            /// <summary>
            /// Identifier returned by MessageId; with no fields, it is the whole content of the
            /// request.
            /// </summary>
            public const string _messageId = "f9163d54-1070-4e7d-afc9-d9c1250127d9";

            public static NicknameRequest DefaultInstance {
                get { return defaultInstance; }
            }

            public override NicknameRequest DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override NicknameRequest ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// No fields, so the request is always complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    return true;
                }
            }

            /// <summary>
            /// Writes nothing; the body is zero bytes long.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _nicknameRequestFieldNames;
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                return hash;
            }

            /// <summary>
            /// Any two NicknameRequest instances are equal.
            /// </summary>
            public override bool Equals(object obj) {
                NicknameRequest other = obj as NicknameRequest;
                if (other == null) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
            }
            #region MessageLite methods

            /// <summary>
            /// Parses any input to an empty request, since every field tag other than 0 is skipped.
            /// </summary>
            public static NicknameRequest ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameRequest ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameRequest ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameRequest ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static NicknameRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameRequest ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameRequest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            private NicknameRequest MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(NicknameRequest prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<NicknameRequest, Builder> {
                private bool resultIsReadOnly;
                private NicknameRequest result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(NicknameRequest cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copies on write even though no field can change afterwards.
                /// </summary>
                private NicknameRequest PrepareBuilder() {
                    if (resultIsReadOnly) {
                        NicknameRequest original = result;
                        result = new NicknameRequest();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override NicknameRequest MessageBeingBuilt {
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

                public override NicknameRequest DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest.DefaultInstance; }
                }

                public override NicknameRequest BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is NicknameRequest) {
                        return MergeFrom((NicknameRequest) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Calls PrepareBuilder only for its copy; there are no fields to take over.
                /// </summary>
                public override Builder MergeFrom(NicknameRequest other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameRequest.DefaultInstance) return this;
                    PrepareBuilder();
                    return this;
                }

                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }

                /// <summary>
                /// The loop only skips unknown tags, returns on an end-group tag and throws on tag
                /// 0 without a name.
                /// </summary>
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                        if(tag == 0 && field_name != null) {
                            int field_ordinal = global::System.Array.BinarySearch(_nicknameRequestFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _nicknameRequestFieldTags[field_ordinal];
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
                        }
                    }


                    return this;
                }

            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up first.
            /// </summary>
            static NicknameRequest() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class NicknameResponse : global::Google.ProtocolBuffers.GeneratedMessageLite<NicknameResponse, NicknameResponse.Builder> {
            /// <summary>
            /// The nickname the player chose, with the language of the client.
            /// </summary>
            private NicknameResponse() { }
            /// <summary>
            /// Empty NicknameResponse without a nickname, so it fails IsInitialized.
            /// </summary>
            private static readonly NicknameResponse defaultInstance = new NicknameResponse().MakeReadOnly();
            /// <summary>
            /// Sorted order puts lang (tag 18, field 2) before nickname (tag 10, field 1). WriteTo
            /// therefore uses field_names[1] for nickname and field_names[0] for lang.
            /// </summary>
            private static readonly string[] _nicknameResponseFieldNames = new string[] { "lang", "nickname" };
            private static readonly uint[] _nicknameResponseFieldTags = new uint[] { 18, 10 };
            /// <summary>
            /// Identifier returned by MessageId for every NicknameResponse.
            /// </summary>
            public const string _messageId = "ea337642-6234-4e0c-bc8b-30fa885da684";

            public const int NicknameFieldNumber = 1;
            private bool hasNickname;
            private string nickname_ = "";
            public bool HasNickname {
                get { return hasNickname; }
            }
            public string Nickname {
                get { return nickname_; }
            }

            public const int LangFieldNumber = 2;
            private bool hasLang;
            private string lang_ = "";
            public bool HasLang {
                get { return hasLang; }
            }
            public string Lang {
                get { return lang_; }
            }

            public static NicknameResponse DefaultInstance {
                get { return defaultInstance; }
            }

            public override NicknameResponse DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override NicknameResponse ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// Only nickname is required; lang may be left out.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasNickname) return false;
                    return true;
                }
            }

            /// <summary>
            /// Writes nickname first, then lang, in field-number order, whatever the order of their
            /// names.
            /// </summary>
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _nicknameResponseFieldNames;
                if (hasNickname) {
                    output.WriteString(1, field_names[1], Nickname);
                }
                if (hasLang) {
                    output.WriteString(2, field_names[0], Lang);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    // Example: nickname of 8 ASCII characters and lang of 2 gives (1+1+8) +
                    // (1+1+2) = 14 bytes.
                    size = 0;
                    if (hasNickname) {
                        size += pb::CodedOutputStream.ComputeStringSize(1, Nickname);
                    }
                    if (hasLang) {
                        size += pb::CodedOutputStream.ComputeStringSize(2, Lang);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasNickname) hash ^= nickname_.GetHashCode();
                if (hasLang) hash ^= lang_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                NicknameResponse other = obj as NicknameResponse;
                if (other == null) return false;
                // nickname and lang are compared ordinally, and each only when its flag is set on
                // both sides.
                if (hasNickname != other.hasNickname || (hasNickname && !nickname_.Equals(other.nickname_))) return false;
                if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("nickname", hasNickname, nickname_, writer);
                PrintField("lang", hasLang, lang_, writer);
            }
            #region MessageLite methods

            public static NicknameResponse ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameResponse ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameResponse ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameResponse ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static NicknameResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameResponse ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameResponse ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Nothing to freeze: both fields are strings.
            /// </summary>
            private NicknameResponse MakeReadOnly() {
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(NicknameResponse prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<NicknameResponse, Builder> {
                private bool resultIsReadOnly;
                private NicknameResponse result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(NicknameResponse cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                /// <summary>
                /// Copy on write, as in the other Builders.
                /// </summary>
                private NicknameResponse PrepareBuilder() {
                    if (resultIsReadOnly) {
                        NicknameResponse original = result;
                        result = new NicknameResponse();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override NicknameResponse MessageBeingBuilt {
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

                public override NicknameResponse DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse.DefaultInstance; }
                }

                public override NicknameResponse BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is NicknameResponse) {
                        return MergeFrom((NicknameResponse) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                /// <summary>
                /// Set fields in other replace the held ones; unset fields in other leave the held
                /// ones alone.
                /// </summary>
                public override Builder MergeFrom(NicknameResponse other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResponse.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasNickname) {
                        Nickname = other.Nickname;
                    }
                    if (other.HasLang) {
                        Lang = other.Lang;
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
                            int field_ordinal = global::System.Array.BinarySearch(_nicknameResponseFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _nicknameResponseFieldTags[field_ordinal];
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
                                // ReadString fills nickname_ from field 1 and sets the flag from
                                // its return value.
                                result.hasNickname = input.ReadString(ref result.nickname_);
                                break;
                            }
                            case 18: {
                                // lang arrives as field 2 (tag 18) and replaces any earlier lang.
                                result.hasLang = input.ReadString(ref result.lang_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasNickname {
                    get { return result.hasNickname; }
                }
                public string Nickname {
                    get { return result.Nickname; }
                    set { SetNickname(value); }
                }
                /// <summary>
                /// Refuses null; any other string marks the nickname present, which IsInitialized
                /// needs.
                /// </summary>
                public Builder SetNickname(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasNickname = true;
                    result.nickname_ = value;
                    return this;
                }
                public Builder ClearNickname() {
                    PrepareBuilder();
                    result.hasNickname = false;
                    result.nickname_ = "";
                    return this;
                }

                public bool HasLang {
                    get { return result.hasLang; }
                }
                public string Lang {
                    get { return result.Lang; }
                    set { SetLang(value); }
                }
                /// <summary>
                /// Refuses null; lang stays optional, so leaving it unset is allowed.
                /// </summary>
                public Builder SetLang(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasLang = true;
                    result.lang_ = value;
                    return this;
                }
                public Builder ClearLang() {
                    PrepareBuilder();
                    result.hasLang = false;
                    result.lang_ = "";
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up first.
            /// </summary>
            static NicknameResponse() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class NicknameResult : global::Google.ProtocolBuffers.GeneratedMessageLite<NicknameResult, NicknameResult.Builder> {
            /// <summary>
            /// Whether the nickname was taken. On failure the server may suggest other nicknames and
            /// give the reason as a text key and a text.
            /// </summary>
            private NicknameResult() { }
            /// <summary>
            /// Empty NicknameResult without success, so it fails IsInitialized.
            /// </summary>
            private static readonly NicknameResult defaultInstance = new NicknameResult().MakeReadOnly();
            /// <summary>
            /// Sorted names with paired tags: key 26 (field 3, 3×8+2), success 8 (field 1, varint),
            /// suggests 18 (field 2, 2×8+2) and text 34 (field 4, 4×8+2).
            /// </summary>
            private static readonly string[] _nicknameResultFieldNames = new string[] { "key", "success", "suggests", "text" };
            private static readonly uint[] _nicknameResultFieldTags = new uint[] { 26, 8, 18, 34 };
            /// <summary>
            /// Identifier returned by MessageId for every NicknameResult.
            /// </summary>
            public const string _messageId = "4de7b8c8-2621-42df-9e7c-7c03d76dd3c2";

            public const int SuccessFieldNumber = 1;
            private bool hasSuccess;
            private bool success_;
            public bool HasSuccess {
                get { return hasSuccess; }
            }
            public bool Success {
                get { return success_; }
            }

            public const int SuggestsFieldNumber = 2;
            /// <summary>
            /// A repeated field without a presence flag: an empty list means no suggestions, and
            /// each entry is sent as its own field 2 record. MakeReadOnly freezes this PopsicleList
            /// when the message is built.
            /// </summary>
            private pbc::PopsicleList<string> suggests_ = new pbc::PopsicleList<string>();
            public scg::IList<string> SuggestsList {
                // Wraps the list read-only for callers of the built message; Builder.SuggestsList
                // hands out the list itself instead.
                get { return pbc::Lists.AsReadOnly(suggests_); }
            }
            public int SuggestsCount {
                get { return suggests_.Count; }
            }
            /// <summary>
            /// Valid indices run from 0 to SuggestsCount − 1; any other index fails as a list index
            /// would.
            /// </summary>
            public string GetSuggests(int index) {
                return suggests_[index];
            }

            public const int KeyFieldNumber = 3;
            private bool hasKey;
            private string key_ = "";
            public bool HasKey {
                get { return hasKey; }
            }
            public string Key {
                get { return key_; }
            }

            public const int TextFieldNumber = 4;
            private bool hasText;
            private string text_ = "";
            public bool HasText {
                get { return hasText; }
            }
            public string Text {
                get { return text_; }
            }

            public static NicknameResult DefaultInstance {
                get { return defaultInstance; }
            }

            public override NicknameResult DefaultInstanceForType {
                get { return DefaultInstance; }
            }

            protected override NicknameResult ThisMessage {
                get { return this; }
            }

            public override string MessageId {
                get {
                    return _messageId;
                }
            }

            /// <summary>
            /// success is required; suggests, key and text are optional, so a bare failure with
            /// success = false is complete.
            /// </summary>
            public override bool IsInitialized {
                get {
                    if (!hasSuccess) return false;
                    return true;
                }
            }

            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _nicknameResultFieldNames;
                if (hasSuccess) {
                    output.WriteBool(1, field_names[1], Success);
                }
                // Writes every entry under field 2, one record each; nothing is written for an
                // empty list.
                if (suggests_.Count > 0) {
                    output.WriteStringArray(2, field_names[2], suggests_);
                }
                if (hasKey) {
                    output.WriteString(3, field_names[0], Key);
                }
                if (hasText) {
                    output.WriteString(4, field_names[3], Text);
                }
            }

            private int memoizedSerializedSize = -1;
            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;

                    size = 0;
                    if (hasSuccess) {
                        size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
                    }
                    {
                        // Each string's length prefix and bytes come from ComputeStringSizeNoTag,
                        // then one byte per entry is added for tag 18, which fits in one byte.
                        // Example: suggestions "ab" and "xyz" give (1+2) + (1+3) = 7, plus 2 tag
                        // bytes, so 9.
                        int dataSize = 0;
                        foreach (string element in SuggestsList) {
                            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
                        }
                        size += dataSize;
                        size += 1 * suggests_.Count;
                    }
                    if (hasKey) {
                        size += pb::CodedOutputStream.ComputeStringSize(3, Key);
                    }
                    if (hasText) {
                        size += pb::CodedOutputStream.ComputeStringSize(4, Text);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }

            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                if (hasSuccess) hash ^= success_.GetHashCode();
                foreach(string i in suggests_)
                    hash ^= i.GetHashCode();
                if (hasKey) hash ^= key_.GetHashCode();
                if (hasText) hash ^= text_.GetHashCode();
                return hash;
            }

            public override bool Equals(object obj) {
                NicknameResult other = obj as NicknameResult;
                if (other == null) return false;
                if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
                // Suggestions are compared in order, so the same strings in a different order make
                // the messages unequal.
                if(suggests_.Count != other.suggests_.Count) return false;
                for(int ix=0; ix < suggests_.Count; ix++) {
                    if(!suggests_[ix].Equals(other.suggests_[ix])) return false;
                }
                if (hasKey != other.hasKey || (hasKey && !key_.Equals(other.key_))) return false;
                if (hasText != other.hasText || (hasText && !text_.Equals(other.text_))) return false;
                return true;
            }

            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("success", hasSuccess, success_, writer);
                // Uses the list form of PrintField, which takes the whole list instead of a flag
                // and a value.
                PrintField("suggests", suggests_, writer);
                PrintField("key", hasKey, key_, writer);
                PrintField("text", hasText, text_, writer);
            }
            #region MessageLite methods

            public static NicknameResult ParseFrom(pb::ByteString data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameResult ParseFrom(byte[] data) {
                return CreateBuilder().MergeFrom(data).BuildParsed();
            }
            public static NicknameResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
            }
            public static NicknameResult ParseFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameResult ParseDelimitedFrom(global::System.IO.Stream input) {
                return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
            }
            public static NicknameResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
            }
            public static NicknameResult ParseFrom(pb::ICodedInputStream input) {
                return CreateBuilder().MergeFrom(input).BuildParsed();
            }
            public static NicknameResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
            }
            #endregion
            /// <summary>
            /// Freezes suggests_ so the built message's list cannot change. A Builder used again
            /// after BuildPartial copies into a new message with a new list first.
            /// </summary>
            private NicknameResult MakeReadOnly() {
                suggests_.MakeReadOnly();
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(NicknameResult prototype) {
                return new Builder(prototype);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed partial class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<NicknameResult, Builder> {
                private bool resultIsReadOnly;
                private NicknameResult result;

                protected override Builder ThisBuilder {
                    get { return this; }
                }

                public Builder() {
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                }
                internal Builder(NicknameResult cloneFrom) {
                    result = cloneFrom;
                    resultIsReadOnly = true;
                }
                private NicknameResult PrepareBuilder() {
                    if (resultIsReadOnly) {
                        NicknameResult original = result;
                        // new NicknameResult() brings its own empty list, so the copy never shares
                        // suggests_ with the frozen original; MergeFrom then appends the
                        // original's entries.
                        result = new NicknameResult();
                        resultIsReadOnly = false;
                        MergeFrom(original);
                    }
                    return result;
                }

                public override bool IsInitialized {
                    get { return result.IsInitialized; }
                }

                protected override NicknameResult MessageBeingBuilt {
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

                public override NicknameResult DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult.DefaultInstance; }
                }

                public override NicknameResult BuildPartial() {
                    if (resultIsReadOnly) {
                        return result;
                    }
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }


                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is NicknameResult) {
                        return MergeFrom((NicknameResult) other);
                    } else {
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(NicknameResult other) {
                    if (other == global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.NicknameResult.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasSuccess) {
                        Success = other.Success;
                    }
                    // Suggestions are appended, not replaced: merging an other holding {a} into a
                    // builder holding {b} gives {b, a}.
                    if (other.suggests_.Count != 0) {
                        result.suggests_.Add(other.suggests_);
                    }
                    if (other.HasKey) {
                        Key = other.Key;
                    }
                    if (other.HasText) {
                        Text = other.Text;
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
                            int field_ordinal = global::System.Array.BinarySearch(_nicknameResultFieldNames, field_name, global::System.StringComparer.Ordinal);
                            if(field_ordinal >= 0)
                                tag = _nicknameResultFieldTags[field_ordinal];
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
                            case 8: {
                                // success arrives as a varint under tag 8; any nonzero value
                                // becomes true.
                                result.hasSuccess = input.ReadBool(ref result.success_);
                                break;
                            }
                            case 18: {
                                // Each field 2 record read is appended to suggests_, so entries
                                // keep their order on the wire. Entries already in the list before
                                // parsing stay in front.
                                input.ReadStringArray(tag, field_name, result.suggests_);
                                break;
                            }
                            case 26: {
                                // key arrives as field 3 (tag 26); a later key replaces an earlier
                                // one.
                                result.hasKey = input.ReadString(ref result.key_);
                                break;
                            }
                            case 34: {
                                // text arrives as field 4 (tag 34), after the key in field order.
                                result.hasText = input.ReadString(ref result.text_);
                                break;
                            }
                        }
                    }


                    return this;
                }


                public bool HasSuccess {
                    get { return result.hasSuccess; }
                }
                public bool Success {
                    get { return result.Success; }
                    set { SetSuccess(value); }
                }
                /// <summary>
                /// Sets the flag even for false, so a failure result writes tag 8 with a zero byte
                /// and meets IsInitialized.
                /// </summary>
                public Builder SetSuccess(bool value) {
                    PrepareBuilder();
                    result.hasSuccess = true;
                    result.success_ = value;
                    return this;
                }
                public Builder ClearSuccess() {
                    PrepareBuilder();
                    result.hasSuccess = false;
                    result.success_ = false;
                    return this;
                }

                /// <summary>
                /// Returns the Builder's own list after PrepareBuilder, so changes made through it
                /// edit the message under construction.
                /// </summary>
                public pbc::IPopsicleList<string> SuggestsList {
                    get { return PrepareBuilder().suggests_; }
                }
                public int SuggestsCount {
                    get { return result.SuggestsCount; }
                }
                public string GetSuggests(int index) {
                    return result.GetSuggests(index);
                }
                /// <summary>
                /// Replaces an entry that already exists; the index must be below SuggestsCount, so
                /// use AddSuggests to grow the list.
                /// </summary>
                public Builder SetSuggests(int index, string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.suggests_[index] = value;
                    return this;
                }
                /// <summary>
                /// Refuses null and appends to the end of the list.
                /// </summary>
                public Builder AddSuggests(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.suggests_.Add(value);
                    return this;
                }
                /// <summary>
                /// Appends every value, in order, to the end of the list.
                /// </summary>
                public Builder AddRangeSuggests(scg::IEnumerable<string> values) {
                    PrepareBuilder();
                    result.suggests_.Add(values);
                    return this;
                }
                /// <summary>
                /// Empties the list of this Builder's own copy, leaving any message built earlier
                /// untouched.
                /// </summary>
                public Builder ClearSuggests() {
                    PrepareBuilder();
                    result.suggests_.Clear();
                    return this;
                }

                public bool HasKey {
                    get { return result.hasKey; }
                }
                public string Key {
                    get { return result.Key; }
                    set { SetKey(value); }
                }
                /// <summary>
                /// Refuses null; any other string marks key present.
                /// </summary>
                public Builder SetKey(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasKey = true;
                    result.key_ = value;
                    return this;
                }
                public Builder ClearKey() {
                    PrepareBuilder();
                    result.hasKey = false;
                    result.key_ = "";
                    return this;
                }

                public bool HasText {
                    get { return result.hasText; }
                }
                public string Text {
                    get { return result.Text; }
                    set { SetText(value); }
                }
                /// <summary>
                /// Refuses null; any other string marks text present.
                /// </summary>
                public Builder SetText(string value) {
                    pb::ThrowHelper.ThrowIfNull(value, "value");
                    PrepareBuilder();
                    result.hasText = true;
                    result.text_ = value;
                    return this;
                }
                public Builder ClearText() {
                    PrepareBuilder();
                    result.hasText = false;
                    result.text_ = "";
                    return this;
                }
            }
            /// <summary>
            /// Reads Descriptor so the outer class is set up before NicknameResult.
            /// </summary>
            static NicknameResult() {
                object.ReferenceEquals(global::Pelnerix.Spin.Sessions.PelnerixAuthProtocol.Descriptor, null);
            }
        }

        #endregion
    }
}
