/*
 * Defines two card-state messages nested under a reconnection event, plus a builder for the first,
 * using the Google.ProtocolBuffers lite runtime. CardCounter holds four optional int32 values: an
 * id and a current, initial and maximum value. DynamicCardValues holds an id, cost, life, attack
 * and movement point. Every field is a presence flag paired with a value, and hashing, equality,
 * printing and size counting only consider fields whose flag is set. Messages are built or parsed
 * through a Builder that copies shared data before changing it, and they are treated as immutable
 * once built.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  
  #region Messages
  public static partial class GamesPublicProtocol {
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      #region Nested types
      public static partial class Types {
      #region Messages
      public sealed partial class CardCounter : pb::GeneratedMessageLite<CardCounter, CardCounter.Builder> {

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<CardCounter, Builder> {
          /// <summary>
          /// True while result may be shared with another owner (the default instance, a cloned
          /// prototype or a message already handed out by BuildPartial), so result must not be
          /// changed in place.
          /// </summary>
          private bool resultIsReadOnly;
          /// <summary>
          /// The message under construction; setters write straight into its fields once
          /// PrepareBuilder has made it private to this builder.
          /// </summary>
          private CardCounter result;

          protected override Builder ThisBuilder {
            get { return this; }
          }

          /// <summary>
          /// Starts from the shared default instance without copying; the first setter or merge
          /// triggers the copy.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// Shares cloneFrom until the first change, so taking a builder of an existing message
          /// costs nothing unless it is modified.
          /// </summary>
          internal Builder(CardCounter cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          /// <summary>
          /// Copy-on-write step that every mutating member calls first. If result is shared, it
          /// swaps in a fresh CardCounter and copies the old values across.
          /// </summary>
          private CardCounter PrepareBuilder() {
            if (resultIsReadOnly) {
              // Keeps the shared message so its values can be merged into the new private one.
              CardCounter original = result;
              result = new CardCounter();
              resultIsReadOnly = false;
              // resultIsReadOnly is cleared before this call because MergeFrom calls
              // PrepareBuilder again; with the flag still true the two would recurse without end.
              MergeFrom(original);
            }
            return result;
          }

          /// <summary>
          /// Reads from result directly, so asking does not force a copy of a shared message.
          /// </summary>
          public override bool IsInitialized { get { return result.IsInitialized; } }
          
          protected override CardCounter MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Goes back to the shared default instead of clearing fields in place, which leaves any
          /// message built earlier untouched.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders. A private one is still being
          /// changed, so the clone gets its own copy through MergeFrom.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override CardCounter DefaultInstanceForType {
            get {
              return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter.DefaultInstance;
            }
          }
          
          /// <summary>
          /// Hands out result and marks it read-only, so any later setter on this builder copies
          /// first and never changes the returned message. Calling it twice without changes returns
          /// the same instance.
          /// </summary>
          public override CardCounter BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Routes a CardCounter to the typed merge below; any other message type goes to the base
          /// class handling.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is CardCounter) {
              return MergeFrom((CardCounter) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Merge rule: only fields that are set in other overwrite this builder's values. Unset
          /// fields in other leave the current values alone, so merging {Id=3} into {Id=1,
          /// MaxValue=9} gives {Id=3, MaxValue=9}.
          /// </summary>
          public override Builder MergeFrom(CardCounter other) {
            // Nothing in the default instance is set, so merging it would change nothing and would
            // only force a needless copy.
            if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter.DefaultInstance) return this;
            PrepareBuilder();
            // Each assignment goes through the property setter, which sets the presence flag along
            // with the value.
            if (other.HasId) {
              Id = other.Id;
            }
            if (other.HasCurrentValue) {
              CurrentValue = other.CurrentValue;
            }
            if (other.HasInitialValue) {
              InitialValue = other.InitialValue;
            }
            if (other.HasMaxValue) {
              MaxValue = other.MaxValue;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads fields until the input ends or an end-group tag is reached. Known tags fill
          /// result directly, and later occurrences of a field overwrite earlier ones.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string fieldName;
            // ReadTag yields either a wire tag, or tag 0 plus a field name for inputs keyed by
            // name instead of number.
            while (input.ReadTag(out tag, out fieldName)) {
              // For name-keyed input, the name is turned into the matching wire tag so the same
              // switch handles both input forms.
              if(tag == 0 && fieldName != null) {
                // BinarySearch only works if the names array is in ordinal order, and it must line
                // up index for index with the tags array.
                int fieldOrdinal = global::System.Array.BinarySearch(_cardCounterFieldNames, fieldName, global::System.StringComparer.Ordinal);
                if(fieldOrdinal >= 0)
                  tag = _cardCounterFieldTags[fieldOrdinal];
                else {
                  // An unrecognised name is passed to the unknown-field handler, and the loop then
                  // skips the switch.
                  ParseUnknownField(input, extensionRegistry, tag, fieldName);
                  continue;
                }
              }
              // A tag is the field number shifted left three bits, OR'd with the wire type. Varint
              // int32 fields have type 0, so field 1 is 8, field 2 is 16, field 3 is 24 and field
              // 4 is 32.
              switch (tag) {
                case 0: {
                  // Zero is never a valid tag, and a name that failed lookup never reaches here,
                  // so a zero at this point means corrupt input.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // Ends this message when it is being read as a group inside an enclosing
                  // message; the caller then carries on with the outer fields.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, fieldName);
                  break;
                }
                // ReadInt32 fills the field by reference, and its result becomes the presence
                // flag, so a field counts as present only when a value was read.
                case 8: {
                  result.hasId = input.ReadInt32(ref result.id_);
                  break;
                }
                case 16: {
                  result.hasCurrentValue = input.ReadInt32(ref result.currentValue_);
                  break;
                }
                case 24: {
                  result.hasInitialValue = input.ReadInt32(ref result.initialValue_);
                  break;
                }
                case 32: {
                  result.hasMaxValue = input.ReadInt32(ref result.maxValue_);
                  break;
                }
              }
            }
            return this;
          }
          

          public bool HasId {
            get { return result.hasId; }
          }
          public int Id {
            get { return result.Id; }
            set { SetId(value); }
          }
          /// <summary>
          /// Setting a field also marks it present; setting it to 0 is still different from
          /// clearing it.
          /// </summary>
          public Builder SetId(int value) {
            PrepareBuilder();
            result.hasId = true;
            result.id_ = value;
            return this;
          }
          /// <summary>
          /// Clearing resets both the flag and the value to 0, so a cleared field compares and
          /// hashes the same as one that was never set.
          /// </summary>
          public Builder ClearId() {
            PrepareBuilder();
            result.hasId = false;
            result.id_ = 0;
            return this;
          }

          public bool HasCurrentValue {
            get { return result.hasCurrentValue; }
          }
          public int CurrentValue {
            get { return result.CurrentValue; }
            set { SetCurrentValue(value); }
          }
          public Builder SetCurrentValue(int value) {
            PrepareBuilder();
            result.hasCurrentValue = true;
            result.currentValue_ = value;
            return this;
          }
          public Builder ClearCurrentValue() {
            PrepareBuilder();
            result.hasCurrentValue = false;
            result.currentValue_ = 0;
            return this;
          }

          public bool HasInitialValue {
            get { return result.hasInitialValue; }
          }
          public int InitialValue {
            get { return result.InitialValue; }
            set { SetInitialValue(value); }
          }
          public Builder SetInitialValue(int value) {
            PrepareBuilder();
            result.hasInitialValue = true;
            result.initialValue_ = value;
            return this;
          }
          public Builder ClearInitialValue() {
            PrepareBuilder();
            result.hasInitialValue = false;
            result.initialValue_ = 0;
            return this;
          }

          public bool HasMaxValue {
            get { return result.hasMaxValue; }
          }
          public int MaxValue {
            get { return result.MaxValue; }
            set { SetMaxValue(value); }
          }
          public Builder SetMaxValue(int value) {
            PrepareBuilder();
            result.hasMaxValue = true;
            result.maxValue_ = value;
            return this;
          }
          public Builder ClearMaxValue() {
            PrepareBuilder();
            result.hasMaxValue = false;
            result.maxValue_ = 0;
            return this;
          }
        }
        /// <summary>
        /// Touching the outer Descriptor forces the enclosing class's static initialisation to run
        /// before this message type is used.
        /// </summary>
        static CardCounter() {
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
        }
        
        /// <summary>
        /// Starts from the type's hash and XORs in only the set fields, so unset fields leave the
        /// hash unchanged.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasId) hash ^= id_.GetHashCode();
          if (hasCurrentValue) hash ^= currentValue_.GetHashCode();
          if (hasInitialValue) hash ^= initialValue_.GetHashCode();
          if (hasMaxValue) hash ^= maxValue_.GetHashCode();
          return hash;
        }

        /// <summary>
        /// Two messages are equal only when the same fields are set and each set field has the same
        /// value. An unset field never equals a set field holding 0.
        /// </summary>
        public override bool Equals(object obj) {
          CardCounter other = obj as CardCounter;
          if (other == null) {
            return false;
          }
          // The presence flags are compared first; the values are checked only when both sides
          // have the field.
          if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
          if (hasCurrentValue != other.hasCurrentValue || (hasCurrentValue && !currentValue_.Equals(other.currentValue_))) return false;
          if (hasInitialValue != other.hasInitialValue || (hasInitialValue && !initialValue_.Equals(other.initialValue_))) return false;
          if (hasMaxValue != other.hasMaxValue || (hasMaxValue && !maxValue_.Equals(other.maxValue_))) return false;
          return true;
        }

        /// <summary>
        /// Writes each field under its lower-camel name, passing the presence flag with the value.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("id", hasId, id_, writer);
          PrintField("currentValue", hasCurrentValue, currentValue_, writer);
          PrintField("initialValue", hasInitialValue, initialValue_, writer);
          PrintField("maxValue", hasMaxValue, maxValue_, writer);
        }

        /// <summary>
        /// Each ParseFrom overload creates a fresh builder, merges the given input into it, and
        /// builds through BuildParsed.
        /// </summary>
        public static CardCounter ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static CardCounter ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CardCounter ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static CardCounter ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CardCounter ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static CardCounter ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads one length-prefixed message from the stream, so several messages can be read one
        /// after another from the same stream.
        /// </summary>
        public static CardCounter ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static CardCounter ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static CardCounter ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static CardCounter ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Nothing needs freezing because builders give up write access by setting their own
        /// read-only flag, so this returns the same instance.
        /// </summary>
        private CardCounter MakeReadOnly() {
          return this;
        }
        
        /// <summary>
        /// New builders start from the default instance and only allocate a message when first
        /// changed.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The builder starts out sharing this message, so this message stays unchanged when the
        /// builder is modified.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        /// <summary>
        /// Same sharing rule as ToBuilder, for any prototype passed in.
        /// </summary>
        public static Builder CreateBuilder(CardCounter prototype) {
          return new Builder(prototype);
        }
      }
      #endregion
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCode()]
      public sealed partial class DynamicCardValues : pb::GeneratedMessageLite<DynamicCardValues, DynamicCardValues.Builder> {
        /// <summary>
        /// The private constructor keeps creation inside the type: outside code gets instances from
        /// the default or by parsing.
        /// </summary>
        private DynamicCardValues() { }
        /// <summary>
        /// The shared empty instance with no field set; merges into a builder treat it as having
        /// nothing to merge.
        /// </summary>
        private static readonly DynamicCardValues defaultInstance = new DynamicCardValues().MakeReadOnly();
        
        /// <summary>
        /// Field numbers 1 to 5 fix the wire tags: tag is number times 8 for these varint fields,
        /// so id is 8 and movementPoint is 40.
        /// </summary>
        public const int IdFieldNumber = 1;
        private bool hasId;
        private int id_;
        public bool HasId {
          get { return hasId; }
        }
        public int Id {
          get { return id_; }
        }
        
        public const int CostFieldNumber = 2;
        private bool hasCost;
        private int cost_;
        public bool HasCost {
          get { return hasCost; }
        }
        public int Cost {
          get { return cost_; }
        }
        
        public const int LifeFieldNumber = 3;
        private bool hasLife;
        private int life_;
        public bool HasLife {
          get { return hasLife; }
        }
        public int Life {
          get { return life_; }
        }
        
        public const int AttackFieldNumber = 4;
        private bool hasAttack;
        private int attack_;
        public bool HasAttack {
          get { return hasAttack; }
        }
        public int Attack {
          get { return attack_; }
        }
        
        public const int MovementPointFieldNumber = 5;
        private bool hasMovementPoint;
        private int movementPoint_;
        public bool HasMovementPoint {
          get { return hasMovementPoint; }
        }
        public int MovementPoint {
          get { return movementPoint_; }
        }
        
        public static DynamicCardValues DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override DynamicCardValues DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override DynamicCardValues ThisMessage {
          get { return this; }
        }
        
        public override string MessageId {
          get { return null; }
        }
        
        /// <summary>
        /// All five fields are required, so a message missing any of them, the default instance
        /// included, reports false.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasId) return false;
            if (!hasCost) return false;
            if (!hasLife) return false;
            if (!hasAttack) return false;
            if (!hasMovementPoint) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Sorted in ordinal order ("attack" &lt; "cost" &lt; "id" &lt; "life" &lt;
        /// "movementPoint") so the names can be looked up by binary search; index i here matches
        /// index i in the tag array.
        /// </summary>
        static readonly string[] _dynamicCardValuesFieldNames = new string[] { "attack", "cost", "id", "life", "movementPoint" };
        /// <summary>
        /// Tags line up with the names above: attack is field 4, so 4*8=32, and movementPoint is
        /// field 5, so 40.
        /// </summary>
        static readonly uint[] _dynamicCardValuesFieldTags = new uint[] { 32, 16, 8, 24, 40 };
        
        /// <summary>
        /// Writes only set fields, in field-number order. The name index differs from the field
        /// number because the names array is sorted alphabetically.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _dynamicCardValuesFieldNames;
          if (hasId) {
            // Field 1 (id) is at index 2 of the sorted names; the name is passed for outputs keyed
            // by name.
            output.WriteInt32(1, field_names[2], Id);
          }
          if (hasCost) {
            output.WriteInt32(2, field_names[1], Cost);
          }
          if (hasLife) {
            output.WriteInt32(3, field_names[3], Life);
          }
          if (hasAttack) {
            output.WriteInt32(4, field_names[0], Attack);
          }
          if (hasMovementPoint) {
            output.WriteInt32(5, field_names[4], MovementPoint);
          }
        }
        
        /// <summary>
        /// -1 marks the size as not yet computed, since a real size is never negative.
        /// </summary>
        private int memoizedSerializedSize = -1;
        
        /// <summary>
        /// Adds the tag-plus-varint size of each set field. For example, id 5 takes 1 tag byte plus
        /// 1 value byte, 2 in all, while a negative int32 takes 10 value bytes, giving 11.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            // The cached size stays valid because the message's fields do not change after it is
            // built.
            if (size != -1) return size;
            
            size = 0;
            if (hasId) {
              size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
            }
            if (hasCost) {
              size += pb::CodedOutputStream.ComputeInt32Size(2, Cost);
            }
            if (hasLife) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, Life);
            }
            if (hasAttack) {
              size += pb::CodedOutputStream.ComputeInt32Size(4, Attack);
            }
            if (hasMovementPoint) {
              size += pb::CodedOutputStream.ComputeInt32Size(5, MovementPoint);
            }
            // Caches the result so later writes and size queries skip the recount.
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Same scheme as CardCounter: the type's hash XOR'd with each set field's hash.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasId) hash ^= id_.GetHashCode();
          if (hasCost) hash ^= cost_.GetHashCode();
          if (hasLife) hash ^= life_.GetHashCode();
          if (hasAttack) hash ^= attack_.GetHashCode();
          if (hasMovementPoint) hash ^= movementPoint_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Presence must match field by field, and values are compared only where both sides have
        /// them.
        /// </summary>
        public override bool Equals(object obj) {
          DynamicCardValues other = obj as DynamicCardValues;
          if (other == null) {
            return false;
          }
          if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
          if (hasCost != other.hasCost || (hasCost && !cost_.Equals(other.cost_))) return false;
          if (hasLife != other.hasLife || (hasLife && !life_.Equals(other.life_))) return false;
          if (hasAttack != other.hasAttack || (hasAttack && !attack_.Equals(other.attack_))) return false;
          if (hasMovementPoint != other.hasMovementPoint || (hasMovementPoint && !movementPoint_.Equals(other.movementPoint_))) return false;
          return true;
        }

        /// <summary>
        /// Prints the five fields in field-number order with their lower-camel names.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("id", hasId, id_, writer);
          PrintField("cost", hasCost, cost_, writer);
          PrintField("life", hasLife, life_, writer);
          PrintField("attack", hasAttack, attack_, writer);
          PrintField("movementPoint", hasMovementPoint, movementPoint_, writer);
        }
        
        /// <summary>
        /// Each overload parses into a fresh builder and builds with BuildParsed. Input lacking any
        /// of the five fields gives a message whose IsInitialized is false.
        /// </summary>
        public static DynamicCardValues ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads one length-prefixed message, leaving the stream positioned at the next one.
        /// </summary>
        public static DynamicCardValues ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static DynamicCardValues ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static DynamicCardValues ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Returns the same instance; freezing is handled by the builder's ownership flag, not by
        /// this message.
        /// </summary>
        private DynamicCardValues MakeReadOnly() {
          return this;
        }
      }
      #endregion
      
      }
      #endregion
    }
    
  }
  #endregion
}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
