/*
 * Supplies the read, write, compare and build code for several messages of the game-creation
 * protocol. A message is not changed once it has been handed out. All changes go through its
 * nested Builder, which keeps one result instance plus a read-only flag and copies the result on
 * the first write after it has been shared. Parsing walks wire tags from an ICodedInputStream into
 * the builder's result and ends with BuildParsed. Writing emits only the fields whose has-flag is
 * set, in field-number order, after the size has been computed and cached. Each message keeps its
 * field names sorted, with a parallel tag array, so input that names its fields can be mapped to
 * tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesCreationPublicProtocol {
    public sealed partial class FriendlyAcceptRequestCmd : pb::GeneratedMessageLite<FriendlyAcceptRequestCmd, FriendlyAcceptRequestCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyAcceptRequestCmd, Builder> {
        /// <summary>
        /// A read-only result can be shared by the clone, since writes go through PrepareBuilder
        /// first; a writable one is copied field by field so the two builders never write into the
        /// same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override FriendlyAcceptRequestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// After this, the builder treats result as shared, so later writes by the builder leave
        /// the returned message unchanged; calling it twice returns the same instance.
        /// </summary>
        public override FriendlyAcceptRequestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of another type are left to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendlyAcceptRequestCmd) {
            return MergeFrom((FriendlyAcceptRequestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(FriendlyAcceptRequestCmd other) {
          // Merging the shared default adds nothing, so the builder returns before PrepareBuilder
          // and no copy is made.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyAcceptRequestCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields that are set on other are copied; if the nickname is unset there, whatever
          // this builder already holds is kept.
          if (other.HasFriendNickname) {
            FriendNickname = other.FriendNickname;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Uses the empty registry, so no extensions are recognised on this path.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Needed before the loop because the cases write straight into result's fields rather
          // than through the setters.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Input that names its fields gives tag 0 plus a name. The name is looked up by
            // ordinal binary search in the sorted names array and replaced by the tag at the same
            // index. A name that is not in the array is skipped as an unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyAcceptRequestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyAcceptRequestCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              // Handles any tag that has no case of its own: an end-group tag closes this message
              // when it is nested in a group, and everything else goes to ParseUnknownField while
              // the loop goes on.
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 = (1 << 3) | 2: field 1, a length-delimited string.
              case 10: {
                result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                break;
              }
            }
          }
          
          // End of input: every tag has been consumed, and fields absent from the input keep their
          // earlier values.
          return this;
        }
        
        
        public bool HasFriendNickname {
          // Getters read result directly, without PrepareBuilder, so reading never triggers a
          // copy.
          get { return result.hasFriendNickname; }
        }
        public string FriendNickname {
          get { return result.FriendNickname; }
          set { SetFriendNickname(value); }
        }
        public Builder SetFriendNickname(string value) {
          // Null is refused here, so the field is either set to a real string or cleared with
          // ClearFriendNickname.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriendNickname = true;
          result.friendNickname_ = value;
          return this;
        }
        public Builder ClearFriendNickname() {
          PrepareBuilder();
          // Resets both the flag and the value to the unset state, so the field is left out of the
          // output and reads as an empty string.
          result.hasFriendNickname = false;
          result.friendNickname_ = "";
          return this;
        }
        
      }
    }

    public sealed partial class FriendlyGameCreationAbortedEvent : pb::GeneratedMessageLite<FriendlyGameCreationAbortedEvent, FriendlyGameCreationAbortedEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyGameCreationAbortedEvent, Builder> {
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendlyGameCreationAbortedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendlyGameCreationAbortedEventFieldTags[field_ordinal];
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
              // Tag 10 is field 1, the friend name string; tag 16 below is field 2, the reason
              // enum.
              case 10: {
                result.hasFriendName = input.ReadString(ref result.friendName_);
                break;
              }
              case 16: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // An unknown Reason number makes ReadEnum return false, which leaves reason unset
                // rather than storing an undefined value.
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason>())) {
                  result.reason_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyGameCreationAbortedEvent.Types.Reason) enumValue.Number;
                  result.hasReason = true;
                }
                break;
              }
            }
          }
          
          return this;
        }
        
        
      }
    }

    public sealed partial class GameCreationStatusEvent : pb::GeneratedMessageLite<GameCreationStatusEvent, GameCreationStatusEvent.Builder> {
      /// <summary>
      /// The private constructor means instances come only from the default instance, from parsing
      /// or from a Builder.
      /// </summary>
      private GameCreationStatusEvent() { }
      /// <summary>
      /// One shared empty message; builders start from it and compare against it, so it must never
      /// be written to.
      /// </summary>
      private static readonly GameCreationStatusEvent defaultInstance = new GameCreationStatusEvent().MakeReadOnly();
      /// <summary>
      /// Names are sorted ordinally for the binary search in parsing, with each tag at the same
      /// index in the array below; "errorI18NKey" sorts before "errorId" because '1' comes before
      /// 'd'.
      /// </summary>
      private static readonly string[] _gameCreationStatusEventFieldNames = new string[] { "errorI18NKey", "errorId", "status" };
      /// <summary>
      /// Each tag is (field number &lt;&lt; 3) | wire type: 26 is field 3, length-delimited; 18 is
      /// field 2, length-delimited; 8 is field 1, varint.
      /// </summary>
      private static readonly uint[] _gameCreationStatusEventFieldTags = new uint[] { 26, 18, 8 };
      private const string _messageId = "6a3f2c1e-8b47-4d5a-9e21-3c7f0b9d4e12";
      public static GameCreationStatusEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GameCreationStatusEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GameCreationStatusEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int StatusFieldNumber = 1;
      private bool hasStatus;
      /// <summary>
      /// An unsent status reads as CREATED, so only HasStatus tells a sent CREATED from a missing
      /// status.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus status_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.CREATED;
      public bool HasStatus {
        get { return hasStatus; }
      }
      public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus Status {
        get { return status_; }
      }
      
      public const int ErrorIdFieldNumber = 2;
      private bool hasErrorId;
      /// <summary>
      /// Null until a value is stored; the ErrorId getter hides that from callers.
      /// </summary>
      private global::Pelnerix.Spin.CommonMessages.Uuid errorId_;
      public bool HasErrorId {
        get { return hasErrorId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
        // Never null: an unset error id reads as the empty Uuid default instance.
        get { return errorId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      public const int ErrorI18NKeyFieldNumber = 3;
      private bool hasErrorI18NKey;
      private string errorI18NKey_ = "";
      public bool HasErrorI18NKey {
        get { return hasErrorI18NKey; }
      }
      public string ErrorI18NKey {
        get { return errorI18NKey_; }
      }
      
      /// <summary>
      /// Only the nested error id can be incomplete, and only a present one is checked; the other
      /// fields are scalars.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasErrorId) {
            if (!ErrorId.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills its cache before writing starts; the value itself is
        // not used.
        int size = SerializedSize;
        string[] field_names = _gameCreationStatusEventFieldNames;
        // Fields go out in field-number order, each with its name taken by its sorted index:
        // status is index 2, errorId is 1 and errorI18NKey is 0.
        if (hasStatus) {
          output.WriteEnum(1, field_names[2], (int) Status, Status);
        }
        if (hasErrorId) {
          output.WriteMessage(2, field_names[1], ErrorId);
        }
        if (hasErrorI18NKey) {
          output.WriteString(3, field_names[0], ErrorI18NKey);
        }
      }
      
      /// <summary>
      /// -1 means not computed yet; the first read stores the total and later reads return it, so
      /// the fields must not change after the size has been read.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasStatus) {
            // ComputeEnumSize counts the tag byte plus the varint of the enum number; for example,
            // a status with number 1 would take 2 bytes.
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Status);
          }
          if (hasErrorId) {
            // ComputeMessageSize counts the tag, a length prefix and the nested Uuid's own
            // serialized size.
            size += pb::CodedOutputStream.ComputeMessageSize(2, ErrorId);
          }
          if (hasErrorI18NKey) {
            // String size is the tag, a length varint and the UTF-8 byte count, so a 10-character
            // ASCII key costs 12 bytes.
            size += pb::CodedOutputStream.ComputeStringSize(3, ErrorI18NKey);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // Starts from the type's hash so that different message types with the same field values
        // differ. It then XORs in only the fields that are set, matching Equals, which also
        // ignores the values of unset fields.
        int hash = GetType().GetHashCode();
        if (hasStatus) hash ^= status_.GetHashCode();
        if (hasErrorId) hash ^= errorId_.GetHashCode();
        if (hasErrorI18NKey) hash ^= errorI18NKey_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        GameCreationStatusEvent other = obj as GameCreationStatusEvent;
        if (other == null) return false;
        // Presence must match as well as value: a message with status set to CREATED is not equal
        // to one with no status, even though both read CREATED.
        if (hasStatus != other.hasStatus || (hasStatus && !status_.Equals(other.status_))) return false;
        if (hasErrorId != other.hasErrorId || (hasErrorId && !errorId_.Equals(other.errorId_))) return false;
        if (hasErrorI18NKey != other.hasErrorI18NKey || (hasErrorI18NKey && !errorI18NKey_.Equals(other.errorI18NKey_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("status", hasStatus, status_, writer);
        PrintField("errorId", hasErrorId, errorId_, writer);
        PrintField("errorI18NKey", hasErrorI18NKey, errorI18NKey_, writer);
      }
      
      public static GameCreationStatusEvent ParseFrom(pb::ByteString data) {
        // Every ParseFrom overload merges the input into a fresh builder and ends with
        // BuildParsed, which reports an uninitialized message, such as one with an incomplete
        // error id, as a parse error.
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // The delimited forms first read a varint length and then parse exactly that many bytes,
        // so several messages can follow each other on one stream.
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static GameCreationStatusEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; the read-only state lives in the builder's flag, not in the
      /// message.
      /// </summary>
      private GameCreationStatusEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first write copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameCreationStatusEvent prototype) {
        return new Builder(prototype);
      }
      
      static GameCreationStatusEvent() {
        // The comparison's result is discarded; reading Descriptor makes the outer protocol class
        // run its static initialization before this message is first used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameCreationStatusEvent, Builder> {
        private bool resultIsReadOnly;
        private GameCreationStatusEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// A new builder points at the shared default instance and marks it read-only, so its first
        /// write copies it instead of changing the default.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares cloneFrom without copying; the read-only flag makes the first write copy it.
        /// </summary>
        internal Builder(GameCreationStatusEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write: the flag is cleared before MergeFrom(original) because MergeFrom calls
        /// PrepareBuilder again, which then returns at once instead of recursing. If original is
        /// the default instance, MergeFrom returns early and result stays empty.
        /// </summary>
        private GameCreationStatusEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameCreationStatusEvent original = result;
            result = new GameCreationStatusEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Goes through PrepareBuilder, so whoever reads it gets a writable, unshared instance.
        /// </summary>
        protected override GameCreationStatusEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Drops any pending fields by returning to the shared default, without allocating.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result goes to the clone as it is; a writable one is copied through MergeFrom
        /// so the two builders never write into the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameCreationStatusEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result as shared and returns it; this builder's next write copies it, so the
        /// returned message keeps its values.
        /// </summary>
        public override GameCreationStatusEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameCreationStatusEvent) {
            return MergeFrom((GameCreationStatusEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(GameCreationStatusEvent other) {
          // Only present fields are taken over: status and the key are assigned through their
          // setters, while the error id goes through MergeErrorId.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasStatus) {
            Status = other.Status;
          }
          if (other.HasErrorId) {
            MergeErrorId(other.ErrorId);
          }
          if (other.HasErrorI18NKey) {
            ErrorI18NKey = other.ErrorI18NKey;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
      }
    }

    public sealed partial class GetFriendlyDeckEvent : pb::GeneratedMessageLite<GetFriendlyDeckEvent, GetFriendlyDeckEvent.Builder> {
      private GetFriendlyDeckEvent() { }
      private static readonly GetFriendlyDeckEvent defaultInstance = new GetFriendlyDeckEvent().MakeReadOnly();
      private static readonly string[] _getFriendlyDeckEventFieldNames = new string[] { "friendNickname" };
      /// <summary>
      /// Single field, friendNickname; tag 10 is field 1, length-delimited.
      /// </summary>
      private static readonly uint[] _getFriendlyDeckEventFieldTags = new uint[] { 10 };
      private const string _messageId = "b1e7d2a4-5c93-4f08-a6d1-72e4c9f3b805";
      public static GetFriendlyDeckEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GetFriendlyDeckEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GetFriendlyDeckEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int FriendNicknameFieldNumber = 1;
      private bool hasFriendNickname;
      private string friendNickname_ = "";
      public bool HasFriendNickname {
        get { return hasFriendNickname; }
      }
      public string FriendNickname {
        get { return friendNickname_; }
      }
      
      /// <summary>
      /// There are no message-typed fields, so any instance counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _getFriendlyDeckEventFieldNames;
        // An unset nickname writes nothing, not even an empty string.
        if (hasFriendNickname) {
          output.WriteString(1, field_names[0], FriendNickname);
        }
      }
      
      /// <summary>
      /// Same cache rule as GameCreationStatusEvent: -1 until the first read, then fixed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFriendNickname) {
            size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        GetFriendlyDeckEvent other = obj as GetFriendlyDeckEvent;
        if (other == null) return false;
        // An unset nickname and one set to the empty string are not equal.
        if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
      }
      
      public static GetFriendlyDeckEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static GetFriendlyDeckEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private GetFriendlyDeckEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GetFriendlyDeckEvent prototype) {
        return new Builder(prototype);
      }
      
      static GetFriendlyDeckEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<GetFriendlyDeckEvent, Builder> {
        /// <summary>
        /// Builder state: result is the message being filled, and resultIsReadOnly says whether it
        /// is shared and must be copied before a write.
        /// </summary>
        private bool resultIsReadOnly;
        private GetFriendlyDeckEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
      }
    }

    public sealed partial class SelectedCustomisationSlot : pb::GeneratedMessageLite<SelectedCustomisationSlot, SelectedCustomisationSlot.Builder> {
      /// <summary>
      /// Slot is written before customId because field numbers order the output, even though the
      /// names array lists customId first.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectedCustomisationSlotFieldNames;
        if (hasSlot) {
          output.WriteInt32(1, field_names[1], Slot);
        }
        if (hasCustomId) {
          output.WriteUInt32(2, field_names[0], CustomId);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSlot) {
            // ComputeInt32Size encodes a negative slot as a ten-byte varint, so a slot of -1 costs
            // 11 bytes with its tag, while a slot of 5 costs 2.
            size += pb::CodedOutputStream.ComputeInt32Size(1, Slot);
          }
          if (hasCustomId) {
            // Unsigned, so a custom id of 300 takes a two-byte varint plus the tag byte: 3 bytes.
            size += pb::CodedOutputStream.ComputeUInt32Size(2, CustomId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSlot) hash ^= slot_.GetHashCode();
        if (hasCustomId) hash ^= customId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        SelectedCustomisationSlot other = obj as SelectedCustomisationSlot;
        if (other == null) return false;
        if (hasSlot != other.hasSlot || (hasSlot && !slot_.Equals(other.slot_))) return false;
        if (hasCustomId != other.hasCustomId || (hasCustomId && !customId_.Equals(other.customId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("slot", hasSlot, slot_, writer);
        PrintField("customId", hasCustomId, customId_, writer);
      }
      
      public static SelectedCustomisationSlot ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static SelectedCustomisationSlot ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private SelectedCustomisationSlot MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SelectedCustomisationSlot prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SelectedCustomisationSlot, Builder> {
        private bool resultIsReadOnly;
        private SelectedCustomisationSlot result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Same copy-on-write scheme as GameCreationStatusEvent's builder: start from the shared
        /// default and copy on the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(SelectedCustomisationSlot cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Clears the flag before MergeFrom(original) so that the PrepareBuilder call inside
        /// MergeFrom returns at once.
        /// </summary>
        private SelectedCustomisationSlot PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectedCustomisationSlot original = result;
            result = new SelectedCustomisationSlot();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SelectedCustomisationSlot MessageBeingBuilt {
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
        
        public override SelectedCustomisationSlot DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance; }
        }
        
        public override SelectedCustomisationSlot BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectedCustomisationSlot) {
            return MergeFrom((SelectedCustomisationSlot) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(SelectedCustomisationSlot other) {
          // Skips the default instance, so merging an empty message neither copies nor changes
          // anything.
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSlot) {
            Slot = other.Slot;
          }
          if (other.HasCustomId) {
            CustomId = other.CustomId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Parsing writes straight into result's fields, hence the PrepareBuilder call before the
          // loop.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_selectedCustomisationSlotFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectedCustomisationSlotFieldTags[field_ordinal];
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
              // Tag 8 is field 1 varint (slot) and tag 16 is field 2 varint (customId); if a field
              // is repeated on the wire, the last value read is kept.
              case 8: {
                result.hasSlot = input.ReadInt32(ref result.slot_);
                break;
              }
              case 16: {
                result.hasCustomId = input.ReadUInt32(ref result.customId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasSlot {
          get { return result.hasSlot; }
        }
        public int Slot {
          get { return result.Slot; }
          set { SetSlot(value); }
        }
        /// <summary>
        /// Setting a value, even 0, marks the field present, so it is written out; only ClearSlot
        /// or Clear make it absent again.
        /// </summary>
        public Builder SetSlot(int value) {
          PrepareBuilder();
          result.hasSlot = true;
          result.slot_ = value;
          return this;
        }
        public Builder ClearSlot() {
          PrepareBuilder();
          result.hasSlot = false;
          // Back to 0 and unset, so the slot is no longer written.
          result.slot_ = 0;
          return this;
        }
        
        public bool HasCustomId {
          get { return result.hasCustomId; }
        }
        /// <summary>
        /// uint is not CLS-compliant, so members that expose it carry this attribute.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint CustomId {
          get { return result.CustomId; }
          set { SetCustomId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCustomId(uint value) {
          PrepareBuilder();
          result.hasCustomId = true;
          result.customId_ = value;
          return this;
        }
        public Builder ClearCustomId() {
          PrepareBuilder();
          result.hasCustomId = false;
          result.customId_ = 0;
          return this;
        }
        
      }
    }

    public sealed partial class SelectedCustomisationSlot : pb::GeneratedMessageLite<SelectedCustomisationSlot, SelectedCustomisationSlot.Builder> {
      /// <summary>
      /// Fills the names and tags used by parsing. The names must stay in ordinal order, with each
      /// tag at its name's index, because lookup is by binary search. customId is field 2 (tag 16)
      /// and slot is field 1 (tag 8).
      /// </summary>
      static SelectedCustomisationSlot() {
        _selectedCustomisationSlotFieldNames = new string[] { "customId", "slot" };
        _selectedCustomisationSlotFieldTags = new uint[] { 16, 8 };
        // The result is discarded; the read makes the outer class's static setup run first.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
    }
  }
}

#endregion Designer generated code
