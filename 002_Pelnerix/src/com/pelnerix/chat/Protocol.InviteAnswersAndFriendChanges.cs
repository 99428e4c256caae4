/*
 * Message types for a chat protocol built on the protocol-buffers lite runtime: the builder
 * methods of InviteRejected, plus InviteCancelled, FriendRemoved and FriendGroupSet, each holding
 * one or two string fields with has-flags. A built message has no setters and is read-only; each
 * nested Builder keeps a result instance that starts as a shared read-only message and is copied
 * only on the first change (PrepareBuilder), so CreateBuilder, ToBuilder and Clone allocate
 * nothing until a setter or merge runs. Parsing goes from the static ParseFrom overloads into
 * Builder.MergeFrom, which reads tags from an ICodedInputStream straight into the result's fields
 * and flags, then into BuildParsed. Writing goes through WriteTo and SerializedSize, which only
 * count and emit fields whose has-flag is set.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;

namespace com.pelnerix.chat {
  public static partial class Protocol {
    #region Messages
    public sealed partial class InviteRejected : pb::GeneratedMessageLite<InviteRejected, InviteRejected.Builder> {

      #region Builder
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteRejected, Builder> {

        /// <summary>
        /// Copies only the fields other has set, overwriting this builder's values; fields unset in
        /// other leave ours alone. The assignments go through the FromUser/ToUser setters, so their
        /// null checks and PrepareBuilder still apply.
        /// </summary>
        public override Builder MergeFrom(InviteRejected other) {
          // A reference comparison against the shared empty message: merging it would change
          // nothing, so even the PrepareBuilder copy is skipped.
          if (other == global::com.pelnerix.chat.Protocol.InviteRejected.DefaultInstance) return this;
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
        /// Parses with an empty extension registry; the two-argument overload does the work.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tag after tag until the stream ends or an end-group tag appears, storing known
        /// fields straight into result after PrepareBuilder has made it a private copy. If a field
        /// appears twice in the input, the later value overwrites the earlier one.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a name means the input named the field instead of
            // numbering it; the name is mapped to its wire tag. BinarySearch needs
            // _inviteRejectedFieldNames sorted ordinally ("fromUser" before "toUser") and
            // index-aligned with _inviteRejectedFieldTags.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_inviteRejectedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _inviteRejectedFieldTags[field_ordinal];
              else {
                // Unknown name: handed to unknown-field handling, then continue skips the switch
                // so the still-zero tag does not reach the throwing case.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A wire tag is field number shifted left 3 bits OR the wire type; strings use type 2,
            // so field 1 is (1<<3)|2 = 10 and field 2 is (2<<3)|2 = 18.
            switch (tag) {
              case 0: {
                // Only reachable with no field name, and tag 0 is never a valid field on the wire.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the group this message was read as, so parsing stops and
                // returns here.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // The has-flag takes ReadString's return value, so it tracks whether the string
                // was actually read.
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
        /// Reads the builder's current result directly, without triggering a copy.
        /// </summary>
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Null is rejected by ThrowHelper; an empty string is accepted and still marks the field
        /// as set, which is different from ClearFromUser. PrepareBuilder runs before the write so a
        /// shared read-only message is never altered.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Restores the unset state (flag false, value ""), so WriteTo, Equals and GetHashCode
        /// ignore the field again.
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
        /// Same rules as SetFromUser, applied to field 2 (tag 18).
        /// </summary>
        public Builder SetToUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasToUser = true;
          result.toUser_ = value;
          return this;
        }
        /// <summary>
        /// Same reset as ClearFromUser, for ToUser.
        /// </summary>
        public Builder ClearToUser() {
          PrepareBuilder();
          result.hasToUser = false;
          result.toUser_ = "";
          return this;
        }
      }
      #endregion

    }

    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class InviteCancelled : pb::GeneratedMessageLite<InviteCancelled, InviteCancelled.Builder> {
          /// <summary>
          /// Identifier returned by MessageId; each message type here has its own constant.
          /// </summary>
          public const string _messageId = "5c8e6f81-7f98-4881-b362-a385d775b3dc";
      #region Static variables
      /// <summary>
      /// The one shared empty message: builders start from it, MergeFrom skips it, and MakeReadOnly
      /// returns the same object.
      /// </summary>
      private static readonly InviteCancelled defaultInstance = new InviteCancelled().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for the name lookup in Builder.MergeFrom; each name's wire tag sits at
      /// the same index in _inviteCancelledFieldTags.
      /// </summary>
      private static readonly string[] _inviteCancelledFieldNames = new string[] { "fromUser", "toUser" };
      private static readonly uint[] _inviteCancelledFieldTags = new uint[] { 10, 18 };
      #endregion
      
      #region Constructors
      /// <summary>
      /// Private, so instances come only from the default instance or from a Builder.
      /// </summary>
      private InviteCancelled() { }
      #endregion
      
      public const int FromUserFieldNumber = 1;
      /// <summary>
      /// The flag is kept apart from the value so an explicitly set "" can be told from an absent
      /// field.
      /// </summary>
      private bool hasFromUser;
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      
      public const int ToUserFieldNumber = 2;
      private bool hasToUser;
      private string toUser_ = "";
      public bool HasToUser {
        get { return hasToUser; }
      }
      public string ToUser {
        get { return toUser_; }
      }
      
      public static InviteCancelled DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override InviteCancelled DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override InviteCancelled ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Both fields are required; a message missing either reports false. Builder.IsInitialized
      /// forwards here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          if (!hasToUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Emits only fields whose has-flag is set, in field-number order. Reading SerializedSize
      /// first computes and caches the size; the names array is passed for streams that write field
      /// names.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _inviteCancelledFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
        if (hasToUser) {
          output.WriteString(2, field_names[1], ToUser);
        }
      }
      
      /// <summary>
      /// -1 marks "not yet computed"; 0 is a real size for a message with no fields set, so it
      /// cannot be the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums each set field's tag byte, length prefix and UTF-8 bytes. Example: only FromUser =
      /// "abc" gives 1 + 1 + 3 = 5. The result is cached after the first call.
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
      /// XORs the type's hash with each set field's string hash; unset fields add nothing, matching
      /// Equals, which ignores their stored values. XOR does not depend on order, so swapping the
      /// two values gives the same hash, while Equals still tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        if (hasToUser) hash ^= toUser_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// True only for another InviteCancelled with the same fields present and ordinal-equal
      /// values for them; null or another type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        InviteCancelled other = obj as InviteCancelled;
        if (other == null) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each has-flag along, so PrintField can tell set fields from unset ones.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fromUser", hasFromUser, fromUser_, writer);
        PrintField("toUser", hasToUser, toUser_, writer);
      }
      #region MessageDescriptor
      #endregion
      
      #region Static Methods
      /// <summary>
      /// Every ParseFrom overload runs a fresh builder's MergeFrom over the input and finishes with
      /// BuildParsed; the cast recovers the concrete Builder from the base-class return type.
      /// </summary>
      public static InviteCancelled ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a varint length prefix and parse only that many bytes, so
      /// several messages can follow one another on one stream.
      /// </summary>
      public static InviteCancelled ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static InviteCancelled ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static InviteCancelled ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns this unchanged; freezing happens in the Builder through resultIsReadOnly, since
      /// the message itself has no setters.
      /// </summary>
      private InviteCancelled MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message; nothing is copied until the builder changes
      /// something.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(InviteCancelled prototype) {
        return new Builder(prototype);
      }
      #endregion
      
      /// <summary>
      /// Touches Protocol.Descriptor so the enclosing Protocol class's static state is initialized
      /// before this type is used; the ReferenceEquals result is discarded.
      /// </summary>
      static InviteCancelled() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<InviteCancelled, Builder> {
        /// <summary>
        /// True while result is shared (the default instance, a prototype, or a message already
        /// returned by BuildPartial) and must be copied before any change.
        /// </summary>
        private bool resultIsReadOnly;
        private InviteCancelled result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        #region Constructors
        /// <summary>
        /// Starts from the shared default instance without allocating.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype read-only; ToBuilder and Clone use this.
        /// </summary>
        internal Builder(InviteCancelled cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        #endregion
        /// <summary>
        /// Copy-on-write. The flag is cleared before MergeFrom(original) because that MergeFrom
        /// calls PrepareBuilder too; with the flag still true it would copy again and recurse.
        /// Merging from the default instance returns at once, leaving an empty fresh message.
        /// </summary>
        private InviteCancelled PrepareBuilder() {
          if (resultIsReadOnly) {
            InviteCancelled original = result;
            result = new InviteCancelled();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Asking for the message being built forces a private copy, since the caller may change
        /// it.
        /// </summary>
        protected override InviteCancelled MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Back to the shared default without allocating; the next change copies again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders; a mutable one is merged into a fresh
        /// builder so edits to either do not reach the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override InviteCancelled DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.InviteCancelled.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result and marks it read-only, so later setters on this builder copy first and
        /// the returned message stays unchanged. Calling it twice with no change in between returns
        /// the same instance. IsInitialized is not checked here.
        /// </summary>
        public override InviteCancelled BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Same-type messages take the typed merge; any other message type goes to the base-class
        /// merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is InviteCancelled) {
            return MergeFrom((InviteCancelled) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Field-by-field merge: only fields set in other are copied, through the setters.
        /// </summary>
        public override Builder MergeFrom(InviteCancelled other) {
          if (other == global::com.pelnerix.chat.Protocol.InviteCancelled.DefaultInstance) return this;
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
        /// Same loop as the InviteRejected builder: resolve names to tags, store fields 1 and 2,
        /// hand others to ParseUnknownField, stop on end-group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Relies on _inviteCancelledFieldNames staying ordinally sorted and aligned with
              // _inviteCancelledFieldTags.
              int field_ordinal = global::System.Array.BinarySearch(_inviteCancelledFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _inviteCancelledFieldTags[field_ordinal];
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
        /// Null throws; "" counts as set.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Back to unset: flag false, value "".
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
      #endregion
      
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendRemoved : pb::GeneratedMessageLite<FriendRemoved, FriendRemoved.Builder> {
          /// <summary>
          /// Identifier returned by MessageId for this type.
          /// </summary>
          public const string _messageId = "03daf116-3355-4084-9071-68fc59670e1b";
      #region Static variables
      private static readonly FriendRemoved defaultInstance = new FriendRemoved().MakeReadOnly();
      /// <summary>
      /// One field: name "friend" at index 0, wire tag 10 (field 1, length-delimited).
      /// </summary>
      private static readonly string[] _friendRemovedFieldNames = new string[] { "friend" };
      private static readonly uint[] _friendRemovedFieldTags = new uint[] { 10 };
      #endregion
      
      #region Constructors
      private FriendRemoved() { }
      #endregion
      
      public const int FriendFieldNumber = 1;
      private bool hasFriend;
      private string friend_ = "";
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }
      
      public static FriendRemoved DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override FriendRemoved DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FriendRemoved ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The single friend field is required.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFriend) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes the friend field only when its has-flag is set; an empty message writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendRemovedFieldNames;
        if (hasFriend) {
          output.WriteString(1, field_names[0], Friend);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Example: Friend = "xy" gives 1 tag byte + 1 length byte + 2 = 4; no field gives 0, which
      /// is still cached since the marker is -1.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFriend) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// With no field set, the hash is the type's hash alone.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both have or both lack friend, with ordinal-equal values when present.
      /// </summary>
      public override bool Equals(object obj) {
        FriendRemoved other = obj as FriendRemoved;
        if (other == null) return false;
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friend", hasFriend, friend_, writer);
      }
      #region MessageDescriptor
      #endregion
      
      #region Static Methods
      public static FriendRemoved ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FriendRemoved ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static FriendRemoved ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FriendRemoved ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private FriendRemoved MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendRemoved prototype) {
        return new Builder(prototype);
      }
      #endregion
      
      /// <summary>
      /// Forces Protocol's static state to initialize before this type is used.
      /// </summary>
      static FriendRemoved() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendRemoved, Builder> {
        private bool resultIsReadOnly;
        private FriendRemoved result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        #region Constructors
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(FriendRemoved cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        #endregion
        /// <summary>
        /// Same copy-on-write as the other builders: flag cleared before MergeFrom(original) so the
        /// nested PrepareBuilder call does not copy again.
        /// </summary>
        private FriendRemoved PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendRemoved original = result;
            result = new FriendRemoved();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override FriendRemoved MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared read-only result is passed along; a mutable one is copied so the two builders
        /// stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override FriendRemoved DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.FriendRemoved.DefaultInstance; }
        }

        /// <summary>
        /// Marks result read-only so later changes on this builder copy it first.
        /// </summary>
        public override FriendRemoved BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendRemoved) {
            return MergeFrom((FriendRemoved) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Skips the default instance; otherwise copies friend only if other has it.
        /// </summary>
        public override Builder MergeFrom(FriendRemoved other) {
          if (other == global::com.pelnerix.chat.Protocol.FriendRemoved.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriend) {
            Friend = other.Friend;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads until the stream ends or an end-group tag; tag 10 fills friend, anything else goes
        /// to unknown-field handling.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named fields: "friend" maps to tag 10, other names are passed on as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendRemovedFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendRemovedFieldTags[field_ordinal];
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
                // A repeated friend field in the input overwrites the earlier value.
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasFriend {
          get { return result.hasFriend; }
        }
        public string Friend {
          get { return result.Friend; }
          set { SetFriend(value); }
        }
        /// <summary>
        /// Null throws; an empty string is stored and marked as set.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Unsets friend so it is not written, hashed or compared.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
      }
      #endregion
      
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendGroupSet : pb::GeneratedMessageLite<FriendGroupSet, FriendGroupSet.Builder> {
          /// <summary>
          /// Identifier returned by MessageId for this type.
          /// </summary>
          public const string _messageId = "d2d1933b-c4ce-40a4-b2e5-a7aeae09ef55";
      #region Static variables
      private static readonly FriendGroupSet defaultInstance = new FriendGroupSet().MakeReadOnly();
      /// <summary>
      /// Ordinal order "friend" then "group", aligned with tags 10 and 18 for fields 1 and 2.
      /// </summary>
      private static readonly string[] _friendGroupSetFieldNames = new string[] { "friend", "group" };
      private static readonly uint[] _friendGroupSetFieldTags = new uint[] { 10, 18 };
      #endregion
      
      #region Constructors
      private FriendGroupSet() { }
      #endregion
      
      public const int FriendFieldNumber = 1;
      /// <summary>
      /// Has-flag kept apart from friend_ so an explicit "" differs from an absent value.
      /// </summary>
      private bool hasFriend;
      private string friend_ = "";
      
      public const int GroupFieldNumber = 2;
      /// <summary>
      /// Same flag-and-value pair for field 2.
      /// </summary>
      private bool hasGroup;
      private string group_ = "";
      
      /// <summary>
      /// -1 marks the serialized size as not yet computed, as in the other message types.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      public static FriendGroupSet DefaultInstance {
        get { return defaultInstance; }
      }
    }
    #endregion

  }
}
#endregion Designer generated code
