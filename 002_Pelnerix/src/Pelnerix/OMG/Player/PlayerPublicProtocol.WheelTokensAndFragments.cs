/*
 * Defines the wire messages for three player events: a wheel token count with a from-reward flag,
 * a fragment count with the same flag, and a list of unlocked god deck numbers.
 * PlayerWheelTokensEvent and PlayerFragmentEvent each have a nested Builder that holds a result
 * instance and a resultIsReadOnly flag. The builder copies that instance on its first write, so
 * default and already built messages are never changed. Parsing runs through Builder.MergeFrom
 * over a coded input stream, which maps tags 8 and 16 (fields 1 and 2 as varints) onto fields, and
 * the static ParseFrom helpers wrap that loop. Writing computes and caches the size first, and
 * WriteTo then emits only the fields that are set.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerWheelTokensEvent : pb::GeneratedMessageLite<PlayerWheelTokensEvent, PlayerWheelTokensEvent.Builder> {
      
      /// <summary>
      /// ToBuilder starts a builder that shares this message read-only, so no copy is made until
      /// the builder is first changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerWheelTokensEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Fills the default instance and the parallel name and tag tables used when fields arrive by
      /// name. The names must stay in ordinal order ("fromReward" before "wheelTokens") because
      /// MergeFrom finds them with Array.BinarySearch. Each tag sits at its name's index:
      /// "fromReward" maps to 16 (field 2, varint) and "wheelTokens" to 8 (field 1).
      /// </summary>
      static PlayerWheelTokensEvent() {
        defaultInstance = new PlayerWheelTokensEvent().MakeReadOnly();
        _playerWheelTokensEventFieldNames = new string[] { "fromReward", "wheelTokens" };
        _playerWheelTokensEventFieldTags = new uint[] { 16, 8 };
        // Reading the outer Descriptor property makes the outer class's static setup run before
        // this type is used; the comparison result itself is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerWheelTokensEvent, Builder> {
        /// <summary>
        /// True while result is a shared instance that must not be written: the default, a
        /// prototype, or a message already handed out. PrepareBuilder swaps in a private copy
        /// before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerWheelTokensEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = PlayerWheelTokensEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerWheelTokensEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write step called before every mutation. The flag is cleared before
        /// MergeFrom(original) because that MergeFrom calls PrepareBuilder itself; with the flag
        /// still true it would recurse without end. Copying from the default instance costs
        /// nothing, since MergeFrom returns at once for it.
        /// </summary>
        private PlayerWheelTokensEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerWheelTokensEvent original = result;
            result = new PlayerWheelTokensEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Routing through PrepareBuilder means the base class always receives a writable message
        /// that this builder owns.
        /// </summary>
        protected override PlayerWheelTokensEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instead of clearing fields in place, so a message
        /// already returned by BuildPartial keeps its values.
        /// </summary>
        public override Builder Clear() {
          result = PlayerWheelTokensEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders because each copies before writing. A
        /// writable result must be copied field by field, or the two builders would edit the same
        /// object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }

        public override PlayerWheelTokensEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance; }
        }

        /// <summary>
        /// Hands out result and marks it read-only, so any later setter on this builder copies
        /// first and the returned message stays fixed. A second call with no changes in between
        /// returns the same instance.
        /// </summary>
        public override PlayerWheelTokensEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of another type fall back to the base merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerWheelTokensEvent) {
            return MergeFrom((PlayerWheelTokensEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// A field set in other overwrites the builder's value, and a field unset in other leaves
        /// it unchanged. For example, merging {wheelTokens=5} into {wheelTokens=2, fromReward=true}
        /// gives {wheelTokens=5, fromReward=true}.
        /// </summary>
        public override Builder MergeFrom(PlayerWheelTokensEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerWheelTokensEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasWheelTokens) {
            WheelTokens = other.WheelTokens;
          }
          if (other.HasFromReward) {
            FromReward = other.FromReward;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream ends. A tag of 0 with a field name means the input names its
        /// fields instead of numbering them. The name is mapped to its tag through the sorted
        /// tables, and unknown names go to ParseUnknownField and are skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerWheelTokensEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerWheelTokensEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A plain zero tag is invalid and throws. An end-group tag ends this message inside an
            // enclosing group, and any other unknown tag is handed to ParseUnknownField instead of
            // failing.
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
              case 8: {
                // ReadInt32 writes straight into the field, and its return value becomes the
                // has-flag, so a successful read marks the field present. If field 1 repeats in
                // the stream, the later value overwrites the earlier one.
                result.hasWheelTokens = input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              case 16: {
                result.hasFromReward = input.ReadBool(ref result.fromReward_);
                break;
              }
            }
          }
          
          return this;
        }
        
        #region Parsed fields
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        /// <summary>
        /// The setter copies first through PrepareBuilder, then sets the value and its has-flag
        /// together. The getters read through result without copying.
        /// </summary>
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value to 0, so merge, equality and writing all treat a
        /// cleared field as absent.
        /// </summary>
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        
        public bool HasFromReward {
          get { return result.hasFromReward; }
        }
        public bool FromReward {
          get { return result.FromReward; }
          set { SetFromReward(value); }
        }
        public Builder SetFromReward(bool value) {
          PrepareBuilder();
          result.hasFromReward = true;
          result.fromReward_ = value;
          return this;
        }
        /// <summary>
        /// Same pattern as the token field, with false as the absent value.
        /// </summary>
        public Builder ClearFromReward() {
          PrepareBuilder();
          result.hasFromReward = false;
          result.fromReward_ = false;
          return this;
        }
        #endregion
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerFragmentEvent : pb::GeneratedMessageLite<PlayerFragmentEvent, PlayerFragmentEvent.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "5bd82a66-8d05-4ddf-b2d5-d1f647fe70cd";
      private static readonly PlayerFragmentEvent defaultInstance = new PlayerFragmentEvent().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal order ("fragments" before "fromReward") for the binary search in
      /// MergeFrom. Tags sit at matching indices: 8 for field 1 and 16 for field 2, both varint
      /// wire type ((number &lt;&lt; 3) | 0).
      /// </summary>
      private static readonly string[] _playerFragmentEventFieldNames = new string[] { "fragments", "fromReward" };
      private static readonly uint[] _playerFragmentEventFieldTags = new uint[] { 8, 16 };
      
      #region Constructors
      private PlayerFragmentEvent() { }
      #endregion
      
      public static PlayerFragmentEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerFragmentEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerFragmentEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int FragmentsFieldNumber = 1;
      private bool hasFragments;
      private int fragments_;
      public bool HasFragments {
        get { return hasFragments; }
      }
      public int Fragments {
        get { return fragments_; }
      }
      
      public const int FromRewardFieldNumber = 2;
      private bool hasFromReward;
      private bool fromReward_;
      public bool HasFromReward {
        get { return hasFromReward; }
      }
      public bool FromReward {
        get { return fromReward_; }
      }
      
      /// <summary>
      /// Both fields are required, so a message missing either one reports false even when the
      /// other is set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFragments) return false;
          if (!hasFromReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only fields whose has-flag is set are written, in field-number order. SerializedSize is
      /// read first, which fills the size cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerFragmentEventFieldNames;
        if (hasFragments) {
          output.WriteInt32(1, field_names[0], Fragments);
        }
        if (hasFromReward) {
          output.WriteBool(2, field_names[1], FromReward);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed. The cache holds because a built message no longer
      /// changes, since builders copy before writing.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFragments) {
            // For example, fragments=300 takes 1 tag byte plus a 2-byte varint, 3 bytes in all,
            // and a set fromReward adds 2 more for a total of 5. A negative int32 becomes a
            // 10-byte varint, so fragments=-1 alone takes 11.
            size += pb::CodedOutputStream.ComputeInt32Size(1, Fragments);
          }
          if (hasFromReward) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in only the set fields. Since 0 and false both hash
      /// to 0, an unset field and one set to its zero value hash alike, while Equals still tells
      /// them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFragments) hash ^= fragments_.GetHashCode();
        if (hasFromReward) hash ^= fromReward_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages match only when the same fields are set and those fields hold equal values,
      /// so a field set to 0 differs from one left unset.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerFragmentEvent other = obj as PlayerFragmentEvent;
        if (other == null) return false;
        if (hasFragments != other.hasFragments || (hasFragments && !fragments_.Equals(other.fragments_))) return false;
        if (hasFromReward != other.hasFromReward || (hasFromReward && !fromReward_.Equals(other.fromReward_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each field's has-flag along with its name and value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fragments", hasFragments, fragments_, writer);
        PrintField("fromReward", hasFromReward, fromReward_, writer);
      }
      #region Static Methods
      /// <summary>
      /// Each parser makes a fresh builder, merges the input and finishes with BuildParsed. The
      /// delimited variants first read a length prefix so that several messages can share one
      /// stream.
      /// </summary>
      public static PlayerFragmentEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerFragmentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      /// <summary>
      /// Returns the same instance without freezing anything. The message stays fixed because
      /// builders stop writing to it once it is marked read-only.
      /// </summary>
      private PlayerFragmentEvent MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from the default instance, while CreateBuilder(prototype) shares
      /// the prototype until the first write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerFragmentEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same read of the outer Descriptor as in the wheel-token event, run on first use of this
      /// type.
      /// </summary>
      static PlayerFragmentEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerFragmentEvent, Builder> {
        /// <summary>
        /// Same meaning as in the wheel-token builder: true while result is shared and must be
        /// copied before a write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerFragmentEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = PlayerFragmentEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerFragmentEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Same copy-on-write rule as the wheel-token builder. The flag is cleared before merging
        /// the original, so the nested PrepareBuilder call returns at once.
        /// </summary>
        private PlayerFragmentEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerFragmentEvent original = result;
            result = new PlayerFragmentEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override PlayerFragmentEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Returns to the shared default without touching any message already built.
        /// </summary>
        public override Builder Clear() {
          result = PlayerFragmentEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared read-only result is safe to reuse, but a writable one is copied so the clone
        /// and this builder stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }

        public override PlayerFragmentEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance; }
        }

        /// <summary>
        /// After this call the returned message is fixed, and the next setter on this builder works
        /// on a fresh copy.
        /// </summary>
        public override PlayerFragmentEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerFragmentEvent) {
            return MergeFrom((PlayerFragmentEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Set fields in other overwrite and unset fields are kept. The default instance is skipped
        /// because it has nothing set.
        /// </summary>
        public override Builder MergeFrom(PlayerFragmentEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerFragmentEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFragments) {
            Fragments = other.Fragments;
          }
          if (other.HasFromReward) {
            FromReward = other.FromReward;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same tag loop as the wheel-token builder, using this message's own name and tag tables
        /// for fields that arrive by name.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerFragmentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerFragmentEventFieldTags[field_ordinal];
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
              case 8: {
                // A successful read sets both the value and its has-flag, and a repeated field 1
                // overwrites the earlier value.
                result.hasFragments = input.ReadInt32(ref result.fragments_);
                break;
              }
              case 16: {
                result.hasFromReward = input.ReadBool(ref result.fromReward_);
                break;
              }
            }
          }
          
          return this;
        }
        
        #region Parsed fields
        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        /// <summary>
        /// Copies first if needed, then marks the field present, so SetFragments(0) still counts as
        /// set for IsInitialized and writing.
        /// </summary>
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        /// <summary>
        /// A cleared field makes IsInitialized false again until it is set.
        /// </summary>
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }
        
        public bool HasFromReward {
          get { return result.hasFromReward; }
        }
        public bool FromReward {
          get { return result.FromReward; }
          set { SetFromReward(value); }
        }
        public Builder SetFromReward(bool value) {
          PrepareBuilder();
          result.hasFromReward = true;
          result.fromReward_ = value;
          return this;
        }
        public Builder ClearFromReward() {
          PrepareBuilder();
          result.hasFromReward = false;
          result.fromReward_ = false;
          return this;
        }
        #endregion
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodDecksUnlockedEvent : pb::GeneratedMessageLite<PlayerGodDecksUnlockedEvent, PlayerGodDecksUnlockedEvent.Builder> {
      public const string _messageId = "803ddb72-5904-45a4-a632-b72a05b70a7c";
      private static readonly PlayerGodDecksUnlockedEvent defaultInstance;
      private static readonly string[] _playerGodDecksUnlockedEventFieldNames;
      private static readonly uint[] _playerGodDecksUnlockedEventFieldTags;
      
      #region Constructors
      private PlayerGodDecksUnlockedEvent() { }
      #endregion
      
      public static PlayerGodDecksUnlockedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerGodDecksUnlockedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerGodDecksUnlockedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int UnlockedFieldNumber = 1;
      /// <summary>
      /// Storage for the repeated field. UnlockedList exposes it through a read-only wrapper, so
      /// callers cannot change a message's list through it.
      /// </summary>
      private pbc::PopsicleList<int> unlocked_ = new pbc::PopsicleList<int>();
      public scg::IList<int> UnlockedList {
        get { return pbc::Lists.AsReadOnly(unlocked_); }
      }
      public int UnlockedCount {
        get { return unlocked_.Count; }
      }
      /// <summary>
      /// index must lie in 0..UnlockedCount-1.
      /// </summary>
      public int GetUnlocked(int index) {
        return unlocked_[index];
      }
      
      /// <summary>
      /// There are no required fields, so any instance, including one with an empty list, reports
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes the list packed: one tag, a byte length, then all the values. WriteTo relies on
      /// SerializedSize having set unlockedMemoizedSerializedSize, which is why the size is read
      /// first. An empty list writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerGodDecksUnlockedEventFieldNames;
        if (unlocked_.Count > 0) {
          output.WritePackedInt32Array(1, field_names[0], unlockedMemoizedSerializedSize, unlocked_);
        }
      }
      
      /// <summary>
      /// Byte length of the packed values alone, without the tag or length prefix. It is set only
      /// as a side effect of SerializedSize.
      /// </summary>
      private int unlockedMemoizedSerializedSize;
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // For example, [3, 300] gives dataSize 1 + 2 = 3, and adding one tag byte and a
            // one-byte length gives 5. An empty list stays at 0, with no tag or length.
            int dataSize = 0;
            foreach (int element in UnlockedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (unlocked_.Count != 0) {
              // The single byte is the tag for field 1 with the length-delimited type, (1 << 3) |
              // 2 = 10, which fits in one varint byte.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            unlockedMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR ignores order and cancels duplicates, so [2, 2] hashes like an empty list and [1, 2]
      /// like [2, 1]. Equals still tells these apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(int i in unlocked_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares the counts, then each element by position, so the same values in a different
      /// order are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerGodDecksUnlockedEvent other = obj as PlayerGodDecksUnlockedEvent;
        if (other == null) return false;
        if(unlocked_.Count != other.unlocked_.Count) return false;
        for(int ix=0; ix < unlocked_.Count; ix++)
          if(!unlocked_[ix].Equals(other.unlocked_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("unlocked", unlocked_, writer);
      }
      #region Static Methods
      /// <summary>
      /// These parsers go through CreateBuilder and BuildParsed in the same way as the fragment
      /// event.
      /// </summary>
      public static PlayerGodDecksUnlockedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      #endregion
      
    }
    
    #endregion
    
  }
  
}

#endregion Designer generated code
