/*
 * Protocol buffer message with a single required string field, password, plus a nested Builder
 * that creates and edits instances. Messages come from the static ParseFrom overloads, which merge
 * encoded input into a fresh Builder and call BuildParsed, or from setting fields on a Builder and
 * building it. The Builder is copy-on-write: it holds either a shared instance it must not change
 * or a private one it owns, and PrepareBuilder switches to a private copy before any change.
 * MessageId returns a fixed UUID string for this message type.
 */
using System;
using System.Diagnostics;
using System.IO;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.Spin {
    public static partial class SimpleAuthProtocol {
        ///<summary>contains user credential information</summary>
        [DebuggerNonUserCode]
        public sealed class Credentials : GeneratedMessageLite<Credentials, Credentials.Builder> {
            /// <summary>
            /// The password or entirely custom content to send for the authentication request.
            /// </summary>
            public const int PasswordFieldNumber = 1;

            public const String _messageId = "9c93255c-980c-4b05-8256-d2c286f5fc3b";

            /// <summary>
            /// Shared empty message with no password; new Builders start from it, and MergeFrom
            /// skips it by reference.
            /// </summary>
            private static readonly Credentials defaultInstance;
            /// <summary>
            /// Parallel arrays: the field name at an index matches the wire tag at the same index,
            /// and the names must stay in ordinal sorted order for the binary search in MergeFrom.
            /// </summary>
            private static readonly string[] _credentialsFieldNames;
            private static readonly uint[] _credentialsFieldTags;
            static Credentials() {
                defaultInstance = new Credentials().MakeReadOnly();
                _credentialsFieldNames = new string[] {"password"};
                // Tag 10 is field number 1 shifted left by three, ORed with wire type 2 for
                // length-delimited data.
                _credentialsFieldTags = new uint[] {10};
                // The comparison's result is discarded; reading Descriptor makes the runtime run
                // SimpleAuthProtocol's static constructor first if it has not already run.
                object.ReferenceEquals(Descriptor, null);

            }
            
            private Credentials() { }

            /// <summary>
            /// The password or entirely custom content to send for the authentication request.
            /// </summary>
            public String Password {
                get { return password_; }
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

            public override string MessageId
            {
                get { return _messageId; }
            }

            public bool HasPassword {
                get { return hasPassword; }
            }

            private bool hasPassword;
            /// <summary>
            /// hasPassword, not the string's content, records whether the field was set, so an
            /// explicitly empty password still counts as present.
            /// </summary>
            private string password_ = "";

            public override bool IsInitialized {
                get {
                    // The password field is required, so a message without one is not initialized.
                    if (!hasPassword) return false;
                    return true;
                }
            }
            
            public override void WriteTo(pb::ICodedOutputStream output) {
                int size = SerializedSize;
                string[] field_names = _credentialsFieldNames;
                // An unset field is left out of the output entirely.
                if (hasPassword) {
                    output.WriteString(1, field_names[0], Password);
                }
            }
            
            /// <summary>
            /// -1 marks the size as not yet computed; after the first SerializedSize call the
            /// cached value is returned without being computed again.
            /// </summary>
            private int memoizedSerializedSize = -1;

            public override int SerializedSize {
                get {
                    int size = memoizedSerializedSize;
                    if (size != -1) return size;
                    
                    size = 0;
                    if (hasPassword) {
                        // Counts the tag, the length prefix and the UTF-8 bytes of the password.
                        size += pb::CodedOutputStream.ComputeStringSize(1, Password);
                    }
                    memoizedSerializedSize = size;
                    return size;
                }
            }
            
            public override int GetHashCode() {
                int hash = GetType().GetHashCode();
                // The password contributes only when set, which matches Equals, where password_ is
                // ignored while hasPassword is false.
                if (hasPassword) hash ^= password_.GetHashCode();
                return hash;
            }
            
            public override bool Equals(object obj) {
                Credentials other = obj as Credentials;
                if (other == null) return false;
                // Two messages are equal when both lack a password or both have the same one,
                // compared ordinally by String.Equals.
                if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
                return true;
            }
            
            public override void PrintTo(global::System.IO.TextWriter writer) {
                PrintField("password", hasPassword, password_, writer);
            }
            
            public static Credentials ParseFrom(pb::ByteString data) {
                return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
            }
            
            public static Credentials ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
                return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
            }
            
            public static Credentials ParseFrom(byte[] data) {
                return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
            }
            
            public static Credentials ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
                return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
            }
            
            public static Credentials ParseFrom(Stream input) {
                return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
            }
            
            public static Credentials ParseFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
                return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
            }
            
            /// <summary>
            /// The delimited variants first read a length prefix, so several messages can be read
            /// one after another from the same stream.
            /// </summary>
            public static Credentials ParseDelimitedFrom(Stream input) {
                return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
            }

            public static Credentials ParseDelimitedFrom(Stream input, pb::ExtensionRegistry extensionRegistry) {
                return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
            }
        
            public static Credentials ParseFrom(pb::ICodedInputStream input) {
                return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
            }
            
            public static Credentials ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
            }

            private Credentials MakeReadOnly() {
                // Returns the same instance without freezing it; read-only status is tracked by
                // the Builder's resultIsReadOnly flag instead.
                return this;
            }

            public static Builder CreateBuilder() { return new Builder(); }
            /// <summary>
            /// The new builder shares this instance until its first change, so ToBuilder itself
            /// copies nothing.
            /// </summary>
            public override Builder ToBuilder() { return CreateBuilder(this); }
            public override Builder CreateBuilderForType() { return new Builder(); }
            public static Builder CreateBuilder(Credentials prototype) {
                return new Builder(prototype);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class Builder : GeneratedBuilderLite<Credentials, Builder> {
                /// <summary>
                /// True while result is shared (the default instance, a prototype or an already
                /// built message) and must not be modified.
                /// </summary>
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
                /// Copy-on-write step: a shared result is replaced by a new instance that receives
                /// the old fields through MergeFrom. The flag is cleared before the merge because
                /// MergeFrom calls PrepareBuilder again and would otherwise recurse.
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
                    // Resets by sharing the default instance again instead of clearing fields in
                    // place, so a message already built from this builder stays unchanged.
                    result = DefaultInstance;
                    resultIsReadOnly = true;
                    return this;
                }

                public override Builder Clone() {
                    // A shared result can be shared by the clone too; a private one is copied
                    // field by field, so the two builders never write to the same instance.
                    if (resultIsReadOnly) {
                        return new Builder(result);
                    } else {
                        return new Builder().MergeFrom(result);
                    }
                }

                public override Credentials DefaultInstanceForType {
                    get { return global::Pelnerix.Spin.SimpleAuthProtocol.Credentials.DefaultInstance; }
                }

                public override Credentials BuildPartial() {
                    if(resultIsReadOnly) {
                        return result;
                    }
                    // Marking the result read-only hands it over to the caller: the next change
                    // through this builder copies it first, so the returned message keeps its
                    // values.
                    resultIsReadOnly = true;
                    return result.MakeReadOnly();
                }

                public override Builder MergeFrom(pb::IMessageLite other) {
                    if (other is Credentials) {
                        return MergeFrom((Credentials) other);
                    } else {
                        // Messages of any other type go to the base builder's handling.
                        base.MergeFrom(other);
                        return this;
                    }
                }

                public override Builder MergeFrom(Credentials other) {
                    // Reference check: merging the shared default instance adds nothing, so the
                    // builder is not copied.
                    if (other == global::Pelnerix.Spin.SimpleAuthProtocol.Credentials.DefaultInstance) return this;
                    PrepareBuilder();
                    if (other.HasPassword) {
                        // Only fields set on other are copied, and assigning through the property
                        // goes through SetPassword and its null check.
                        Password = other.Password;
                    }
                    return this;
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input) {
                    return MergeFrom(input, pb::ExtensionRegistry.Empty);
                }
                
                public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                    // The result must be private before the loop, because parsed values are
                    // written straight into result's fields.
                    PrepareBuilder();
                    uint tag;
                    string field_name;
                    while (input.ReadTag(out tag, out field_name)) {
                    // A zero tag with a name means the stream identified the field by name. The
                    // name is mapped to its wire tag by binary search, and unknown names go to
                    // ParseUnknownField.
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
                        case 0: {
                        // A zero tag with no field name is rejected as invalid input.
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                        }
                        default: {
                        // An end-group tag ends this message when it is embedded as a group,
                        // returning without reading further.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                            return this;
                        }
                        // Unrecognised tags are handed to ParseUnknownField instead of raising an
                        // error.
                        ParseUnknownField(input, extensionRegistry, tag, field_name);
                        break;
                        }
                        case 10: {
                        // ReadString fills password_ through the ref and returns whether a value
                        // was read, which becomes hasPassword; a later occurrence of the same
                        // field overwrites an earlier one.
                        result.hasPassword = input.ReadString(ref result.password_);
                        break;
                        }
                    }
                    }
                    return this;
                }
                
                public bool HasPassword {
                get { return result.hasPassword; }
                }
                /// <summary>
                /// The password or entirely custom content to send for the authentication request.
                /// </summary>
                public String Password {
                  get { return result.Password; }
                  set { SetPassword(value); }
                }
                /// <summary>
                /// The password or entirely custom content to send for the authentication request.
                /// </summary>
                public Builder SetPassword(String value) {
                  // Null is rejected; ClearPassword is the way to unset the field.
                  pb::ThrowHelper.ThrowIfNull(value, "value");
                  PrepareBuilder();
                  result.hasPassword = true;
                  result.password_ = value;
                  return this;
                }
                /// <summary>
                /// The password or entirely custom content to send for the authentication request.
                /// </summary>
                public Builder ClearPassword() {
                  PrepareBuilder();
                  result.hasPassword = false;
                  // Unsetting also restores the empty default value.
                  result.password_ = "";
                  return this;
                }
            }
        }
    }
}
