/*
 * Defines four quest messages for the lite Protocol Buffers runtime: an update event that carries
 * a list of per-quest records plus two required scalars and a packed int list, and three commands
 * that carry unsigned quest numbers (a packed list to claim rewards, one required value to reset,
 * a packed list to mark as seen). Each message is immutable once built and is made through its
 * nested Builder. The Builder shares a read-only instance until its first change, then copies it
 * in PrepareBuilder. Parsing always runs CreateBuilder, then MergeFrom over coded input, then
 * BuildParsed. Writing reads SerializedSize first so that cached packed lengths exist before
 * WriteTo emits the fields.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Quests {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class QuestsPublicProtocol {
    
    /// <summary>
    /// Assigned null in the static constructor and never changed here; the nested message types
    /// read it only so that touching them runs this class's static constructor first.
    /// </summary>
    internal static readonly object Descriptor;
    
    /// <summary>
    /// Has an empty body, so the registry passed in comes back unchanged; none of the messages in
    /// this class declare extensions to register.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    
    /// <summary>
    /// Runs before any nested message type finishes its own static setup, because each of their
    /// static constructors reads Descriptor.
    /// </summary>
    static QuestsPublicProtocol() {
      Descriptor = null;
    }
    
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UpdatePlayerQuestEvent : pb::GeneratedMessageLite<UpdatePlayerQuestEvent, UpdatePlayerQuestEvent.Builder> {
      /// <summary>
      /// Fixed identifier for this event type, returned through MessageId; the nested QuestInfo
      /// returns null from MessageId instead.
      /// </summary>
      public const string _messageId =
          "1f98a4f1-ff9a-4d3e-99e1-a2ff6cbdaf92";
      /// <summary>
      /// Shared empty instance, frozen by MakeReadOnly so its two lists cannot grow; every fresh
      /// Builder starts from it, and MergeFrom recognises it by reference and skips it.
      /// </summary>
      private static readonly UpdatePlayerQuestEvent defaultInstance = new UpdatePlayerQuestEvent().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sorted order, parallel to the tag array below. The parser
      /// binary-searches this array, so a new field must go in at its sorted position with its tag
      /// at the same index. WriteTo picks names by this sorted index, which is why questInfos is
      /// field_names[1].
      /// </summary>
      private static readonly string[] _updatePlayerQuestEventFieldNames = new string[] { "dailyResetAvailable", "questInfos", "questRewarded", "reason" };
      /// <summary>
      /// Each tag is (field number &lt;&lt; 3) | wire type: 16 is field 2 as a varint, 10 is field
      /// 1 length-delimited, 34 is field 4 length-delimited (the packed list), 24 is field 3 as a
      /// varint.
      /// </summary>
      private static readonly uint[] _updatePlayerQuestEventFieldTags = new uint[] { 16, 10, 34, 24 };
      /// <summary>
      /// Cached result of SerializedSize; -1 means not yet computed, and the first read fills it so
      /// later reads return it without summing again.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Private, so instances come only from the static default or from a Builder, which writes
      /// the private fields directly.
      /// </summary>
      private UpdatePlayerQuestEvent() {
      }
      
      /// <summary>
      /// The same object for every caller; compare against it by reference to test for an empty
      /// message.
      /// </summary>
      public static UpdatePlayerQuestEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UpdatePlayerQuestEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      /// <summary>
      /// Lets the generic base class hand back the concrete message type without casts.
      /// </summary>
      protected override UpdatePlayerQuestEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class QuestInfo : pb::GeneratedMessageLite<QuestInfo, QuestInfo.Builder> {
          /// <summary>
          /// Empty QuestInfo that each fresh QuestInfo builder starts from; the event also passes
          /// it as the prototype when parsing its questInfos list.
          /// </summary>
          private static readonly QuestInfo defaultInstance = new QuestInfo().MakeReadOnly();
          /// <summary>
          /// Sorted by name for BinarySearch and parallel to the tag array; WriteTo picks names by
          /// this sorted index, so state is field_names[3] and seen is field_names[2].
          /// </summary>
          private static readonly string[] _questInfoFieldNames = new string[] { "questId", "reward", "seen", "state", "value" };
          /// <summary>
          /// Tags by name order: 8 is questId (field 1, varint), 34 is reward (field 4,
          /// length-delimited), 40 is seen (field 5, varint), 16 is state (field 2, varint), 24 is
          /// value (field 3, varint).
          /// </summary>
          private static readonly uint[] _questInfoFieldTags = new uint[] { 8, 34, 40, 16, 24 };
          /// <summary>
          /// Same -1 sentinel as the event's cache: filled on the first SerializedSize read.
          /// </summary>
          private int memoizedSerializedSize = -1;
          
          private QuestInfo() {
          }
          
          public static QuestInfo DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override QuestInfo DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override QuestInfo ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// A QuestInfo has no identifier of its own; only the top-level messages return one.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          /// <summary>
          /// Field numbers are what goes on the wire; the tag for field 1 as a varint is 1 &lt;&lt;
          /// 3 = 8, the value matched in MergeFrom.
          /// </summary>
          public const int QuestIdFieldNumber = 1;
          /// <summary>
          /// Each field keeps a has-flag beside its value. The flag, not the value, decides whether
          /// the field is written, sized, hashed, compared or merged, so an explicit 0 differs from
          /// an unset field.
          /// </summary>
          private bool hasQuestId;
          private uint questId_;
          public bool HasQuestId {
            get { return hasQuestId; }
          }
          [global::System.CLSCompliant(false)]
          public uint QuestId {
            get { return questId_; }
          }
          
          public const int StateFieldNumber = 2;
          private bool hasState;
          /// <summary>
          /// An unset state reads as RUNNING while HasState stays false; ClearState restores the
          /// same value.
          /// </summary>
          private global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState state_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
          public bool HasState {
            get { return hasState; }
          }
          public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState State {
            get { return state_; }
          }
          
          public const int ValueFieldNumber = 3;
          private bool hasValue;
          /// <summary>
          /// Signed int32: a negative value is written as a ten-byte varint, a small positive one
          /// as a single byte.
          /// </summary>
          private int value_;
          public bool HasValue {
            get { return hasValue; }
          }
          public int Value {
            get { return value_; }
          }
          
          public const int RewardFieldNumber = 4;
          private bool hasReward;
          /// <summary>
          /// Null until a reward is set or parsed; hasReward is only ever set true together with a
          /// non-null value.
          /// </summary>
          private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
          public bool HasReward {
            get { return hasReward; }
          }
          public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
            // Substitutes the Reward default instance for null, so callers reading Reward never
            // get null even when HasReward is false.
            get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
          }
          
          public const int SeenFieldNumber = 5;
          private bool hasSeen;
          private bool seen_;
          public bool HasSeen {
            get { return hasSeen; }
          }
          public bool Seen {
            get { return seen_; }
          }
          
          /// <summary>
          /// Only questId is required. A QuestInfo without it also makes its owning event fail
          /// IsInitialized; the nested reward is not checked here.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasQuestId) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Emits present fields in field-number order 1 to 5 and skips any whose has-flag is
          /// false; the names come from the sorted array, so their indices differ from the field
          /// numbers.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _questInfoFieldNames;
            if (hasQuestId) {
              output.WriteUInt32(1, field_names[0], QuestId);
            }
            if (hasState) {
              // The enum is written as its int number; the value itself is passed alongside for
              // output streams that write names.
              output.WriteEnum(2, field_names[3], (int) State, State);
            }
            if (hasValue) {
              output.WriteInt32(3, field_names[4], Value);
            }
            if (hasReward) {
              // Reward is written length-delimited: tag 34, the reward's own size as a varint,
              // then its bytes.
              output.WriteMessage(4, field_names[1], Reward);
            }
            if (hasSeen) {
              output.WriteBool(5, field_names[2], Seen);
            }
          }
          
          /// <summary>
          /// Sums tag plus payload for each present field. Example: questId 5 and state DONE give 2
          /// + 2 = 4 bytes, each a one-byte tag and a one-byte varint.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasQuestId) {
                // Field numbers 1 to 15 keep the tag to one byte, so the added size is 1 plus the
                // varint length of the value.
                size += pb::CodedOutputStream.ComputeUInt32Size(1, QuestId);
              }
              if (hasState) {
                size += pb::CodedOutputStream.ComputeEnumSize(2, (int) State);
              }
              if (hasValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, Value);
              }
              if (hasReward) {
                // Includes the length prefix: tag byte, varint of the reward's SerializedSize,
                // then that many bytes.
                size += pb::CodedOutputStream.ComputeMessageSize(4, Reward);
              }
              if (hasSeen) {
                size += pb::CodedOutputStream.ComputeBoolSize(5, Seen);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
           
          /// <summary>
          /// Starts from the type's hash and XORs in each present field, so absent fields add
          /// nothing and two equal messages always hash alike.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasQuestId) hash ^= questId_.GetHashCode();
            if (hasState) hash ^= state_.GetHashCode();
            if (hasValue) hash ^= value_.GetHashCode();
            // hasReward is only set alongside a non-null reward_, so this dereference follows the
            // flag.
            if (hasReward) hash ^= reward_.GetHashCode();
            if (hasSeen) hash ^= seen_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Two QuestInfos are equal when every field has the same presence and, where present,
          /// the same value; a field set to its default still differs from an unset one.
          /// </summary>
          public override bool Equals(object obj) {
            QuestInfo other = obj as QuestInfo;
            if (other == null) return false;
            if (hasQuestId != other.hasQuestId || (hasQuestId && !questId_.Equals(other.questId_))) return false;
            if (hasState != other.hasState || (hasState && !state_.Equals(other.state_))) return false;
            if (hasValue != other.hasValue || (hasValue && !value_.Equals(other.value_))) return false;
            if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
            if (hasSeen != other.hasSeen || (hasSeen && !seen_.Equals(other.seen_))) return false;
            return true;
          }

          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("questId", hasQuestId, questId_, writer);
            PrintField("state", hasState, state_, writer);
            PrintField("value", hasValue, value_, writer);
            PrintField("reward", hasReward, reward_, writer);
            PrintField("seen", hasSeen, seen_, writer);
          }
          
          /// <summary>
          /// Each overload creates a fresh Builder, merges the input and finishes with BuildParsed,
          /// so the required-field rule in IsInitialized applies to parsed data; the registry
          /// overloads pass it down to unknown-field handling.
          /// </summary>
          public static QuestInfo ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static QuestInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static QuestInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Reads a varint length first and then only that many bytes, so several messages can
          /// follow one another on one stream.
          /// </summary>
          public static QuestInfo ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
          }
          public static QuestInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static QuestInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// QuestInfo has no list fields, so there is nothing to freeze and it returns itself; the
          /// read-only state lives in the Builder's flag.
          /// </summary>
          private QuestInfo MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// Hands this instance to a new Builder without copying; the copy happens on the
          /// builder's first change.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(QuestInfo prototype) {
            return new Builder(prototype);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<QuestInfo, Builder> {
            /// <summary>
            /// True while result may be shared (the default instance, a prototype passed in, or a
            /// message already returned by BuildPartial) and so must not be written.
            /// </summary>
            private bool resultIsReadOnly;
            /// <summary>
            /// The message under construction; setters write its private fields directly once
            /// PrepareBuilder has made it this builder's own.
            /// </summary>
            private QuestInfo result;
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            /// <summary>
            /// Starts from the shared default rather than allocating, so a builder that is never
            /// changed costs no message.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares the given message; nothing is copied until a setter calls PrepareBuilder.
            /// </summary>
            internal Builder(QuestInfo cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Copy-on-write step that every mutator runs first. The flag is cleared before
            /// MergeFrom(original) so the setters inside that merge, which call PrepareBuilder
            /// again, find a writable result instead of copying again. If original is the default
            /// instance, MergeFrom returns at once and the copy stays empty.
            /// </summary>
            private QuestInfo PrepareBuilder() {
              if (resultIsReadOnly) {
                QuestInfo original = result;
                result = new QuestInfo();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            /// <summary>
            /// Reads result without copying it; a fresh builder reports false because the default
            /// instance has no questId.
            /// </summary>
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Base-class helpers reach the result through here, so they always get a writable
            /// copy.
            /// </summary>
            protected override QuestInfo MessageBeingBuilt {
              get {return PrepareBuilder();}
            }
            
            /// <summary>
            /// Drops back to the shared default without allocating; the next change creates a fresh
            /// result.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A read-only result can safely be shared by both builders; a writable one is copied
            /// by merging into a new builder, so the two never write the same object.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override QuestInfo DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance; }
            }
            
            /// <summary>
            /// Returns the result without the required-field check and marks it read-only, so a
            /// later change on this builder copies it instead of altering the returned message.
            /// Calling it twice in a row returns the same instance.
            /// </summary>
            public override QuestInfo BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Only an exact QuestInfo is merged field by field here; any other message type is
            /// handed to the base class.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is QuestInfo) {
                return MergeFrom((QuestInfo) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Copies each field present in other, overwriting scalars and the enum, while reward
            /// is merged into any existing reward rather than replaced. The default instance
            /// returns early because it has nothing set.
            /// </summary>
            public override Builder MergeFrom(QuestInfo other) {
              if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasQuestId) {
                QuestId = other.QuestId;
              }
              if (other.HasState) {
                State = other.State;
              }
              if (other.HasValue) {
                Value = other.Value;
              }
              if (other.HasReward) {
                // Goes through MergeReward, so two partial rewards combine instead of the later
                // one replacing the earlier.
                MergeReward(other.Reward);
              }
              if (other.HasSeen) {
                Seen = other.Seen;
              }
              return this;
            }
            
            /// <summary>
            /// Without a registry, unknown fields are read against the empty registry.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tag after tag until ReadTag reports the end of input and dispatches on the
            /// wire tag. A scalar seen twice keeps the later value; a repeated reward merges into
            /// the earlier one.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a name means the input identified the field by name; the name is
              // mapped to its binary tag through the sorted arrays, and an unknown name is passed
              // to ParseUnknownField and skipped.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_questInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _questInfoFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
                switch (tag) {
                  // A genuine zero tag never appears in valid binary input, so it is rejected with
                  // an exception.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is read as a group; any other
                    // unrecognised tag, including a known field with the wrong wire type, goes to
                    // ParseUnknownField.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadUInt32 writes straight into the result's field, and its return value
                    // becomes the has-flag.
                    result.hasQuestId = input.ReadUInt32(ref result.questId_);
                    break;
                  }
                  // Tag 16 is field 2 read as an enum number.
                  case 16: {
                    object unknown;
                    pb::IEnumLite enumVal = null;
                    pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState>();
                    // If the number read is not a QuestState member, ReadEnum returns false and
                    // the number lands in unknown, which is then dropped: state and hasState keep
                    // what they held before.
                    if (input.ReadEnum(ref enumVal, out unknown, enumMap)) {
                      result.state_ = (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState) enumVal.Number;
                      result.hasState = true;
                    }
                    break;
                  }
                  case 24: {
                    result.hasValue = input.ReadInt32(ref result.value_);
                    break;
                  }
                  // When a reward was already read, the sub-builder starts from it so the new
                  // bytes merge in; otherwise it starts empty.
                  case 34: {
                    global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                    if (result.hasReward) {
                      subBuilder.MergeFrom(Reward);
                    }
                    // Reads the length prefix and then exactly that many bytes into the
                    // sub-builder.
                    input.ReadMessage(subBuilder, extensionRegistry);
                    // BuildPartial skips the reward's own required-field check; assigning through
                    // the Reward property calls SetReward, which sets hasReward.
                    Reward = subBuilder.BuildPartial();
                    break;
                  }
                  case 40: {
                    result.hasSeen = input.ReadBool(ref result.seen_);
                    break;
                  }
                }
              }
              return this;
            }
            
            
            /// <summary>
            /// Builder getters read result without PrepareBuilder, so they never trigger a copy;
            /// only setters and clearers do.
            /// </summary>
            public bool HasQuestId {
              get { return result.hasQuestId; }
            }
            [global::System.CLSCompliant(false)]
            public uint QuestId {
              get { return result.QuestId; }
              set { SetQuestId(value); }
            }
            /// <summary>
            /// Sets both flag and value after PrepareBuilder and returns the builder for chaining.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public Builder SetQuestId(uint value) {
              PrepareBuilder();
              result.hasQuestId = true;
              result.questId_ = value;
              return this;
            }
            /// <summary>
            /// Clearing resets the flag and puts back the value an unset field reads as, so a
            /// cleared field equals one never set, and IsInitialized turns false.
            /// </summary>
            public Builder ClearQuestId() {
              PrepareBuilder();
              result.hasQuestId = false;
              result.questId_ = 0;
              return this;
            }
            
            public bool HasState {
              get { return result.hasState; }
            }
            public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState State {
              get { return result.State; }
              set { SetState(value); }
            }
            public Builder SetState(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState value) {
              PrepareBuilder();
              result.hasState = true;
              result.state_ = value;
              return this;
            }
            public Builder ClearState() {
              PrepareBuilder();
              result.hasState = false;
              // RUNNING matches the field initializer, so a cleared builder compares equal to a
              // fresh one.
              result.state_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestState.RUNNING;
              return this;
            }
            
            public bool HasValue {
              get { return result.hasValue; }
            }
            public int Value {
              get { return result.Value; }
              set { SetValue(value); }
            }
            public Builder SetValue(int value) {
              PrepareBuilder();
              result.hasValue = true;
              result.value_ = value;
              return this;
            }
            public Builder ClearValue() {
              PrepareBuilder();
              result.hasValue = false;
              result.value_ = 0;
              return this;
            }
            
            public bool HasReward {
              get { return result.hasReward; }
            }
            public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
              get { return result.Reward; }
              set { SetReward(value); }
            }
            /// <summary>
            /// Null is rejected before PrepareBuilder, so a failed call leaves the builder
            /// untouched.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = value;
              return this;
            }
            /// <summary>
            /// The sub-builder is built at the time of the call; later changes to that sub-builder
            /// do not reach this field.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// When a non-default reward is present, the two merge field by field through a Reward
            /// builder; when none is set, or it is the default instance, value replaces it
            /// outright. Either way hasReward ends true.
            /// </summary>
            public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              // The reference comparison treats a reward that is the shared default as empty, so
              // merging into it just takes value.
              if (result.hasReward &&
                  result.reward_ != global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance) {
                result.reward_ = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder(result.reward_).MergeFrom(value).BuildPartial();
              } else {
                result.reward_ = value;
              }
              result.hasReward = true;
              return this;
            }
            /// <summary>
            /// Puts reward_ back to null; the getter still yields the default instance.
            /// </summary>
            public Builder ClearReward() {
              PrepareBuilder();
              result.hasReward = false;
              result.reward_ = null;
              return this;
            }
            
            public bool HasSeen {
              get { return result.hasSeen; }
            }
            public bool Seen {
              get { return result.Seen; }
              set { SetSeen(value); }
            }
            public Builder SetSeen(bool value) {
              PrepareBuilder();
              result.hasSeen = true;
              result.seen_ = value;
              return this;
            }
            public Builder ClearSeen() {
              PrepareBuilder();
              result.hasSeen = false;
              result.seen_ = false;
              return this;
            }
          }
          /// <summary>
          /// Touching the outer class's Descriptor field runs QuestsPublicProtocol's static
          /// constructor before this type is used; the comparison result itself is discarded.
          /// </summary>
          static QuestInfo() {
            object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
          }
        }
        
        /// <summary>
        /// Numbers start at 1 and are what goes on the wire; a number not listed here is dropped
        /// during parsing rather than stored.
        /// </summary>
        public enum QuestState {
          RUNNING = 1,
          DONE = 2,
          REWARDED = 3,
        }
        
        /// <summary>
        /// INIT, the first member, is what Reason reads as when it was never set.
        /// </summary>
        public enum UpdateReason {
          INIT = 1,
          UPDATE = 2,
          CLAIM_REWARD = 3,
          MARK_SEEN = 4,
        }
        
      }
      #endregion
      
      public const int QuestInfosFieldNumber = 1;
      /// <summary>
      /// Repeated field 1: mutable while a builder owns the message and frozen by MakeReadOnly once
      /// built.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> questInfos_ = new pbc::PopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo>();
      /// <summary>
      /// Returns the list itself rather than a read-only wrapper, unlike QuestRewardedList; a built
      /// message's list is already frozen.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> QuestInfosList {
        get { return questInfos_; }
      }
      public int QuestInfosCount {
        get { return questInfos_.Count; }
      }
      /// <summary>
      /// Indexes the list directly, so an index outside 0 to QuestInfosCount - 1 fails in the list
      /// indexer.
      /// </summary>
      public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo GetQuestInfos(int index) {
        return questInfos_[index];
      }
      
      public const int DailyResetAvailableFieldNumber = 2;
      private bool hasDailyResetAvailable;
      private bool dailyResetAvailable_;
      public bool HasDailyResetAvailable {
        get { return hasDailyResetAvailable; }
      }
      public bool DailyResetAvailable {
        get { return dailyResetAvailable_; }
      }
      
      public const int ReasonFieldNumber = 3;
      private bool hasReason;
      private global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason reason_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason.INIT;
      public bool HasReason {
        get { return hasReason; }
      }
      public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason Reason {
        get { return reason_; }
      }
      
      public const int QuestRewardedFieldNumber = 4;
      /// <summary>
      /// Repeated int32 field 4, always written packed: one tag, one length, then the varints back
      /// to back.
      /// </summary>
      private pbc::PopsicleList<int> questRewarded_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Byte length of the packed payload without tag or length prefix; SerializedSize sets it and
      /// WriteTo uses it as the length prefix.
      /// </summary>
      private int questRewardedMemoizedSerializedSize;
      public scg::IList<int> QuestRewardedList {
        // Wraps the list read-only, so callers cannot change a message through it.
        get { return pbc::Lists.AsReadOnly(questRewarded_); }
      }
      public int QuestRewardedCount {
        get { return questRewarded_.Count; }
      }
      public int GetQuestRewarded(int index) {
        return questRewarded_[index];
      }
      
      /// <summary>
      /// Requires dailyResetAvailable and reason to be present and every QuestInfo to carry its
      /// questId; an empty questInfos list passes, and questRewarded has no constraint.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasDailyResetAvailable) return false;
          if (!hasReason) return false;
          // Stops at the first incomplete record, so one QuestInfo without questId makes the whole
          // event incomplete.
          foreach (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo element in QuestInfosList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize is read first even though size is not used: that read fills
      /// questRewardedMemoizedSerializedSize, which the packed write needs as its length prefix, so
      /// it must come before the write.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updatePlayerQuestEventFieldNames;
        if (questInfos_.Count > 0) {
          // Each QuestInfo goes out as its own length-delimited record under tag 10; an empty list
          // writes nothing.
          output.WriteMessageArray(1, field_names[1], questInfos_);
        }
        if (hasDailyResetAvailable) {
          output.WriteBool(2, field_names[0], DailyResetAvailable);
        }
        if (hasReason) {
          output.WriteEnum(3, field_names[3], (int) Reason, Reason);
        }
        if (questRewarded_.Count > 0) {
          // Packed array: tag 34, the cached payload length, then each value as a varint.
          output.WritePackedInt32Array(4, field_names[2], questRewardedMemoizedSerializedSize, questRewarded_);
        }
      }
      
      /// <summary>
      /// Adds, per quest record, a tag byte, a length varint and the record body, then the two
      /// optional scalars, then the packed block.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Uses each record's own cached size, so a record already sized is not summed again.
          foreach (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo element in QuestInfosList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          if (hasDailyResetAvailable) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, DailyResetAvailable);
          }
          if (hasReason) {
            size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Reason);
          }
          {
            // Example: questRewarded [1, 300] gives a payload of 1 + 2 = 3 bytes, plus one tag
            // byte and one length byte, adding 5 in all; a negative value alone costs 10 payload
            // bytes.
            int dataSize = 0;
            foreach (int element in QuestRewardedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // An empty list adds neither tag nor length, matching WriteTo, which skips it.
            if (questRewarded_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when 0, so WriteTo always finds the value matching the current list.
            questRewardedMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
       
      /// <summary>
      /// List elements are XORed in, so reordering a list leaves the hash unchanged, while Equals
      /// compares lists position by position.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo element in QuestInfosList)
          hash ^= element.GetHashCode();
        if (hasDailyResetAvailable) hash ^= dailyResetAvailable_.GetHashCode();
        if (hasReason) hash ^= reason_.GetHashCode();
        foreach (int element in QuestRewardedList)
          hash ^= element.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Lists must match in length and then element by element in order; the scalars follow the
      /// same presence-then-value rule as QuestInfo.
      /// </summary>
      public override bool Equals(object obj) {
        UpdatePlayerQuestEvent other = obj as UpdatePlayerQuestEvent;
        if (other == null) return false;
        // The length check first keeps the loop below from indexing past the end of the other
        // list.
        if(questInfos_.Count != other.questInfos_.Count) return false;
        for (int ix=0; ix < questInfos_.Count; ix++)
          if(!questInfos_[ix].Equals(other.questInfos_[ix])) return false;
        if (hasDailyResetAvailable != other.hasDailyResetAvailable || (hasDailyResetAvailable && !dailyResetAvailable_.Equals(other.dailyResetAvailable_))) return false;
        if (hasReason != other.hasReason || (hasReason && !reason_.Equals(other.reason_))) return false;
        if(questRewarded_.Count != other.questRewarded_.Count) return false;
        for (int ix=0; ix < questRewarded_.Count; ix++)
          if(!questRewarded_[ix].Equals(other.questRewarded_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questInfos", questInfos_, writer);
        PrintField("dailyResetAvailable", hasDailyResetAvailable, dailyResetAvailable_, writer);
        PrintField("reason", hasReason, reason_, writer);
        PrintField("questRewarded", questRewarded_, writer);
      }
      
      public static UpdatePlayerQuestEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UpdatePlayerQuestEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists in place and returns this same object; used for the static default and
      /// by BuildPartial.
      /// </summary>
      private UpdatePlayerQuestEvent MakeReadOnly() {
        questInfos_.MakeReadOnly();
        questRewarded_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdatePlayerQuestEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UpdatePlayerQuestEvent, Builder> {
        /// <summary>
        /// Same sharing flag as in the QuestInfo builder: true means result may be seen by others.
        /// </summary>
        private bool resultIsReadOnly;
        private UpdatePlayerQuestEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts from the shared default; its frozen lists are never written, because any change
        /// first goes through PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UpdatePlayerQuestEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The copy is a new event with empty, writable lists, which MergeFrom then fills by
        /// appending the original's elements.
        /// </summary>
        private UpdatePlayerQuestEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdatePlayerQuestEvent original = result;
            result = new UpdatePlayerQuestEvent();
            resultIsReadOnly = false;
            // Runs with the flag already cleared, so the appends and setters inside it write to
            // the new copy.
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override UpdatePlayerQuestEvent MessageBeingBuilt {
          get {return PrepareBuilder();}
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
        
        public override UpdatePlayerQuestEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezing the lists here means the returned event cannot be changed through
        /// QuestInfosList either.
        /// </summary>
        public override UpdatePlayerQuestEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UpdatePlayerQuestEvent) {
            return MergeFrom((UpdatePlayerQuestEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Lists are appended, not replaced or deduplicated: merging questRewarded [2] into [1, 2]
        /// gives [1, 2, 2]. The two scalars are overwritten only when other has them.
        /// </summary>
        public override Builder MergeFrom(UpdatePlayerQuestEvent other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.DefaultInstance) return this;
          PrepareBuilder();
          // The QuestInfo elements are added as they are, not copied.
          if (other.questInfos_.Count != 0) {
            result.questInfos_.Add(other.questInfos_);
          }
          if (other.HasDailyResetAvailable) {
            DailyResetAvailable = other.DailyResetAvailable;
          }
          if (other.HasReason) {
            Reason = other.Reason;
          }
          // Appended after any values already in the builder, keeping both orders.
          if (other.questRewarded_.Count != 0) {
            result.questRewarded_.Add(other.questRewarded_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as in QuestInfo: tag by tag until end of input, with name-identified fields
        /// mapped through the sorted arrays.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          // Only input that names fields gives a zero tag with a name; binary input goes straight
          // to the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_updatePlayerQuestEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _updatePlayerQuestEventFieldTags[field_ordinal];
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
              // Parses one QuestInfo per occurrence of tag 10 and appends it, building each from
              // the default instance as prototype.
              case 10: {
                input.ReadMessageArray(tag, field_name, result.questInfos_, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.DefaultInstance, extensionRegistry);
                break;
              }
              // A later occurrence of field 2 overwrites an earlier one.
              case 16: {
                result.hasDailyResetAvailable = input.ReadBool(ref result.dailyResetAvailable_);
                break;
              }
              // A number outside UpdateReason is dropped as with state: reason and hasReason keep
              // their previous values.
              case 24: {
                object unknown;
                pb::IEnumLite enumVal = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason>();
                if (input.ReadEnum(ref enumVal, out unknown, enumMap)) {
                  result.reason_ = (global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason) enumVal.Number;
                  result.hasReason = true;
                }
                break;
              }
              // Accepts both encodings of field 4: tag 32 is one unpacked varint, tag 34 a packed
              // block; both append to the list.
              case 32:
              case 34: {
                input.ReadInt32Array(tag, field_name, result.questRewarded_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Returns the result's own writable list after PrepareBuilder, so edits through it land in
        /// the message being built; BuildPartial later freezes that same list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> QuestInfosList {
          get { return PrepareBuilder().questInfos_; }
        }
        public int QuestInfosCount {
          get { return result.QuestInfosCount; }
        }
        public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo GetQuestInfos(int index) {
          return result.GetQuestInfos(index);
        }
        /// <summary>
        /// Replaces the element at index; null is rejected, and an index outside the current count
        /// fails in the list indexer.
        /// </summary>
        public Builder SetQuestInfos(int index, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.questInfos_[index] = value;
          return this;
        }
        public Builder SetQuestInfos(int index, global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // The sub-builder is built now; later changes to it do not reach this list.
          result.questInfos_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddQuestInfos(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.questInfos_.Add(value);
          return this;
        }
        public Builder AddQuestInfos(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.questInfos_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values in enumeration order through the list's range Add.
        /// </summary>
        public Builder AddRangeQuestInfos(scg::IEnumerable<global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.QuestInfo> values) {
          PrepareBuilder();
          result.questInfos_.Add(values);
          return this;
        }
        public Builder ClearQuestInfos() {
          PrepareBuilder();
          result.questInfos_.Clear();
          return this;
        }
        
        public bool HasDailyResetAvailable {
          get { return result.hasDailyResetAvailable; }
        }
        public bool DailyResetAvailable {
          get { return result.DailyResetAvailable; }
          set { SetDailyResetAvailable(value); }
        }
        public Builder SetDailyResetAvailable(bool value) {
          PrepareBuilder();
          result.hasDailyResetAvailable = true;
          result.dailyResetAvailable_ = value;
          return this;
        }
        /// <summary>
        /// Clearing this required field makes the event fail IsInitialized until it is set again.
        /// </summary>
        public Builder ClearDailyResetAvailable() {
          PrepareBuilder();
          result.hasDailyResetAvailable = false;
          result.dailyResetAvailable_ = false;
          return this;
        }
        
        public bool HasReason {
          get { return result.hasReason; }
        }
        public global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason Reason {
          get { return result.Reason; }
          set { SetReason(value); }
        }
        public Builder SetReason(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason value) {
          PrepareBuilder();
          result.hasReason = true;
          result.reason_ = value;
          return this;
        }
        /// <summary>
        /// Resets to INIT, the value an unset Reason reads as, and makes the event fail
        /// IsInitialized.
        /// </summary>
        public Builder ClearReason() {
          PrepareBuilder();
          result.hasReason = false;
          result.reason_ = global::Pelnerix.OMG.Quests.QuestsPublicProtocol.UpdatePlayerQuestEvent.Types.UpdateReason.INIT;
          return this;
        }
        
        /// <summary>
        /// Writable list of the message being built, unlike the read-only wrapper the message
        /// itself returns.
        /// </summary>
        public pbc::IPopsicleList<int> QuestRewardedList {
          get { return PrepareBuilder().questRewarded_; }
        }
        public int QuestRewardedCount {
          get { return result.QuestRewardedCount; }
        }
        public int GetQuestRewarded(int index) {
          return result.GetQuestRewarded(index);
        }
        /// <summary>
        /// Overwrites one element in place; an index outside the current count fails in the list
        /// indexer.
        /// </summary>
        public Builder SetQuestRewarded(int index, int value) {
          PrepareBuilder();
          result.questRewarded_[index] = value;
          return this;
        }
        public Builder AddQuestRewarded(int value) {
          PrepareBuilder();
          result.questRewarded_.Add(value);
          return this;
        }
        public Builder AddRangeQuestRewarded(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.questRewarded_.Add(values);
          return this;
        }
        public Builder ClearQuestRewarded() {
          PrepareBuilder();
          result.questRewarded_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Runs the outer class's static constructor first by reading Descriptor; the comparison
      /// result is unused.
      /// </summary>
      static UpdatePlayerQuestEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ClaimRewardForQuestCmd : pb::GeneratedMessageLite<ClaimRewardForQuestCmd, ClaimRewardForQuestCmd.Builder> {
      /// <summary>
      /// Identifier returned through MessageId for this command type.
      /// </summary>
      public const string _messageId =
          "39d21b32-b6c2-4ee9-9b0a-a3226d39e44b";
      private static readonly ClaimRewardForQuestCmd defaultInstance = new ClaimRewardForQuestCmd().MakeReadOnly();
      /// <summary>
      /// One field, so the name lookup either finds index 0 or treats the name as unknown.
      /// </summary>
      private static readonly string[] _claimRewardForQuestCmdFieldNames = new string[] { "questsUuid" };
      /// <summary>
      /// Tag 10 is field 1 length-delimited, the packed form that WriteTo produces.
      /// </summary>
      private static readonly uint[] _claimRewardForQuestCmdFieldTags = new uint[] { 10 };
      private int memoizedSerializedSize = -1;
      
      private ClaimRewardForQuestCmd() {
      }
      
      public static ClaimRewardForQuestCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ClaimRewardForQuestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ClaimRewardForQuestCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int QuestsUuidFieldNumber = 1;
      /// <summary>
      /// Repeated uint32 field 1, written packed; it may be empty, since nothing here requires it.
      /// </summary>
      private pbc::PopsicleList<uint> questsUuid_ = new pbc::PopsicleList<uint>();
      /// <summary>
      /// Payload length of the packed list without its tag and length prefix, set by SerializedSize
      /// for WriteTo.
      /// </summary>
      private int questsUuidMemoizedSerializedSize;
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> QuestsUuidList {
        // Read-only view of the list, so a built command cannot be changed by callers.
        get { return pbc::Lists.AsReadOnly(questsUuid_); }
      }
      public int QuestsUuidCount {
        get { return questsUuid_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetQuestsUuid(int index) {
        return questsUuid_[index];
      }
      
      /// <summary>
      /// No required fields: an empty command is complete and parses without error.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reads SerializedSize first so the packed payload length is cached before it is written as
      /// the length prefix.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _claimRewardForQuestCmdFieldNames;
        if (questsUuid_.Count > 0) {
          // An empty list writes nothing at all, not even a zero-length block.
          output.WritePackedUInt32Array(1, field_names[0], questsUuidMemoizedSerializedSize, questsUuid_);
        }
      }
      
      /// <summary>
      /// Only the packed block counts here; an empty command has size 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // Example: [7, 200] gives 1 + 2 = 3 payload bytes, plus one tag byte and one length
            // byte, 5 in all.
            int dataSize = 0;
            foreach (uint element in QuestsUuidList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // The 1 is the tag byte for field 1 length-delimited; the length varint follows it.
            if (questsUuid_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            questsUuidMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
       
      /// <summary>
      /// XOR over the values, so the same numbers in another order hash alike while Equals still
      /// tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (uint element in QuestsUuidList)
          hash ^= element.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both lists hold the same values in the same order.
      /// </summary>
      public override bool Equals(object obj) {
        ClaimRewardForQuestCmd other = obj as ClaimRewardForQuestCmd;
        if (other == null) return false;
        if(questsUuid_.Count != other.questsUuid_.Count) return false;
        for (int ix=0; ix < questsUuid_.Count; ix++)
          if(!questsUuid_[ix].Equals(other.questsUuid_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questsUuid", questsUuid_, writer);
      }
      
      public static ClaimRewardForQuestCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ClaimRewardForQuestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the list in place; used for the static default and by BuildPartial.
      /// </summary>
      private ClaimRewardForQuestCmd MakeReadOnly() {
        questsUuid_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClaimRewardForQuestCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ClaimRewardForQuestCmd, Builder> {
        /// <summary>
        /// True while result is shared (default, prototype or already built) and so must be copied
        /// before any change.
        /// </summary>
        private bool resultIsReadOnly;
        private ClaimRewardForQuestCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClaimRewardForQuestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// On first change, copies the shared command into a new one by appending its list through
        /// MergeFrom, with the flag cleared first so that merge writes to the copy.
        /// </summary>
        private ClaimRewardForQuestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ClaimRewardForQuestCmd original = result;
            result = new ClaimRewardForQuestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ClaimRewardForQuestCmd MessageBeingBuilt {
          get {return PrepareBuilder();}
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared read-only command can back both builders; a writable one is copied so they
        /// never share a list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ClaimRewardForQuestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ClaimRewardForQuestCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// No required-field check is needed here because IsInitialized is always true; marking
        /// read-only freezes the list of the returned command.
        /// </summary>
        public override ClaimRewardForQuestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ClaimRewardForQuestCmd) {
            return MergeFrom((ClaimRewardForQuestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends other's values after the builder's own; duplicates are kept and order preserved.
        /// </summary>
        public override Builder MergeFrom(ClaimRewardForQuestCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ClaimRewardForQuestCmd.DefaultInstance) return this;
          PrepareBuilder();
          // An empty list is skipped, so merging a command with no values changes nothing.
          if (other.questsUuid_.Count != 0) {
            result.questsUuid_.Add(other.questsUuid_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag-by-tag loop as in the other messages, ending at end of input or an end-group tag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_claimRewardForQuestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _claimRewardForQuestCmdFieldTags[field_ordinal];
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
              // Tag 8 is a single unpacked varint and tag 10 a packed block; both append to the
              // list, so either encoding parses.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.questsUuid_);
                break;
              }
            }
          }
          return this;
        }
        
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> QuestsUuidList {
          // Writable list of the command being built; edits through it become part of the next
          // BuildPartial.
          get { return PrepareBuilder().questsUuid_; }
        }
        public int QuestsUuidCount {
          get { return result.QuestsUuidCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetQuestsUuid(int index) {
          return result.GetQuestsUuid(index);
        }
        /// <summary>
        /// Overwrites one element in place; an index outside the current count fails in the list
        /// indexer.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetQuestsUuid(int index, uint value) {
          PrepareBuilder();
          result.questsUuid_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddQuestsUuid(uint value) {
          PrepareBuilder();
          result.questsUuid_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends each value from the sequence in order after the existing ones.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder AddRangeQuestsUuid(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.questsUuid_.Add(values);
          return this;
        }
        public Builder ClearQuestsUuid() {
          PrepareBuilder();
          result.questsUuid_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Reads Descriptor only so the outer class's static constructor runs first.
      /// </summary>
      static ClaimRewardForQuestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ResetQuestCmd : pb::GeneratedMessageLite<ResetQuestCmd, ResetQuestCmd.Builder> {
      /// <summary>
      /// Identifier returned through MessageId for this command type.
      /// </summary>
      public const string _messageId =
          "619989b6-f762-402e-964f-52a19f55788f";
      private static readonly ResetQuestCmd defaultInstance = new ResetQuestCmd().MakeReadOnly();
      private static readonly string[] _resetQuestCmdFieldNames = new string[] { "questUuid" };
      /// <summary>
      /// Tag 8 is field 1 as a varint; this command has no packed or nested fields.
      /// </summary>
      private static readonly uint[] _resetQuestCmdFieldTags = new uint[] { 8 };
      private int memoizedSerializedSize = -1;
      
      private ResetQuestCmd() {
      }
      
      public static ResetQuestCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ResetQuestCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ResetQuestCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int QuestUuidFieldNumber = 1;
      /// <summary>
      /// Has-flag for the one required field; 0 set explicitly still counts as present.
      /// </summary>
      private bool hasQuestUuid;
      private uint questUuid_;
      public bool HasQuestUuid {
        get { return hasQuestUuid; }
      }
      [global::System.CLSCompliant(false)]
      public uint QuestUuid {
        get { return questUuid_; }
      }
      
      /// <summary>
      /// questUuid is required, so ParseFrom rejects input lacking field 1 and a fresh builder
      /// reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasQuestUuid) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes nothing when questUuid is unset, giving an empty byte sequence.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _resetQuestCmdFieldNames;
        if (hasQuestUuid) {
          output.WriteUInt32(1, field_names[0], QuestUuid);
        }
      }
      
      /// <summary>
      /// Example: questUuid 300 takes one tag byte plus two varint bytes, 3 in all.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Only the single optional field contributes; an unset command sizes to 0.
          if (hasQuestUuid) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, QuestUuid);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
       
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasQuestUuid) hash ^= questUuid_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match first, so an unset command never equals one whose questUuid is 0.
      /// </summary>
      public override bool Equals(object obj) {
        ResetQuestCmd other = obj as ResetQuestCmd;
        if (other == null) return false;
        // Values are compared only when both have the field.
        if (hasQuestUuid != other.hasQuestUuid || (hasQuestUuid && !questUuid_.Equals(other.questUuid_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questUuid", hasQuestUuid, questUuid_, writer);
      }
      
      public static ResetQuestCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ResetQuestCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// No list fields, so nothing to freeze; it returns itself.
      /// </summary>
      private ResetQuestCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ResetQuestCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ResetQuestCmd, Builder> {
        private bool resultIsReadOnly;
        private ResetQuestCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ResetQuestCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// On first change, copies the shared command into a new one through MergeFrom, with the
        /// flag cleared first so the setter inside writes to the copy.
        /// </summary>
        private ResetQuestCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ResetQuestCmd original = result;
            result = new ResetQuestCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ResetQuestCmd MessageBeingBuilt {
          get {return PrepareBuilder();}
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
        
        public override ResetQuestCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Skips the required-field check, so a command without questUuid can be obtained this way.
        /// </summary>
        public override ResetQuestCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ResetQuestCmd) {
            return MergeFrom((ResetQuestCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Overwrites questUuid only when other has it; the default instance returns early.
        /// </summary>
        public override Builder MergeFrom(ResetQuestCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.ResetQuestCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasQuestUuid) {
            QuestUuid = other.QuestUuid;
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
            int field_ordinal = global::System.Array.BinarySearch(_resetQuestCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _resetQuestCmdFieldTags[field_ordinal];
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
              // A later occurrence of field 1 overwrites an earlier one, so the last value in the
              // input wins.
              case 8: {
                result.hasQuestUuid = input.ReadUInt32(ref result.questUuid_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasQuestUuid {
          get { return result.hasQuestUuid; }
        }
        [global::System.CLSCompliant(false)]
        public uint QuestUuid {
          get { return result.QuestUuid; }
          set { SetQuestUuid(value); }
        }
        /// <summary>
        /// Sets flag and value together after PrepareBuilder; any uint, 0 included, makes the
        /// command complete.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetQuestUuid(uint value) {
          PrepareBuilder();
          result.hasQuestUuid = true;
          result.questUuid_ = value;
          return this;
        }
        /// <summary>
        /// Clearing makes the command fail IsInitialized again until a value is set.
        /// </summary>
        public Builder ClearQuestUuid() {
          PrepareBuilder();
          result.hasQuestUuid = false;
          result.questUuid_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reads Descriptor only so the outer class's static constructor runs first.
      /// </summary>
      static ResetQuestCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MarkQuestAsSeenCmd : pb::GeneratedMessageLite<MarkQuestAsSeenCmd, MarkQuestAsSeenCmd.Builder> {
      /// <summary>
      /// Identifier returned through MessageId for this command type; the rest of the layout
      /// matches ClaimRewardForQuestCmd.
      /// </summary>
      public const string _messageId =
          "e2abc2c0-f387-41db-a872-cc7afd0196c9";
      private static readonly MarkQuestAsSeenCmd defaultInstance = new MarkQuestAsSeenCmd().MakeReadOnly();
      private static readonly string[] _markQuestAsSeenCmdFieldNames = new string[] { "questsUuid" };
      /// <summary>
      /// Tag 10 is field 1 length-delimited, the packed form WriteTo produces.
      /// </summary>
      private static readonly uint[] _markQuestAsSeenCmdFieldTags = new uint[] { 10 };
      private int memoizedSerializedSize = -1;
      
      private MarkQuestAsSeenCmd() {
      }
      
      public static MarkQuestAsSeenCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override MarkQuestAsSeenCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MarkQuestAsSeenCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int QuestsUuidFieldNumber = 1;
      /// <summary>
      /// Repeated uint32 field 1, written packed; an empty list is allowed.
      /// </summary>
      private pbc::PopsicleList<uint> questsUuid_ = new pbc::PopsicleList<uint>();
      private int questsUuidMemoizedSerializedSize;
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> QuestsUuidList {
        // Read-only view, so callers cannot change a built command through it.
        get { return pbc::Lists.AsReadOnly(questsUuid_); }
      }
      public int QuestsUuidCount {
        get { return questsUuid_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetQuestsUuid(int index) {
        return questsUuid_[index];
      }
      
      /// <summary>
      /// Nothing is required, so any input parses and an empty command is complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize is read first so the cached payload length exists before the packed write
      /// uses it as its prefix.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _markQuestAsSeenCmdFieldNames;
        if (questsUuid_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], questsUuidMemoizedSerializedSize, questsUuid_);
        }
      }
      
      /// <summary>
      /// Example: [1, 2, 3] gives 3 payload bytes, plus one tag byte and one length byte, 5 in all;
      /// an empty list gives 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in QuestsUuidList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // The tag and length are counted only for a non-empty list, matching WriteTo, which
            // skips an empty one.
            if (questsUuid_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            questsUuidMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
       
      /// <summary>
      /// XOR over the values, so order does not change the hash, while Equals compares by position.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (uint element in QuestsUuidList)
          hash ^= element.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal only when both lists have the same length and the same values at each index.
      /// </summary>
      public override bool Equals(object obj) {
        MarkQuestAsSeenCmd other = obj as MarkQuestAsSeenCmd;
        if (other == null) return false;
        if(questsUuid_.Count != other.questsUuid_.Count) return false;
        for (int ix=0; ix < questsUuid_.Count; ix++)
          if(!questsUuid_[ix].Equals(other.questsUuid_[ix])) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("questsUuid", questsUuid_, writer);
      }
      
      public static MarkQuestAsSeenCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static MarkQuestAsSeenCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the list in place; used for the static default and by BuildPartial.
      /// </summary>
      private MarkQuestAsSeenCmd MakeReadOnly() {
        questsUuid_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MarkQuestAsSeenCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MarkQuestAsSeenCmd, Builder> {
        private bool resultIsReadOnly;
        private MarkQuestAsSeenCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(MarkQuestAsSeenCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write as in the other builders: the flag is cleared before the merge so the
        /// appended values go into the new command.
        /// </summary>
        private MarkQuestAsSeenCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            MarkQuestAsSeenCmd original = result;
            result = new MarkQuestAsSeenCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override MarkQuestAsSeenCmd MessageBeingBuilt {
          get {return PrepareBuilder();}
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
        
        public override MarkQuestAsSeenCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks read-only and freezes the list, so later builder changes copy instead of touching
        /// the returned command.
        /// </summary>
        public override MarkQuestAsSeenCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MarkQuestAsSeenCmd) {
            return MergeFrom((MarkQuestAsSeenCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends other's values after the builder's own, keeping duplicates and order; the
        /// default instance returns early.
        /// </summary>
        public override Builder MergeFrom(MarkQuestAsSeenCmd other) {
          if (other == global::Pelnerix.OMG.Quests.QuestsPublicProtocol.MarkQuestAsSeenCmd.DefaultInstance) return this;
          PrepareBuilder();
          // An empty list is skipped, so merging an empty command changes nothing.
          if (other.questsUuid_.Count != 0) {
            result.questsUuid_.Add(other.questsUuid_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag-by-tag loop as in the other messages, ending at end of input or an end-group tag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // Each iteration handles one field occurrence; a packed block counts as one occurrence
          // holding many values.
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_markQuestAsSeenCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _markQuestAsSeenCmdFieldTags[field_ordinal];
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
              // Tag 8 is a single unpacked varint, tag 10 a packed block; both append to the same
              // list.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.questsUuid_);
                break;
              }
            }
          }
          return this;
        }
        
        
        /// <summary>
        /// Writable list of the command being built, reached through PrepareBuilder so it is never
        /// the frozen shared one.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> QuestsUuidList {
          get { return PrepareBuilder().questsUuid_; }
        }
        public int QuestsUuidCount {
          get { return result.QuestsUuidCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetQuestsUuid(int index) {
          return result.GetQuestsUuid(index);
        }
        /// <summary>
        /// Overwrites one element in place; an index outside the current count fails in the list
        /// indexer.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetQuestsUuid(int index, uint value) {
          PrepareBuilder();
          result.questsUuid_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddQuestsUuid(uint value) {
          PrepareBuilder();
          result.questsUuid_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends each value of the sequence in order after the existing ones.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder AddRangeQuestsUuid(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.questsUuid_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list of the builder's own copy; a command built earlier keeps its values.
        /// </summary>
        public Builder ClearQuestsUuid() {
          PrepareBuilder();
          result.questsUuid_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Reads Descriptor only so the outer class's static constructor runs first; the comparison
      /// result is unused.
      /// </summary>
      static MarkQuestAsSeenCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Quests.QuestsPublicProtocol.Descriptor, null);
      }
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
