/*
 * Defines protocol-buffer lite message types for chat requests, each carrying one string field
 * that holds a character name. A message is immutable once built and comes from its nested
 * Builder, which fills it either by parsing binary or named-field input in MergeFrom or by copying
 * the set fields of another message. A builder shares its current message until the first change,
 * when PrepareBuilder swaps in a private copy; BuildPartial then marks it shared again so later
 * edits copy first. WriteTo and SerializedSize emit field 1 as a length-delimited string, and the
 * static ParseFrom helpers chain CreateBuilder, MergeFrom and BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  public static partial class Protocol {
    #region Messages
      /// <summary>
      /// /* chat.AcceptInvite
      ///  * --------------------------
      ///  * @DIRECTION : CLIENT_REQUEST
      ///  * Allows a player to accept an invite to speak to another character in Direct mode or Personal Party mode.
      ///  * An acceptance shows for the user that asked to join this mode.
      ///  */
      /// </summary>
      public sealed partial class AcceptInvite : pb::GeneratedMessageLite<AcceptInvite, AcceptInvite.Builder> {
        public sealed partial class Builder : pb::GeneratedBuilderLite<AcceptInvite, Builder> {
          
          /// <summary>
          /// When the result is still shared it is returned as is. Otherwise the builder flags it
          /// read-only before handing it out, so the next edit through this builder copies first
          /// and the returned message stays unchanged.
          /// </summary>
          public override global::com.pelnerix.chat.Protocol.AcceptInvite BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          
          /// <summary>
          /// An AcceptInvite argument goes to the typed merge below. Any other IMessageLite is
          /// handed to the base class's generic merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is global::com.pelnerix.chat.Protocol.AcceptInvite) {
              return MergeFrom((global::com.pelnerix.chat.Protocol.AcceptInvite) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(global::com.pelnerix.chat.Protocol.AcceptInvite other) {
            // Merging the shared empty instance would change nothing, so the method returns before
            // PrepareBuilder can make a needless copy.
            if (other == global::com.pelnerix.chat.Protocol.AcceptInvite.DefaultInstance) return this;
            PrepareBuilder();
            // Only a set field is copied, so an unset FromUser in other leaves this builder's
            // value alone. A set one replaces it: a builder holding "Ana" merged with a message
            // holding "Bo" ends with "Bo".
            if (other.HasFromUser) {
              FromUser = other.FromUser;
            }
            return this;
          }
          
          /// <summary>
          /// Delegates with the empty extension registry, so input is parsed without any registered
          /// extensions.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until ReadTag reports end of input. A field that appears twice keeps the
          /// last value read, because each occurrence overwrites the previous one.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Readers that identify fields by name report tag 0 together with the name. The name
              // is mapped to its binary tag through the name table, which must stay sorted in
              // ordinal order for BinarySearch and must line up index for index with the tag
              // table.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_acceptInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _acceptInviteFieldTags[field_ordinal];
                else {
                  // A name missing from the table is passed to ParseUnknownField, and the loop
                  // skips the switch for it.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 without a field name is not a valid field, so parsing stops with an
                // exception.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag ends this message when it is nested as a group, which leaves
                  // the rest of the stream for the enclosing parser.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // Tag 10 is field number 1 shifted left three bits (8) plus wire type 2 for
                // length-delimited data (2). ReadString fills fromUser_ in place, and its return
                // value becomes the presence flag.
                case 10: {
                  result.hasFromUser = input.ReadString(ref result.fromUser_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          /// <summary>
          /// Has FromUser
          /// </summary>
          public bool HasFromUser {
            // Reads result directly instead of going through PrepareBuilder, so querying a builder
            // never forces a copy.
            get { return result.hasFromUser; }
          }
          /// <summary>
          /// When sending: The target character Name
          /// When receiving: The character Name that accepted the invitation
          /// </summary>
          public string FromUser {
            get { return result.FromUser; }
            set { SetFromUser(value); }
          }
          /// <summary>
          /// When sending: The target character Name
          /// When receiving: The character Name that accepted the invitation
          /// </summary>
          public Builder SetFromUser(string value) {
            // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder and
            // any shared message untouched.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasFromUser = true;
            result.fromUser_ = value;
            return this;
          }
          /// <summary>
          /// When sending: The target character Name
          /// When receiving: The character Name that accepted the invitation
          /// </summary>
          public Builder ClearFromUser() {
            // Resets both the value and the presence flag, so a later merge or write treats the
            // field as never set.
            PrepareBuilder();
            result.hasFromUser = false;
            result.fromUser_ = "";
            return this;
          }
          #endregion
          
        }
        #region Constructors
        #endregion
      }
      
      /// <summary>
      /// /* chat.RejectInvite
      ///  * --------------------------
      ///  * @DIRECTION : CLIENT_REQUEST
      ///  * Allows a player to reject an invite to speak to another character in Direct mode or Personal Party mode.
      ///  */
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class RejectInvite : pb::GeneratedMessageLite<RejectInvite, RejectInvite.Builder> {
        /// <summary>
        /// Constant identifier that MessageId returns for every instance of this type.
        /// </summary>
        public const string _messageId = "4a53794a-8764-4346-b687-1b88a3e28424";
        #region Static variables
        /// <summary>
        /// One shared empty instance, created once. New builders start from it, Clear returns to
        /// it, and merging it is a no-op.
        /// </summary>
        private static readonly RejectInvite defaultInstance = new RejectInvite().MakeReadOnly();
        #endregion
        #region Constructors
        /// <summary>
        /// The constructor is private, so instances come only from the default instance or from a
        /// builder's PrepareBuilder.
        /// </summary>
        private RejectInvite() {}
        #endregion

        /// <summary>
        /// Field number 1 is the number encoded in tag 10 and used by WriteTo and
        /// ComputeStringSize.
        /// </summary>
        public const int FromUserFieldNumber = 1;
        /// <summary>
        /// The presence flag lets the code tell a field that was set to an empty name apart from
        /// one that was never set, since both hold "".
        /// </summary>
        private bool hasFromUser;
        private string fromUser_ = "";
        #region Static variables
        #endregion
        #region Constructors
        #endregion
        #region Properties
        public static RejectInvite DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RejectInvite DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override RejectInvite ThisMessage {
          get { return this; }
        }

        public override string MessageId {
          get { return _messageId; }
        }
        /// <summary>
        /// Parallel lookup tables for named-field input: the name at index i maps to the tag at
        /// index i, and the names must stay in ordinal sort order for BinarySearch.
        /// </summary>
        private static readonly string[] _rejectInviteFieldNames = new string[] { "fromUser" };
        private static readonly uint[] _rejectInviteFieldTags = new uint[] { 10 };
        
        public bool HasFromUser {
          get { return hasFromUser; }
        }
        /// <summary>
        /// The character Name that has sent the invite
        /// </summary>
        public string FromUser {
          // Returns "" when the field is unset, so callers that need to know whether it was sent
          // check HasFromUser.
          get { return fromUser_; }
        }
        
        /// <summary>
        /// The field is required. While it is unset this is false, and the library's Build and
        /// BuildParsed check it and throw.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasFromUser) return false;
            return true;
          }
        }
        #endregion

        /// <summary>
        /// Reading SerializedSize first fills the size cache. The field is written only when set,
        /// together with its name for output streams that write fields by name.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = this.SerializedSize;
          string[] field_names = _rejectInviteFieldNames;
          if (hasFromUser) {
            output.WriteString(1, field_names[0], FromUser);
          }
        }
        
        #region Message reflection
        
        /// <summary>
        /// -1 marks the size as not yet computed, since any real size is zero or more.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            // For example, FromUser "Ana" gives 1 tag byte, plus 1 length byte, plus 3 UTF-8
            // bytes, for 5 in all. An unset field gives 0.
            size = 0;
            if (hasFromUser) {
              size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        #endregion
        
        #region Lite runtime methods
        /// <summary>
        /// Starts from the type's hash so that different message types holding the same name hash
        /// apart. The field is mixed in only when set, which matches what Equals compares.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasFromUser) hash ^= fromUser_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Null and objects of other types compare unequal. Otherwise both messages must agree on
        /// presence and, when the field is present, on the exact string.
        /// </summary>
        public override bool Equals(object obj) {
          RejectInvite other = obj as RejectInvite;
          if (other == null) return false;
          if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          // PrintField receives the presence flag along with the value and writes it under the
          // field's name, "fromUser".
          PrintField("fromUser", hasFromUser, fromUser_, writer);
        }
        #endregion
        
        /// <summary>
        /// Each ParseFrom overload builds a fresh builder, merges the input into it and calls
        /// BuildParsed, which rejects input that leaves the required field unset.
        /// </summary>
        public static RejectInvite ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static RejectInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static RejectInvite ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static RejectInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static RejectInvite ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static RejectInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// The delimited form first reads a varint length prefix and then only that many bytes, so
        /// several messages can follow one another in one stream.
        /// </summary>
        public static RejectInvite ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static RejectInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static RejectInvite ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static RejectInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        
        /// <summary>
        /// Returns the same instance. Read-only state is tracked by the builder's resultIsReadOnly
        /// flag, not by the message.
        /// </summary>
        private RejectInvite MakeReadOnly() {
          return this;
        }
        
        /// <summary>
        /// CreateBuilder starts from the empty default. ToBuilder and CreateBuilder(prototype)
        /// share the given message until the first edit.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(RejectInvite prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<RejectInvite, Builder> {
          /// <summary>
          /// Gives the base builder's fluent methods this concrete type to return.
          /// </summary>
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// True while result may be referenced elsewhere (the default instance, a prototype or a
          /// message already built), so it must be copied before any change.
          /// </summary>
          private bool resultIsReadOnly;
          private global::com.pelnerix.chat.Protocol.RejectInvite result;
          
          #region Constructors
          public Builder() {
            result = global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// The prototype is shared, not copied. PrepareBuilder copies it on the first change, so
          /// the prototype itself is never altered.
          /// </summary>
          internal Builder(global::com.pelnerix.chat.Protocol.RejectInvite cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          #endregion
          
          /// <summary>
          /// Copy-on-write step run before every change. The flag is cleared before
          /// MergeFrom(original) because that merge calls PrepareBuilder again, and with the flag
          /// still true it would copy over and over. Example: ToBuilder on a message holding "Ana",
          /// then SetFromUser("Bo"), creates a new message, copies in "Ana" and overwrites it with
          /// "Bo", while the original still holds "Ana".
          /// </summary>
          private global::com.pelnerix.chat.Protocol.RejectInvite PrepareBuilder() {
            if (resultIsReadOnly) {
              global::com.pelnerix.chat.Protocol.RejectInvite original = result;
              result = new global::com.pelnerix.chat.Protocol.RejectInvite();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          /// <summary>
          /// Delegates to the message, so a builder reports false until FromUser is set.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Goes through PrepareBuilder, so base-class code that writes into the message being
          /// built writes into the private copy.
          /// </summary>
          protected override global::com.pelnerix.chat.Protocol.RejectInvite MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Discards the current message and points back at the shared default. The next edit then
          /// starts from a fresh empty copy.
          /// </summary>
          public override Builder Clear() {
            result = global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can safely back both builders. A mutable one is copied through
          /// MergeFrom so that the two builders never write into the same instance.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override global::com.pelnerix.chat.Protocol.RejectInvite DefaultInstanceForType {
            get { return global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance; }
          }
          
          /// <summary>
          /// A second call without edits in between returns the same instance, because the flag is
          /// already set.
          /// </summary>
          public override global::com.pelnerix.chat.Protocol.RejectInvite BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          
          /// <summary>
          /// Type test picks the typed merge for RejectInvite and leaves every other message type
          /// to the base implementation.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is global::com.pelnerix.chat.Protocol.RejectInvite) {
              return MergeFrom((global::com.pelnerix.chat.Protocol.RejectInvite) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// An unset FromUser in other leaves this builder's value alone, so merging can add
          /// fields but never clears one.
          /// </summary>
          public override Builder MergeFrom(global::com.pelnerix.chat.Protocol.RejectInvite other) {
            if (other == global::com.pelnerix.chat.Protocol.RejectInvite.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasFromUser) {
              FromUser = other.FromUser;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Same loop as the typed merges: named input is mapped through the field tables, tag 10
          /// fills fromUser, an end-group tag returns, and other tags go to ParseUnknownField.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // The lookup runs only for name-based readers. Binary input always carries a nonzero
              // tag and skips it.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_rejectInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _rejectInviteFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // Field 1 with wire type 2 (1 × 8 + 2 = 10). The presence flag follows whether
                // ReadString produced a value.
                case 10: {
                  result.hasFromUser = input.ReadString(ref result.fromUser_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          /// <summary>
          /// Has FromUser
          /// </summary>
          public bool HasFromUser {
            // Reads the current result without copying it, so checking presence on a builder that
            // shares a message leaves it shared.
            get { return result.hasFromUser; }
          }
          /// <summary>
          /// The character Name that has sent the invite
          /// </summary>
          public string FromUser {
            get { return result.FromUser; }
            set { SetFromUser(value); }
          }
          /// <summary>
          /// The character Name that has sent the invite
          /// </summary>
          public Builder SetFromUser(string value) {
            // Null throws before PrepareBuilder, so no copy is made and the field keeps its old
            // value.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasFromUser = true;
            result.fromUser_ = value;
            return this;
          }
          /// <summary>
          /// The character Name that has sent the invite
          /// </summary>
          public Builder ClearFromUser() {
            // After clearing, IsInitialized is false again until FromUser is set, so Build and
            // BuildParsed would reject the message.
            PrepareBuilder();
            result.hasFromUser = false;
            result.fromUser_ = "";
            return this;
          }
          #endregion
          
        }
        /// <summary>
        /// Reading Protocol.Descriptor makes the outer Protocol class run its static initialization
        /// the first time this type is used. The comparison result is discarded.
        /// </summary>
        static RejectInvite() {
          object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
        }
      }
      
      /// <summary>
      /// /* chat.CancelInvite
      ///  * --------------------------
      ///  * @DIRECTION : CLIENT_REQUEST
      ///  * Allows a player to cancel an invite to speak to another character in Direct mode or Personal Party mode.
      ///  */
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class CancelInvite : pb::GeneratedMessageLite<CancelInvite, CancelInvite.Builder> {
        /// <summary>
        /// Per-type constant returned by MessageId. It differs from RejectInvite's, so the two
        /// types have separate identifiers even though their layouts match.
        /// </summary>
        public const string _messageId = "b674d72b-2605-4e16-94d4-3e7a497a8d87";
        #region Static variables
        private static readonly CancelInvite defaultInstance = new CancelInvite().MakeReadOnly();
        #endregion
        #region Constructors
        private CancelInvite() {}
        #endregion

        /// <summary>
        /// Field number 1 here holds toUser and is encoded as tag 10, as in the other invite
        /// messages.
        /// </summary>
        public const int ToUserFieldNumber = 1;
        /// <summary>
        /// Presence is tracked apart from the value, so toUser_ holding "" does not by itself mean
        /// the field was sent.
        /// </summary>
        private bool hasToUser;
        private string toUser_ = "";
        #region Static variables
        #endregion
        #region Constructors
        #endregion
        #region Properties
        public static CancelInvite DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override CancelInvite DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override CancelInvite ThisMessage {
          get { return this; }
        }

        public override string MessageId {
          get { return _messageId; }
        }
        /// <summary>
        /// Single-entry name and tag tables for name-based readers. Entries added later must keep
        /// the names in ordinal order and the two arrays aligned.
        /// </summary>
        private static readonly string[] _cancelInviteFieldNames = new string[] { "toUser" };
        private static readonly uint[] _cancelInviteFieldTags = new uint[] { 10 };
        
        public bool HasToUser {
          get { return hasToUser; }
        }
        /// <summary>
        /// The character Name which the user wants to speak to
        /// </summary>
        public string ToUser {
          get { return toUser_; }
        }
        
        /// <summary>
        /// ToUser is required. IsInitialized is false while it is unset, which makes the library's
        /// Build and BuildParsed throw.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasToUser) return false;
            return true;
          }
        }
        #endregion

        /// <summary>
        /// Writes nothing when ToUser is unset, which yields zero bytes of output.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = this.SerializedSize;
          string[] field_names = _cancelInviteFieldNames;
          if (hasToUser) {
            output.WriteString(1, field_names[0], ToUser);
          }
        }
        
        #region Message reflection
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            // The cached value is returned as soon as it exists. -1 means the size has not yet
            // been computed.
            if (size != -1) return size;
            
            size = 0;
            if (hasToUser) {
              // For example, ToUser "Kai" costs 1 tag byte, plus 1 length byte, plus 3 content
              // bytes, for 5 in all.
              size += pb::CodedOutputStream.ComputeStringSize(1, ToUser);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        #endregion
        
        #region Lite runtime methods
        /// <summary>
        /// Mixes the value in only when HasToUser is true, so two messages that Equals treats as
        /// equal hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasToUser) hash ^= toUser_.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          CancelInvite other = obj as CancelInvite;
          if (other == null) return false;
          // Unequal when exactly one side has the field, or when both have it with different
          // strings.
          if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("toUser", hasToUser, toUser_, writer);
        }
        #endregion
        
        public static CancelInvite ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static CancelInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CancelInvite ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static CancelInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CancelInvite ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static CancelInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length first and stops after that many bytes, leaving any following
        /// message in the stream.
        /// </summary>
        public static CancelInvite ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static CancelInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static CancelInvite ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static CancelInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        
        private CancelInvite MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(CancelInvite prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<CancelInvite, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Marks result as possibly shared. Every mutating path calls PrepareBuilder, which
          /// copies it and clears this flag.
          /// </summary>
          private bool resultIsReadOnly;
          private global::com.pelnerix.chat.Protocol.CancelInvite result;
          
          #region Constructors
          public Builder() {
            result = global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(global::com.pelnerix.chat.Protocol.CancelInvite cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          #endregion
          
          /// <summary>
          /// The flag is cleared before MergeFrom(original) because MergeFrom calls PrepareBuilder
          /// again, and with the flag still set it would keep copying.
          /// </summary>
          private global::com.pelnerix.chat.Protocol.CancelInvite PrepareBuilder() {
            if (resultIsReadOnly) {
              global::com.pelnerix.chat.Protocol.CancelInvite original = result;
              result = new global::com.pelnerix.chat.Protocol.CancelInvite();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override global::com.pelnerix.chat.Protocol.CancelInvite MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Returns to the shared default without allocating. A copy is made only on the next
          /// edit.
          /// </summary>
          public override Builder Clear() {
            result = global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// The mutable branch copies the message so that edits through the clone cannot reach
          /// this builder's result.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override global::com.pelnerix.chat.Protocol.CancelInvite DefaultInstanceForType {
            get { return global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance; }
          }
          
          /// <summary>
          /// Skips the required-field check, so it can return a message with ToUser unset.
          /// </summary>
          public override global::com.pelnerix.chat.Protocol.CancelInvite BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is global::com.pelnerix.chat.Protocol.CancelInvite) {
              return MergeFrom((global::com.pelnerix.chat.Protocol.CancelInvite) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(global::com.pelnerix.chat.Protocol.CancelInvite other) {
            // Merging the empty default is skipped before PrepareBuilder, so a shared result stays
            // shared.
            if (other == global::com.pelnerix.chat.Protocol.CancelInvite.DefaultInstance) return this;
            PrepareBuilder();
            // An unset ToUser in other leaves the current value. A set one overwrites it, since a
            // string field holds only one value.
            if (other.HasToUser) {
              ToUser = other.ToUser;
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
              // Name-based input is turned into a tag here. A name not found in the table goes to
              // ParseUnknownField without reaching the switch.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_cancelInviteFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _cancelInviteFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // Ends parsing of a message nested as a group when its end tag arrives, leaving
                  // the outer stream positioned after it.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                case 10: {
                  // Field 1, length-delimited (1 × 8 + 2 = 10). A second occurrence overwrites the
                  // first.
                  result.hasToUser = input.ReadString(ref result.toUser_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          /// <summary>
          /// Has ToUser
          /// </summary>
          public bool HasToUser {
            get { return result.hasToUser; }
          }
          /// <summary>
          /// The character Name which the user wants to speak to
          /// </summary>
          public string ToUser {
            get { return result.ToUser; }
            set { SetToUser(value); }
          }
          /// <summary>
          /// The character Name which the user wants to speak to
          /// </summary>
          public Builder SetToUser(string value) {
            // A null argument is rejected before any copy or change, so the builder keeps its
            // prior state.
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasToUser = true;
            result.toUser_ = value;
            return this;
          }
          /// <summary>
          /// The character Name which the user wants to speak to
          /// </summary>
          public Builder ClearToUser() {
            // Unsets ToUser, so IsInitialized turns false until it is set again.
            PrepareBuilder();
            result.hasToUser = false;
            result.toUser_ = "";
            return this;
          }
          #endregion
          
        }
        /// <summary>
        /// Reading Protocol.Descriptor forces the outer class's static initialization the first
        /// time CancelInvite is touched.
        /// </summary>
        static CancelInvite() {
          object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
        }
      }
      
      /// <summary>
      /// /* chat.RemoveFriend
      ///  * --------------------------
      ///  * @DIRECTION : CLIENT_REQUEST
      ///  * Allows a player to remove a friend from his friend list.  This message doesn't return anything back.
      ///  */
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class RemoveFriend : pb::GeneratedMessageLite<RemoveFriend, RemoveFriend.Builder> {
        public const string _messageId = "7a488ba3-f666-4487-9bee-80691b9ddcab";
        #region Static variables
        private static readonly RemoveFriend defaultInstance = new RemoveFriend().MakeReadOnly();
        #endregion
        #region Constructors
        private RemoveFriend() {}
        #endregion

        /// <summary>
        /// Field 1 holds friend and is encoded as tag 10 on the wire.
        /// </summary>
        public const int FriendFieldNumber = 1;
        private bool hasFriend;
        private string friend_ = "";
        #region Static variables
        #endregion
        #region Constructors
        #endregion
        #region Properties
        public static RemoveFriend DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RemoveFriend DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override RemoveFriend ThisMessage {
          get { return this; }
        }

        public override string MessageId {
          get { return _messageId; }
        }
        /// <summary>
        /// Name and tag tables for readers that report fields by name: "friend" maps to tag 10.
        /// </summary>
        private static readonly string[] _removeFriendFieldNames = new string[] { "friend" };
        private static readonly uint[] _removeFriendFieldTags = new uint[] { 10 };
        
        public bool HasFriend {
          get { return hasFriend; }
        }
        /// <summary>
        /// The character Name you want to delete
        /// </summary>
        public string Friend {
          // Returns "" when nothing was set. HasFriend tells an unset field apart from one set to
          // an empty string.
          get { return friend_; }
        }
        
        /// <summary>
        /// Friend is required, so this is false until it is set, and the library's Build and
        /// BuildParsed throw on such a message.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasFriend) return false;
            return true;
          }
        }
        #endregion

        public override void WriteTo(pb::ICodedOutputStream output) {
          // Reads SerializedSize first so the size cache is filled before anything is written.
          int size = this.SerializedSize;
          string[] field_names = _removeFriendFieldNames;
          if (hasFriend) {
            output.WriteString(1, field_names[0], this.Friend);
          }
        }
        
        #region Message reflection
        
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasFriend) {
              // For example, Friend "Lee" adds 1 tag byte, plus 1 length byte, plus 3 bytes, for
              // 5. An unset field adds nothing.
              size += pb::CodedOutputStream.ComputeStringSize(1, this.Friend);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        #endregion
        
        #region Lite runtime methods
        /// <summary>
        /// Starts from the type's hash and mixes in the value only when present, in line with
        /// Equals.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasFriend) hash ^= friend_.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          RemoveFriend other = obj as RemoveFriend;
          if (other == null) return false;
          // Equal only when both messages agree on presence and, if present, hold the same string
          // under ordinal comparison.
          if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("friend", hasFriend, friend_, writer);
        }
        #endregion
        
        /// <summary>
        /// Creates a builder, merges the bytes and calls BuildParsed, which rejects input that
        /// leaves Friend unset.
        /// </summary>
        public static RemoveFriend ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
      }
      
    #endregion
    
  }
}
#endregion Designer generated code
