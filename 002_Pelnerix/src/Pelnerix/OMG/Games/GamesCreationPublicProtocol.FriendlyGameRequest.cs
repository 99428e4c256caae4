/*
 * Defines protocol-buffer messages about friendly-game requests: merge and field logic for a
 * cancel command's builder, an event carrying a friend nickname, and an accept command with that
 * same single field. The event and accept messages each pair an immutable message with a Builder
 * that first shares a read-only instance and copies it into a private one on the first change
 * (PrepareBuilder). Parsing runs from the static ParseFrom methods through a new Builder's
 * MergeFrom loop, which maps each wire tag or field name to the string field and skips unknown
 * ones, then builds the message. Writing emits the string as field 1 and caches the computed size.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Games {
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    public sealed partial class CancelFriendlyGameCreationCmd : pb::GeneratedMessageLite<CancelFriendlyGameCreationCmd, CancelFriendlyGameCreationCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<CancelFriendlyGameCreationCmd, Builder> {


        public override Builder MergeFrom(CancelFriendlyGameCreationCmd other) {
          // Merging the shared empty default adds nothing, so the method returns before
          // PrepareBuilder and the builder keeps sharing its current instance instead of copying
          // it.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CancelFriendlyGameCreationCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only a set name is copied, so merging a message without one keeps whatever name the
          // builder already holds.
          if (other.HasFriendName) {
            FriendName = other.FriendName;
          }
          return this;
        }

        /// <summary>
        /// Reads with an empty extension registry, so any extension fields are handled as unknown
        /// fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// PrepareBuilder runs first because the loop below writes straight into result's fields,
        /// and those must belong to a private copy rather than a shared read-only instance.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag returns false at the end of the input, which ends the loop and returns the
          // builder with everything merged so far.
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a field name means the input identifies fields by name;
            // the sorted name array is binary-searched and the match is replaced by the tag at the
            // same index, so the switch below sees the tag number as if it had been read from
            // binary input.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cancelFriendlyGameCreationCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cancelFriendlyGameCreationCmdFieldTags[field_ordinal];
              else {
                // Names that are not in the array are passed on as unknown fields and skipped
                // without failing.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no name is never valid on the wire, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so parsing stops and control goes
                // back to the caller that opened it.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with wire type 2, a length-delimited value: (1 << 3) | 2 = 10.
              case 10: {
                // ReadString fills the field by reference and its return value becomes the
                // presence flag.
                result.hasFriendName = input.ReadString(ref result.friendName_);
                break;
              }
            }
          }
          return this;
        }

        #region Fields
        public bool HasFriendName {
          get { return result.hasFriendName; }
        }
        /// <summary>
        /// The setter goes through SetFriendName, so null is rejected the same way in both paths.
        /// </summary>
        public string FriendName {
          get { return result.FriendName; }
          set { SetFriendName(value); }
        }

        public Builder SetFriendName(string value) {
          // The null check comes before PrepareBuilder, so a rejected value leaves the builder
          // untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendName = true;
          result.friendName_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets the value to the empty string as well as the flag, so the getter never
        /// returns a stale name.
        /// </summary>
        public Builder ClearFriendName() {
          PrepareBuilder();
          result.hasFriendName = false;
          result.friendName_ = "";
          return this;
        }
        #endregion
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyGameRequestEvent : pb::GeneratedMessageLite<FriendlyGameRequestEvent, FriendlyGameRequestEvent.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId for every instance of this message type.
      /// </summary>
      public const string _messageId = "83a86c7d-6a1b-43bb-90a6-59db3963d673";
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyGameRequestEvent, Builder> {
        /// <summary>
        /// True while result may be shared with other builders or callers; any change must first
        /// make a private copy.
        /// </summary>
        private bool resultIsReadOnly;
        private FriendlyGameRequestEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// A new builder shares the default instance and copies it only when a field is first
        /// changed.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message instead of copying it; this works because the read-only flag
        /// makes the first change clone it.
        /// </summary>
        internal Builder(FriendlyGameRequestEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write: on the first change the shared instance is swapped for a new message, the
        /// flag is cleared before MergeFrom so the merge writes into the new copy rather than
        /// recursing into another copy, and then the old values are merged in.
        /// </summary>
        private FriendlyGameRequestEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyGameRequestEvent original = result;
            result = new FriendlyGameRequestEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyGameRequestEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Goes back to sharing the empty default instead of clearing fields one by one; the next
        /// change makes a fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders because each copies before changing
        /// it; a result that is still being changed has to be merged into a new builder so the two
        /// do not change the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override FriendlyGameRequestEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance; }
        }

        /// <summary>
        /// Once built, result is marked read-only, so later setters on this builder copy it rather
        /// than changing the message just handed out.
        /// </summary>
        public override FriendlyGameRequestEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of this exact type take the typed field-by-field merge; any other message goes
        /// to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyGameRequestEvent) {
            return MergeFrom((FriendlyGameRequestEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(FriendlyGameRequestEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameRequestEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as the cancel builder's above, with the name "friendNickname" mapping to tag
        /// 10.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyGameRequestEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyGameRequestEventFieldTags[field_ordinal];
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
                result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                break;
              }
            }
          }
          return this;
        }


        #region Fields
        public bool HasFriendNickname {
          get { return result.hasFriendNickname; }
        }
        public string FriendNickname {
          get { return result.FriendNickname; }
          set { SetFriendNickname(value); }
        }

        /// <summary>
        /// Rejects null before PrepareBuilder, so a failed call leaves the builder and its shared
        /// instance unchanged.
        /// </summary>
        public Builder SetFriendNickname(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        /// <summary>
        /// Resets to the empty string and clears the flag, so HasFriendNickname is false and
        /// FriendNickname reads "".
        /// </summary>
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
        #endregion
      }
      #endregion

      #region Fields
      /// <summary>
      /// Field number used in WriteTo and SerializedSize; with the string wire type it gives tag
      /// 10.
      /// </summary>
      public const int FriendNicknameFieldNumber = 1;
      /// <summary>
      /// One shared empty instance, used by builders and as the early-return case in MergeFrom.
      /// </summary>
      private static readonly FriendlyGameRequestEvent defaultInstance = new FriendlyGameRequestEvent().MakeReadOnly();
      /// <summary>
      /// Must stay sorted by ordinal order because MergeFrom binary-searches it, and it must stay
      /// index-aligned with the tag array below.
      /// </summary>
      private static readonly string[] _friendlyGameRequestEventFieldNames = new string[] { "friendNickname" };
      private static readonly uint[] _friendlyGameRequestEventFieldTags = new uint[] { 10 };
      private bool hasFriendNickname;
      /// <summary>
      /// Starts as the empty string so the getter returns "" rather than null when the field is
      /// unset.
      /// </summary>
      private string friendNickname_ = "";
      #endregion

      private FriendlyGameRequestEvent() { }

      /// <summary>
      /// Reading the outer class's Descriptor runs that class's static setup before this message
      /// type is first used.
      /// </summary>
      static FriendlyGameRequestEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }

      public static FriendlyGameRequestEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyGameRequestEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyGameRequestEvent ThisMessage {
        get { return this; }
      }

      #region Properties
      public override string MessageId {
        get {
          return _messageId;
        }
      }

      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }

      /// <summary>
      /// The nickname is required: a message without it does not count as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFriendNickname) return false;
          return true;
        }
      }

      /// <summary>
      /// Only a set field is written, by number 1 together with its name, so the same call serves
      /// both binary and name-based output streams.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyGameRequestEventFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }

      /// <summary>
      /// -1 marks "not yet computed"; a real size is never negative.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendNickname) {
            // Tag byte plus length prefix plus UTF-8 bytes: for "Bob" this is 1 + 1 + 3 = 5.
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          // The size is cached, which is sound only because a built message's fields are not
          // changed afterwards.
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion

      /// <summary>
      /// Mixes in the value only when it is set, in line with Equals, which ignores the value of an
      /// unset field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal when both lack the nickname, or both have it with equal text; a
      /// message of another type never equals this one.
      /// </summary>
      public override bool Equals(object obj) {
        FriendlyGameRequestEvent other = obj as FriendlyGameRequestEvent;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }
      #region MergeFrom various inputs
      /// <summary>
      /// Each overload fills a fresh builder and builds it with BuildParsed, so input missing the
      /// required nickname fails as a parse error instead of giving a partial message.
      /// </summary>
      public static FriendlyGameRequestEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a length prefix, so several messages can be read one after
      /// another from a single stream.
      /// </summary>
      public static FriendlyGameRequestEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyGameRequestEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself; immutability comes from builders switching to copy-on-write
      /// after building, not from any change to the message.
      /// </summary>
      private FriendlyGameRequestEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message and copies it only when the builder is first changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyGameRequestEvent prototype) {
        return new Builder(prototype);
      }
      #endregion
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class FriendlyAcceptRequestCmd : pb::GeneratedMessageLite<FriendlyAcceptRequestCmd, FriendlyAcceptRequestCmd.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId for every accept command.
      /// </summary>
      public const string _messageId = "aefd5aff-a612-4e83-a816-624fdebaf3ca";
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyAcceptRequestCmd, Builder> {
        /// <summary>
        /// Same copy-on-write role as in the event builder: true while result may be shared.
        /// </summary>
        private bool resultIsReadOnly;
        private FriendlyAcceptRequestCmd result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Starts out sharing the empty default instance of the accept command.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype; the first change through PrepareBuilder copies it.
        /// </summary>
        internal Builder(FriendlyAcceptRequestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Clears the flag before merging the old values in, so the merge writes into the new
        /// private copy and does not start another copy.
        /// </summary>
        private FriendlyAcceptRequestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendlyAcceptRequestCmd original = result;
            result = new FriendlyAcceptRequestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override FriendlyAcceptRequestCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Goes back to the shared default; no field values carry over to the next build.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
      }
      #endregion

      #region Fields
      /// <summary>
      /// Field number 1, giving wire tag 10 for this string field.
      /// </summary>
      public const int FriendNicknameFieldNumber = 1;
      private static readonly FriendlyAcceptRequestCmd defaultInstance = new FriendlyAcceptRequestCmd().MakeReadOnly();
      /// <summary>
      /// Sorted and index-aligned with the tag array, as the name-based lookup in parsing needs.
      /// </summary>
      private static readonly string[] _friendlyAcceptRequestCmdFieldNames = new string[] { "friendNickname" };
      private static readonly uint[] _friendlyAcceptRequestCmdFieldTags = new uint[] { 10 };
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      #endregion

      private FriendlyAcceptRequestCmd() { }

      /// <summary>
      /// Reading Descriptor runs the outer class's static setup before this type is used.
      /// </summary>
      static FriendlyAcceptRequestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }

      public static FriendlyAcceptRequestCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override FriendlyAcceptRequestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override FriendlyAcceptRequestCmd ThisMessage {
        get { return this; }
      }

      #region Properties
      public override string MessageId {
        get {
          return _messageId;
        }
      }

      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }

      /// <summary>
      /// A command without a nickname is not initialized, so parsing it with BuildParsed is
      /// rejected.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFriendNickname) return false;
          return true;
        }
      }

      /// <summary>
      /// Writes the nickname as field 1 only when it is set; an unset nickname produces no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendlyAcceptRequestCmdFieldNames;
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }

      /// <summary>
      /// -1 means the size has not been computed yet.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasFriendNickname) {
            // For a nickname of "Ann": 1 tag byte, 1 length byte and 3 content bytes, 5 in total.
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion

      /// <summary>
      /// Includes the value only when it is set, so equal messages give equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal only for the same type with matching presence and, when present, matching text.
      /// </summary>
      public override bool Equals(object obj) {
        FriendlyAcceptRequestCmd other = obj as FriendlyAcceptRequestCmd;
        if (other == null) return false;
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }
      #region MergeFrom various inputs
      /// <summary>
      /// Every overload parses into a fresh builder and finishes with BuildParsed, which enforces
      /// the required nickname.
      /// </summary>
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first, then exactly that many bytes as one message.
      /// </summary>
      public static FriendlyAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static FriendlyAcceptRequestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; builders keep it unchanged by copying before any change.
      /// </summary>
      private FriendlyAcceptRequestCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder shares this message until its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendlyAcceptRequestCmd prototype) {
        return new Builder(prototype);
      }
      #endregion
    }

    #endregion

  }
}
#endregion Designer generated code
