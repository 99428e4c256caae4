/*
 * Defines chat messages about invitations, InviteSent, InviteAccepted and InviteRejected, for the
 * Google.ProtocolBuffers lite runtime. Each carries a fromUser and a toUser string as protobuf
 * fields 1 and 2. Messages are made through a nested Builder. The builder holds a reference to a
 * read-only instance and copies it into a fresh one on the first change (PrepareBuilder), so a
 * message handed out by BuildPartial is not altered by later edits. Static ParseFrom methods
 * create a builder, merge input into it tag by tag and finish with BuildParsed. WriteTo and the
 * cached SerializedSize handle output.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Protocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class InviteSent : pb::GeneratedMessageLite<InviteSent, InviteSent.Builder> {

      /// <summary>
      /// Returns a builder that shares prototype as its read-only result until the first change, so
      /// building with no changes returns the prototype itself.
      /// </summary>
      public static InviteSent.Builder CreateBuilder(InviteSent prototype) {
        return new InviteSent.Builder(prototype);
      }

      /// <summary>
      /// Sets the shared default instance and the name-to-tag tables used when input names fields
      /// instead of numbering them. Names must stay sorted by ordinal comparison for the binary
      /// search in MergeFrom: "fromUser" sorts before "toUser", so index 0 maps to tag 10 and index
      /// 1 to 18. Each tag is (field number &lt;&lt; 3) | 2, the length-delimited wire type: field
      /// 1 gives 10, field 2 gives 18.
      /// </summary>
      static InviteSent() {
        defaultInstance = new InviteSent().MakeReadOnly();
        _inviteSentFieldNames = new string[] { "fromUser", "toUser" };
        _inviteSentFieldTags = new uint[] { 10, 18 };
        // The comparison result is discarded; the line only makes Protocol.Descriptor be evaluated
        // when this type is first used.
        object.ReferenceEquals(Protocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteSent, Builder> {
        /// <summary>
        /// True while result points at an instance this builder must not write to: the default
        /// instance, a prototype, or a message already returned by BuildPartial. Every change
        /// copies it first through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message being assembled; setters and the parse loop write its private fields
        /// directly.
        /// </summary>
        private InviteSent result;
        
        protected override InviteSent.Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default instance without allocating; the first setter or merge
        /// replaces it with a private copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Used by CreateBuilder(prototype) and Clone; the given message is shared, not copied,
        /// until a change is made.
        /// </summary>
        internal Builder(InviteSent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step run before each mutation. The flag is cleared before
        /// MergeFrom(original), because that merge calls PrepareBuilder itself and would otherwise
        /// recurse. When original is the default instance the merge returns at once, leaving an
        /// empty new message.
        /// </summary>
        private InviteSent PrepareBuilder() {
          if (resultIsReadOnly) {
            InviteSent original = result;
            result = new InviteSent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Goes through PrepareBuilder, so base-class code that reads the message being built gets
        /// an instance this builder owns.
        /// </summary>
        protected override InviteSent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Discards edits by pointing back at the shared default instance; the old result object is
        /// not touched, so a message returned earlier by BuildPartial keeps its values.
        /// </summary>
        public override InviteSent.Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by the clone because both builders copy before writing;
        /// an owned result is merged into a new builder so the two never share a writable instance.
        /// </summary>
        public override InviteSent.Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override InviteSent DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.InviteSent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the current result and returns it. Setting the flag makes the next change on
        /// this builder copy first, so the returned message keeps its values. Two calls with no
        /// change in between return the same instance. Required fields are not checked here.
        /// </summary>
        public override InviteSent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Same-type messages go to the typed merge below; other message types are handed to the
        /// base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is InviteSent) {
            return MergeFrom((InviteSent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only the fields set in other, overwriting those in the builder and keeping the
        /// rest: merging a message with only toUser set leaves the builder's fromUser as it was.
        /// The default instance has nothing set, so it returns before any copy is made. Values pass
        /// through the property setters, which reject null.
        /// </summary>
        public override Builder MergeFrom(InviteSent other) {
          if (other == global::com.pelnerix.chat.Protocol.InviteSent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          if (other.HasToUser) {
            ToUser = other.ToUser;
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input reports no more, storing each known field into result; a
        /// field that appears twice keeps the later value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Input that identifies fields by name reports tag 0 plus the name. The name is looked
            // up in the sorted table and replaced by its tag, so "toUser" at index 1 becomes 18.
            // An unknown name is passed to ParseUnknownField and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_inviteSentFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _inviteSentFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no name is not a valid field, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a nested group, returning
                // control to the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag goes to the base builder's ParseUnknownField, then reading
                // continues with the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString writes the decoded text into the field by reference; its returned
                // flag becomes hasFromUser.
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
              case 18: {
                result.hasToUser = input.ReadString(ref result.toUser_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reads straight from result; reads never trigger a copy.
        /// </summary>
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Null is rejected before anything is copied; an empty string is accepted and still counts
        /// as set.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Returns the field to its unset state, flag false and value "", matching a new message.
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
        
        public bool HasToUser {
          get { return result.hasToUser; }
        }
        public string ToUser {
          get { return result.ToUser; }
          set { SetToUser(value); }
        }
        /// <summary>
        /// Same rules as SetFromUser, for field 2.
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        /// <summary>
        /// Same as ClearFromUser, for field 2.
        /// </summary>
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class InviteAccepted : pb::GeneratedMessageLite<InviteAccepted, InviteAccepted.Builder> {
      /// <summary>
      /// Private, so instances come only from the builder's PrepareBuilder or the static default.
      /// </summary>
      private InviteAccepted() { }
      /// <summary>
      /// Shared empty message with both flags false. Builders start from it, and MergeFrom treats a
      /// reference to it as having nothing to copy.
      /// </summary>
      private static readonly InviteAccepted defaultInstance = new InviteAccepted().MakeReadOnly();
      /// <summary>
      /// Sorted field names and their matching tags, used to map name-based input to tags 10 and
      /// 18.
      /// </summary>
      private static readonly string[] _inviteAcceptedFieldNames = new string[] { "fromUser", "toUser" };
      private static readonly uint[] _inviteAcceptedFieldTags = new uint[] { 10, 18 };
      
      /// <summary>
      /// Presence flags. Unset strings hold "", so HasFromUser, not an empty FromUser, tells
      /// whether the field was supplied.
      /// </summary>
      private bool hasFromUser;
      private bool hasToUser;
      
      private string fromUser_ = "";
      private string toUser_ = "";
      /// <summary>
      /// -1 means not yet computed; SerializedSize fills it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      

        /// <summary>
        /// Returned by MessageId; InviteAccepted and InviteRejected carry different constants.
        /// </summary>
        public const string _messageId = "5357aeee-99ed-484e-83c8-12e7a80a7788";

      public static InviteAccepted DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override InviteAccepted DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override InviteAccepted ThisMessage {
        get { return this; }
      }


        public override string MessageId {
            get { return _messageId; }
        }

      /// <summary>
      /// Field number 1; with the length-delimited wire type it is written as tag 10.
      /// </summary>
      public const int FromUserFieldNumber = 1;
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }

      /// <summary>
      /// Field number 2, written as tag 18.
      /// </summary>
      public const int ToUserFieldNumber = 2;
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }
      
      /// <summary>
      /// Both fields are required. A message with fromUser set but no toUser reports false. Empty
      /// strings still count as set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          if (!hasToUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only set fields, in field-number order. Each write passes both the number and the
      /// name from the table, so either numbered or named output streams can use it.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _inviteAcceptedFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
        if (hasToUser) {
          output.WriteString(2, field_names[1], ToUser);
        }
      }
      
      /// <summary>
      /// Computed once and cached. Each set string adds a one-byte tag, a varint length and its
      /// UTF-8 bytes: fromUser "bob" alone gives 1 + 1 + 3 = 5. A set but empty field still costs 2
      /// bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          if (hasToUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Seeds with the type's hash, so an InviteRejected with the same users usually hashes
      /// differently. Because the two strings are XORed, swapping fromUser and toUser gives the
      /// same hash; Equals still tells the two apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = base.GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only to another InviteAccepted with the same presence flags and, for each set field,
      /// an ordinally equal string. Unset fields are ignored even if their stored values differ.
      /// </summary>
      public override bool Equals(object obj) {
        InviteAccepted other = obj as InviteAccepted;
        if (other == null) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints in field order through the base PrintField, which receives each presence flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fromUser", hasFromUser, fromUser_, writer);
        PrintField("toUser", hasToUser, toUser_, writer);
      }
      #region Lite runtime methods
      /// <summary>
      /// Every ParseFrom overload follows one path: create a new builder, merge from the given
      /// source, then finish with the base BuildParsed.
      /// </summary>
      public static InviteAccepted ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants go through MergeDelimitedFrom, which reads a length prefix first,
      /// so several messages can follow one another in one stream.
      /// </summary>
      public static InviteAccepted ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static InviteAccepted ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteAccepted ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Has no frozen state of its own; the builder's resultIsReadOnly flag is what keeps a built
      /// message from later edits.
      /// </summary>
      private InviteAccepted MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(InviteAccepted prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Only makes Protocol.Descriptor be evaluated when this type is first used; the comparison
      /// is discarded.
      /// </summary>
      static InviteAccepted() {
        object.ReferenceEquals(Protocol.Descriptor, null);
      }
      #endregion
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteAccepted, Builder> {
        /// <summary>
        /// Same copy-on-write scheme as the InviteSent builder: while true, result is shared and
        /// must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private InviteAccepted result;
        
        protected override InviteAccepted.Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(InviteAccepted cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The flag is cleared before merging the original so the merge's own call to this method
        /// does not recurse.
        /// </summary>
        private InviteAccepted PrepareBuilder() {
          if (resultIsReadOnly) {
            InviteAccepted original = result;
            result = new InviteAccepted();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override InviteAccepted MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the default instance; earlier built messages are untouched.
        /// </summary>
        public override InviteAccepted.Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result; an owned one is merged into a fresh builder instead.
        /// </summary>
        public override InviteAccepted.Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override InviteAccepted DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.InviteAccepted.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns result; the next change on this builder works on a new copy.
        /// </summary>
        public override InviteAccepted BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is InviteAccepted) {
            return MergeFrom((InviteAccepted) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only fields set in other; the default instance returns early.
        /// </summary>
        public override Builder MergeFrom(InviteAccepted other) {
          if (other == global::com.pelnerix.chat.Protocol.InviteAccepted.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          if (other.HasToUser) {
            ToUser = other.ToUser;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as InviteSent: names become tags through the sorted table, tag 0 with no
        /// name throws, end-group returns, unknown tags go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_inviteAcceptedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _inviteAcceptedFieldTags[field_ordinal];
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
              case 10: {
                // The returned flag from ReadString becomes hasFromUser.
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
              case 18: {
                result.hasToUser = input.ReadString(ref result.toUser_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Rejects null before copying; empty strings count as set.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Restores the unset state: flag false, value "".
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
        
        public bool HasToUser {
          get { return result.hasToUser; }
        }
        public string ToUser {
          get { return result.ToUser; }
          set { SetToUser(value); }
        }
        /// <summary>
        /// Same rules as SetFromUser, for toUser.
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class InviteRejected : pb::GeneratedMessageLite<InviteRejected, InviteRejected.Builder> {
      /// <summary>
      /// Private, so instances come only from the builder or the static default.
      /// </summary>
      private InviteRejected() { }
      /// <summary>
      /// Shared empty instance used as the builders' starting point and as MergeFrom's early-return
      /// marker.
      /// </summary>
      private static readonly InviteRejected defaultInstance = new InviteRejected().MakeReadOnly();
      /// <summary>
      /// Sorted so the ordinal binary search in parsing finds "fromUser" at 0 and "toUser" at 1.
      /// </summary>
      private static readonly string[] _inviteRejectedFieldNames = new string[] { "fromUser", "toUser" };
      private static readonly uint[] _inviteRejectedFieldTags = new uint[] { 10, 18 };
      
      /// <summary>
      /// Presence flags; the strings stay "" when unset.
      /// </summary>
      private bool hasFromUser;
      private bool hasToUser;
      
      private string fromUser_ = "";
      private string toUser_ = "";
      private int memoizedSerializedSize = -1;
      

        /// <summary>
        /// Returned by MessageId; distinct from InviteAccepted's constant.
        /// </summary>
        public const string _messageId = "ff30f601-7595-4fae-ac22-75dcb1055b40";

      public static InviteRejected DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override InviteRejected DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override InviteRejected ThisMessage {
        get { return this; }
      }


        public override string MessageId {
            get { return _messageId; }
        }

      public const int FromUserFieldNumber = 1;
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }

      public const int ToUserFieldNumber = 2;
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }
      
      /// <summary>
      /// Reports false unless both fromUser and toUser are set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          if (!hasToUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes set fields only: fromUser as field 1, then toUser as field 2.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _inviteRejectedFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
        if (hasToUser) {
          output.WriteString(2, field_names[1], ToUser);
        }
      }
      
      /// <summary>
      /// Cached after the first call, with -1 as the not-computed marker; each set string adds tag,
      /// length prefix and UTF-8 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          if (hasToUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, ToUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// The type hash keeps this apart from InviteAccepted holding the same users in most cases.
      /// </summary>
      public override int GetHashCode() {
        int hash = base.GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Needs the same type, the same presence flags and equal strings for the set fields.
      /// </summary>
      public override bool Equals(object obj) {
        InviteRejected other = obj as InviteRejected;
        if (other == null) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fromUser", hasFromUser, fromUser_, writer);
        PrintField("toUser", hasToUser, toUser_, writer);
      }
      #region Lite runtime methods
      /// <summary>
      /// Each overload builds through a new builder and ends with BuildParsed.
      /// </summary>
      public static InviteRejected ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteRejected ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteRejected ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteRejected ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteRejected ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteRejected ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static InviteRejected ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static InviteRejected ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static InviteRejected ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteRejected ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Has no state of its own; immutability comes from the builder's read-only flag.
      /// </summary>
      private InviteRejected MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(InviteRejected prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Makes Protocol.Descriptor be evaluated before first use; the comparison is discarded.
      /// </summary>
      static InviteRejected() {
        object.ReferenceEquals(Protocol.Descriptor, null);
      }
      #endregion
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteRejected, Builder> {
        /// <summary>
        /// Marks result as shared; PrepareBuilder copies it before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private InviteRejected result;
        
        protected override InviteRejected.Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(InviteRejected cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Clears the flag before merging so the nested PrepareBuilder call returns at once.
        /// </summary>
        private InviteRejected PrepareBuilder() {
          if (resultIsReadOnly) {
            InviteRejected original = result;
            result = new InviteRejected();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override InviteRejected MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Resets to the default instance without changing earlier built messages.
        /// </summary>
        public override InviteRejected.Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result, otherwise copies it into the new builder.
        /// </summary>
        public override InviteRejected.Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override InviteRejected DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.InviteRejected.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns result; later changes on this builder copy first.
        /// </summary>
        public override InviteRejected BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// InviteRejected messages take the typed merge; any other message type goes to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is InviteRejected) {
            return MergeFrom((InviteRejected) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
      }

    }

    #endregion
    
  }
}

#endregion Designer generated code
