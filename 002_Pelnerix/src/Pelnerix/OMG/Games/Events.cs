/*
 * Defines GameEventData, a read-only protocol buffers lite message for one game event. It has a
 * required event type, a list of child triggered events of the same type, and many optional
 * numeric, boolean, string, enum and nested-message fields, each paired with a presence flag.
 * Values are set only through the nested Builder, which copies a shared read-only message on its
 * first change and freezes the result again when building. WriteTo and SerializedSize walk the
 * present fields in field-number order, and Equals, GetHashCode and PrintTo use the same fields.
 * Each static ParseFrom helper runs a new Builder through MergeFrom and BuildParsed, and the
 * static constructor touches Events.Descriptor so the outer class is initialized first.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {

  #region BasicTypesOMG.proto
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Events {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameEventData : Google.ProtocolBuffers.GeneratedMessageLite<GameEventData, GameEventData.Builder> {
      /// <summary>
      /// Only this class and its Builder create instances; a fresh one has every presence flag
      /// false and holds the defaults given in the field initializers.
      /// </summary>
      private GameEventData() { }
      /// <summary>
      /// The single shared empty message. MakeReadOnly freezes its triggered-events list, so every
      /// new Builder can start from it and absent nested fields can fall back to it without it
      /// being changed. MergeFrom compares against it by reference to skip work.
      /// </summary>
      private static readonly GameEventData defaultInstance = new GameEventData().MakeReadOnly();
      /// <summary>
      /// Field names sorted alphabetically; WriteTo picks them by index, so field_names[4] is
      /// "eventType" and field_names[18] is "triggeredEvents". Inserting or reordering a name
      /// shifts every index used there.
      /// </summary>
      private static readonly string[] _gameEventDataFieldNames = new string[] { "bool1", "bool2", "cellCoord1", "cellCoord2", "eventType", "int1", "int2", "int3", "int4", "int5", "location1", "location2", "movementType1", "relatedCardInstance", "relatedTradingCardId", "sint1", "string1", "triggerableCapacityType1", "triggeredEvents", "triggerer", "uint1", "valueModification1", "valueModification2" };
      /// <summary>
      /// Wire tags in the same order as the names, each being the field number shifted left three
      /// bits plus the wire type. So "eventType" (field 1, varint) is 8, "triggeredEvents" (field
      /// 2, length-delimited) is 18 and "cellCoord1" (field 18, length-delimited) is 146.
      /// </summary>
      private static readonly uint[] _gameEventDataFieldTags = new uint[] { 88, 96, 146, 154, 8, 48, 56, 64, 72, 80, 114, 122, 160, 24, 32, 168, 178, 184, 18, 40, 104, 130, 138 };
      
      /// <summary>
      /// Field number 1 on the wire; changing any of these numbers changes how already-encoded data
      /// is read back.
      /// </summary>
      public const int EventTypeFieldNumber = 1;
      /// <summary>
      /// The presence flag, not the value, decides whether EventType is written, hashed, compared
      /// and accepted by IsInitialized.
      /// </summary>
      private bool hasEventType;
      /// <summary>
      /// NOW is the value returned while the field is unset, and ClearEventType restores it.
      /// </summary>
      private global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType eventType_ = global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.NOW;
      public bool HasEventType {
        get { return hasEventType; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType {
        get { return eventType_; }
      }
      
      public const int TriggeredEventsFieldNumber = 2;
      /// <summary>
      /// Child events of the same message type, so events can nest to any depth. Each instance
      /// creates its own list and MakeReadOnly freezes it. An empty list means nothing is written
      /// for field 2.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> triggeredEvents_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();
      /// <summary>
      /// Returns the list itself; on a built message it is frozen, so callers can read it but not
      /// add to it.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> TriggeredEventsList {
        get { return triggeredEvents_; }
      }
      public int TriggeredEventsCount {
        get { return triggeredEvents_.Count; }
      }
      /// <summary>
      /// Plain indexer access: an index outside 0 to TriggeredEventsCount - 1 throws.
      /// </summary>
      public global::Pelnerix.OMG.Games.Events.GameEventData GetTriggeredEvents(int index) {
        return triggeredEvents_[index];
      }
      
      public const int RelatedCardInstanceFieldNumber = 3;
      private bool hasRelatedCardInstance;
      /// <summary>
      /// Holds 0 while unset; HasRelatedCardInstance is what tells an explicit 0 apart from
      /// absence.
      /// </summary>
      private int relatedCardInstance_;
      public bool HasRelatedCardInstance {
        get { return hasRelatedCardInstance; }
      }
      public int RelatedCardInstance {
        get { return relatedCardInstance_; }
      }
      
      public const int RelatedTradingCardIdFieldNumber = 4;
      private bool hasRelatedTradingCardId;
      private int relatedTradingCardId_;
      public bool HasRelatedTradingCardId {
        get { return hasRelatedTradingCardId; }
      }
      public int RelatedTradingCardId {
        get { return relatedTradingCardId_; }
      }
      
      /// <summary>
      /// Same pattern as the fields above: an int defaulting to 0 with its own presence flag.
      /// </summary>
      public const int TriggererFieldNumber = 5;
      private bool hasTriggerer;
      private int triggerer_;
      public bool HasTriggerer {
        get { return hasTriggerer; }
      }
      public int Triggerer {
        get { return triggerer_; }
      }
      
      /// <summary>
      /// Int1 through Int5 share one pattern: an int that is 0 while unset, with its own flag,
      /// written as plain int32, where any negative value takes ten bytes on the wire, unlike
      /// Sint1.
      /// </summary>
      public const int Int1FieldNumber = 6;
      private bool hasInt1;
      private int int1_;
      public bool HasInt1 {
        get { return hasInt1; }
      }
      public int Int1 {
        get { return int1_; }
      }
      
      public const int Int2FieldNumber = 7;
      private bool hasInt2;
      private int int2_;
      public bool HasInt2 {
        get { return hasInt2; }
      }
      public int Int2 {
        get { return int2_; }
      }
      
      public const int Int3FieldNumber = 8;
      private bool hasInt3;
      private int int3_;
      public bool HasInt3 {
        get { return hasInt3; }
      }
      public int Int3 {
        get { return int3_; }
      }
      
      public const int Int4FieldNumber = 9;
      private bool hasInt4;
      private int int4_;
      public bool HasInt4 {
        get { return hasInt4; }
      }
      public int Int4 {
        get { return int4_; }
      }
      
      public const int Int5FieldNumber = 10;
      private bool hasInt5;
      private int int5_;
      public bool HasInt5 {
        get { return hasInt5; }
      }
      public int Int5 {
        get { return int5_; }
      }
      
      /// <summary>
      /// False while unset; a Bool1 explicitly set to false is still written, because the flag and
      /// not the value decides.
      /// </summary>
      public const int Bool1FieldNumber = 11;
      private bool hasBool1;
      private bool bool1_;
      public bool HasBool1 {
        get { return hasBool1; }
      }
      public bool Bool1 {
        get { return bool1_; }
      }
      
      public const int Bool2FieldNumber = 12;
      private bool hasBool2;
      private bool bool2_;
      public bool HasBool2 {
        get { return hasBool2; }
      }
      public bool Bool2 {
        get { return bool2_; }
      }
      
      /// <summary>
      /// Written as an unsigned varint, so this field cannot carry negative numbers.
      /// </summary>
      public const int Uint1FieldNumber = 13;
      private bool hasUint1;
      private uint uint1_;
      public bool HasUint1 {
        get { return hasUint1; }
      }
      /// <summary>
      /// uint is not CLS-compliant, so the attribute keeps the assembly's CLS checks from rejecting
      /// this public property.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint Uint1 {
        get { return uint1_; }
      }
      
      public const int Location1FieldNumber = 14;
      private bool hasLocation1;
      /// <summary>
      /// Null until set. The Location1 getter substitutes Location.DefaultInstance, so readers
      /// never get null, even when HasLocation1 is false.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.Location location1_ = null;
      public bool HasLocation1 {
        get { return hasLocation1; }
      }
      public global::Pelnerix.OMG.Games.Common.Location Location1 {
        get { return location1_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      
      public const int Location2FieldNumber = 15;
      private bool hasLocation2;
      private global::Pelnerix.OMG.Games.Common.Location location2_ = null;
      public bool HasLocation2 {
        get { return hasLocation2; }
      }
      public global::Pelnerix.OMG.Games.Common.Location Location2 {
        get { return location2_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      
      public const int ValueModification1FieldNumber = 16;
      private bool hasValueModification1;
      /// <summary>
      /// Same null-until-set pattern as location1_; the ValueModification1 getter falls back to the
      /// shared default instance.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.ValueModification valueModification1_ = null;
      public bool HasValueModification1 {
        get { return hasValueModification1; }
      }
      public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification1 {
        get { return valueModification1_ ?? global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance; }
      }
      
      public const int ValueModification2FieldNumber = 17;
      private bool hasValueModification2;
      private global::Pelnerix.OMG.Games.Common.ValueModification valueModification2_ = null;
      public bool HasValueModification2 {
        get { return hasValueModification2; }
      }
      public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification2 {
        get { return valueModification2_ ?? global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance; }
      }
      
      public const int CellCoord1FieldNumber = 18;
      private bool hasCellCoord1;
      /// <summary>
      /// Null until set; CellCoord1 returns CellCoord.DefaultInstance in that case.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.CellCoord cellCoord1_ = null;
      public bool HasCellCoord1 {
        get { return hasCellCoord1; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord1 {
        get { return cellCoord1_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public const int CellCoord2FieldNumber = 19;
      private bool hasCellCoord2;
      private global::Pelnerix.OMG.Games.Common.CellCoord cellCoord2_ = null;
      public bool HasCellCoord2 {
        get { return hasCellCoord2; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord2 {
        get { return cellCoord2_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public const int MovementType1FieldNumber = 20;
      private bool hasMovementType1;
      /// <summary>
      /// WALK is returned while unset and restored by ClearMovementType1.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.MovementType movementType1_ = global::Pelnerix.OMG.Games.Common.MovementType.WALK;
      public bool HasMovementType1 {
        get { return hasMovementType1; }
      }
      public global::Pelnerix.OMG.Games.Common.MovementType MovementType1 {
        get { return movementType1_; }
      }
      
      public const int Sint1FieldNumber = 21;
      private bool hasSint1;
      /// <summary>
      /// Encoded as sint32 with zigzag, unlike the int fields: -1 becomes 1 and 1 becomes 2, so
      /// small negatives stay one byte instead of ten.
      /// </summary>
      private int sint1_;
      public bool HasSint1 {
        get { return hasSint1; }
      }
      public int Sint1 {
        get { return sint1_; }
      }
      
      public const int String1FieldNumber = 22;
      private bool hasString1;
      /// <summary>
      /// Empty string while unset; SetString1 rejects null, so this field never holds null.
      /// </summary>
      private string string1_ = "";
      public bool HasString1 {
        get { return hasString1; }
      }
      public string String1 {
        get { return string1_; }
      }
      
      public const int TriggerableCapacityType1FieldNumber = 23;
      private bool hasTriggerableCapacityType1;
      /// <summary>
      /// ON_SOMETHING is the unset value, restored by ClearTriggerableCapacityType1.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.TriggerableCapacityType triggerableCapacityType1_ = global::Pelnerix.OMG.Games.Common.TriggerableCapacityType.ON_SOMETHING;
      public bool HasTriggerableCapacityType1 {
        get { return hasTriggerableCapacityType1; }
      }
      public global::Pelnerix.OMG.Games.Common.TriggerableCapacityType TriggerableCapacityType1 {
        get { return triggerableCapacityType1_; }
      }
      
      /// <summary>
      /// The same instance as defaultInstance. New builders start from it, and MergeFrom compares
      /// against it by reference.
      /// </summary>
      public static GameEventData DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GameEventData DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GameEventData ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// True only when the required eventType is present, every triggered child event is itself
      /// initialized, and every present nested message is initialized, all checked recursively.
      /// Absent nested messages are skipped, so a message with only EventType set passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          // eventType is the only required field here; a builder whose SetEventType was never
          // called yields false.
          if (!hasEventType) return false;
          // Recursive: one deeply nested child lacking its event type makes every ancestor
          // uninitialized too.
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in TriggeredEventsList) {
            if (!element.IsInitialized) return false;
          }
          // Only present nested messages are checked; absent ones read as the shared default and
          // are not tested.
          if (HasLocation1) {
            if (!Location1.IsInitialized) return false;
          }
          if (HasLocation2) {
            if (!Location2.IsInitialized) return false;
          }
          if (HasValueModification1) {
            if (!ValueModification1.IsInitialized) return false;
          }
          if (HasValueModification2) {
            if (!ValueModification2.IsInitialized) return false;
          }
          if (HasCellCoord1) {
            if (!CellCoord1.IsInitialized) return false;
          }
          if (HasCellCoord2) {
            if (!CellCoord2.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Writes the present fields in ascending field-number order, the same order SerializedSize
      /// sums them. Each call passes the field number, the name picked from
      /// _gameEventDataFieldNames by index, and the value. For example, field 3 uses
      /// field_names[13], "relatedCardInstance".
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize first fills the memoized size before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _gameEventDataFieldNames;
        if (hasEventType) {
          // Enums go out as their int value; the enum itself is passed alongside it.
          output.WriteEnum(1, field_names[4], (int) EventType, EventType);
        }
        // An empty list writes nothing, so an empty list and an absent one look the same on the
        // wire.
        if (triggeredEvents_.Count > 0) {
          // Each child is written as its own length-delimited message under field 2, in list
          // order.
          output.WriteMessageArray(2, field_names[18], triggeredEvents_);
        }
        if (hasRelatedCardInstance) {
          output.WriteInt32(3, field_names[13], RelatedCardInstance);
        }
        if (hasRelatedTradingCardId) {
          output.WriteInt32(4, field_names[14], RelatedTradingCardId);
        }
        if (hasTriggerer) {
          output.WriteInt32(5, field_names[19], Triggerer);
        }
        if (hasInt1) {
          // Plain int32: a negative value is written as a ten-byte varint.
          output.WriteInt32(6, field_names[5], Int1);
        }
        if (hasInt2) {
          output.WriteInt32(7, field_names[6], Int2);
        }
        if (hasInt3) {
          output.WriteInt32(8, field_names[7], Int3);
        }
        if (hasInt4) {
          output.WriteInt32(9, field_names[8], Int4);
        }
        if (hasInt5) {
          output.WriteInt32(Int5FieldNumber, field_names[9], Int5);
        }
        if (hasBool1) {
          output.WriteBool(Bool1FieldNumber, field_names[0], Bool1);
        }
        if (hasBool2) {
          output.WriteBool(Bool2FieldNumber, field_names[1], Bool2);
        }
        if (hasUint1) {
          output.WriteUInt32(Uint1FieldNumber, field_names[20], Uint1);
        }
        if (hasLocation1) {
          // Nested messages are written with a length prefix taken from their own serialized size.
          output.WriteMessage(Location1FieldNumber, field_names[10], Location1);
        }
        if (hasLocation2) {
          output.WriteMessage(Location2FieldNumber, field_names[11], Location2);
        }
        if (hasValueModification1) {
          output.WriteMessage(ValueModification1FieldNumber, field_names[21], ValueModification1);
        }
        if (hasValueModification2) {
          output.WriteMessage(ValueModification2FieldNumber, field_names[22], ValueModification2);
        }
        if (hasCellCoord1) {
          output.WriteMessage(CellCoord1FieldNumber, field_names[2], CellCoord1);
        }
        if (hasCellCoord2) {
          output.WriteMessage(CellCoord2FieldNumber, field_names[3], CellCoord2);
        }
        if (hasMovementType1) {
          output.WriteEnum(MovementType1FieldNumber, field_names[12], (int) MovementType1, MovementType1);
        }
        if (hasSint1) {
          // Zigzag encoding, matching ComputeSInt32Size in SerializedSize.
          output.WriteSInt32(Sint1FieldNumber, field_names[15], Sint1);
        }
        if (hasString1) {
          output.WriteString(String1FieldNumber, field_names[16], String1);
        }
        if (hasTriggerableCapacityType1) {
          output.WriteEnum(TriggerableCapacityType1FieldNumber, field_names[17], (int) TriggerableCapacityType1, TriggerableCapacityType1);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed. Any real size is 0 or more, so this marker cannot
      /// be confused with one.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the encoded size of every present field, tags included, and caches the total for the
      /// life of the instance. An empty message sizes to 0. One with only EventType = NOW takes 2
      /// bytes: the tag 8 plus the value 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasEventType) {
            // Each term includes the field's tag; an enum is sized by its int value.
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EventType);
          }
          // Each child adds its tag, a length prefix and its own SerializedSize, so sizes nest
          // recursively.
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in TriggeredEventsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          if (hasRelatedCardInstance) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, RelatedCardInstance);
          }
          if (hasRelatedTradingCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, RelatedTradingCardId);
          }
          if (hasTriggerer) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, Triggerer);
          }
          if (hasInt1) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, Int1);
          }
          if (hasInt2) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, Int2);
          }
          if (hasInt3) {
            size += pb::CodedOutputStream.ComputeInt32Size(8, Int3);
          }
          if (hasInt4) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, Int4);
          }
          if (hasInt5) {
            size += pb::CodedOutputStream.ComputeInt32Size(Int5FieldNumber, Int5);
          }
          if (hasBool1) {
            size += pb::CodedOutputStream.ComputeBoolSize(Bool1FieldNumber, Bool1);
          }
          if (hasBool2) {
            size += pb::CodedOutputStream.ComputeBoolSize(Bool2FieldNumber, Bool2);
          }
          if (hasUint1) {
            size += pb::CodedOutputStream.ComputeUInt32Size(Uint1FieldNumber, Uint1);
          }
          if (hasLocation1) {
            size += pb::CodedOutputStream.ComputeMessageSize(Location1FieldNumber, Location1);
          }
          if (hasLocation2) {
            size += pb::CodedOutputStream.ComputeMessageSize(Location2FieldNumber, Location2);
          }
          if (hasValueModification1) {
            size += pb::CodedOutputStream.ComputeMessageSize(ValueModification1FieldNumber, ValueModification1);
          }
          if (hasValueModification2) {
            size += pb::CodedOutputStream.ComputeMessageSize(ValueModification2FieldNumber, ValueModification2);
          }
          if (hasCellCoord1) {
            size += pb::CodedOutputStream.ComputeMessageSize(CellCoord1FieldNumber, CellCoord1);
          }
          if (hasCellCoord2) {
            size += pb::CodedOutputStream.ComputeMessageSize(CellCoord2FieldNumber, CellCoord2);
          }
          if (hasMovementType1) {
            size += pb::CodedOutputStream.ComputeEnumSize(MovementType1FieldNumber, (int) MovementType1);
          }
          if (hasSint1) {
            size += pb::CodedOutputStream.ComputeSInt32Size(Sint1FieldNumber, Sint1);
          }
          if (hasString1) {
            size += pb::CodedOutputStream.ComputeStringSize(String1FieldNumber, String1);
          }
          if (hasTriggerableCapacityType1) {
            size += pb::CodedOutputStream.ComputeEnumSize(TriggerableCapacityType1FieldNumber, (int) TriggerableCapacityType1);
          }
          // Cached so later calls, including the one at the start of WriteTo, return at once.
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Starts from the type's hash and XORs in each present field, so unset fields never change
      /// it, whatever they hold. XOR ignores order, so lists [a, b] and [b, a] hash alike even
      /// though Equals tells them apart; equal messages still always hash the same.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasEventType) hash ^= eventType_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.Events.GameEventData i in triggeredEvents_)
          hash ^= i.GetHashCode();
        if (hasRelatedCardInstance) hash ^= relatedCardInstance_.GetHashCode();
        if (hasRelatedTradingCardId) hash ^= relatedTradingCardId_.GetHashCode();
        if (hasTriggerer) hash ^= triggerer_.GetHashCode();
        if (hasInt1) hash ^= int1_.GetHashCode();
        if (hasInt2) hash ^= int2_.GetHashCode();
        if (hasInt3) hash ^= int3_.GetHashCode();
        if (hasInt4) hash ^= int4_.GetHashCode();
        if (hasInt5) hash ^= int5_.GetHashCode();
        if (hasBool1) hash ^= bool1_.GetHashCode();
        if (hasBool2) hash ^= bool2_.GetHashCode();
        if (hasUint1) hash ^= uint1_.GetHashCode();
        // location1_ is non-null whenever hasLocation1 is true, because every setter stores a
        // non-null value, so the raw field can be dereferenced here.
        if (hasLocation1) hash ^= location1_.GetHashCode();
        if (hasLocation2) hash ^= location2_.GetHashCode();
        if (hasValueModification1) hash ^= valueModification1_.GetHashCode();
        if (hasValueModification2) hash ^= valueModification2_.GetHashCode();
        if (hasCellCoord1) hash ^= cellCoord1_.GetHashCode();
        if (hasCellCoord2) hash ^= cellCoord2_.GetHashCode();
        if (hasMovementType1) hash ^= movementType1_.GetHashCode();
        if (hasSint1) hash ^= sint1_.GetHashCode();
        if (hasString1) hash ^= string1_.GetHashCode();
        if (hasTriggerableCapacityType1) hash ^= triggerableCapacityType1_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal when they have the same type, the same presence flags and equal
      /// values for every present field; values of absent fields are not compared. For example, a
      /// message whose Int1 was never set differs from one built with SetInt1(0), because only one
      /// has the flag.
      /// </summary>
      public override bool Equals(object obj) {
        GameEventData other = obj as GameEventData;
        if (other == null) return false;
        if (hasEventType != other.hasEventType || (hasEventType && !eventType_.Equals(other.eventType_))) return false;
        // Triggered events must match in count and in order, and the children are compared
        // recursively.
        if (triggeredEvents_.Count != other.triggeredEvents_.Count) return false;
        for (int ix=0; ix < triggeredEvents_.Count; ix++) {
          if (!triggeredEvents_[ix].Equals(other.triggeredEvents_[ix])) return false;
        }
        if (hasRelatedCardInstance != other.hasRelatedCardInstance || (hasRelatedCardInstance && !relatedCardInstance_.Equals(other.relatedCardInstance_))) return false;
        if (hasRelatedTradingCardId != other.hasRelatedTradingCardId || (hasRelatedTradingCardId && !relatedTradingCardId_.Equals(other.relatedTradingCardId_))) return false;
        if (hasTriggerer != other.hasTriggerer || (hasTriggerer && !triggerer_.Equals(other.triggerer_))) return false;
        if (hasInt1 != other.hasInt1 || (hasInt1 && !int1_.Equals(other.int1_))) return false;
        if (hasInt2 != other.hasInt2 || (hasInt2 && !int2_.Equals(other.int2_))) return false;
        if (hasInt3 != other.hasInt3 || (hasInt3 && !int3_.Equals(other.int3_))) return false;
        if (hasInt4 != other.hasInt4 || (hasInt4 && !int4_.Equals(other.int4_))) return false;
        if (hasInt5 != other.hasInt5 || (hasInt5 && !int5_.Equals(other.int5_))) return false;
        if (hasBool1 != other.hasBool1 || (hasBool1 && !bool1_.Equals(other.bool1_))) return false;
        if (hasBool2 != other.hasBool2 || (hasBool2 && !bool2_.Equals(other.bool2_))) return false;
        if (hasUint1 != other.hasUint1 || (hasUint1 && !uint1_.Equals(other.uint1_))) return false;
        if (hasLocation1 != other.hasLocation1 || (hasLocation1 && !location1_.Equals(other.location1_))) return false;
        if (hasLocation2 != other.hasLocation2 || (hasLocation2 && !location2_.Equals(other.location2_))) return false;
        if (hasValueModification1 != other.hasValueModification1 || (hasValueModification1 && !valueModification1_.Equals(other.valueModification1_))) return false;
        if (hasValueModification2 != other.hasValueModification2 || (hasValueModification2 && !valueModification2_.Equals(other.valueModification2_))) return false;
        if (hasCellCoord1 != other.hasCellCoord1 || (hasCellCoord1 && !cellCoord1_.Equals(other.cellCoord1_))) return false;
        if (hasCellCoord2 != other.hasCellCoord2 || (hasCellCoord2 && !cellCoord2_.Equals(other.cellCoord2_))) return false;
        if (hasMovementType1 != other.hasMovementType1 || (hasMovementType1 && !movementType1_.Equals(other.movementType1_))) return false;
        if (hasSint1 != other.hasSint1 || (hasSint1 && !sint1_.Equals(other.sint1_))) return false;
        // SetString1 rejects null, so string1_ can be dereferenced here.
        if (hasString1 != other.hasString1 || (hasString1 && !string1_.Equals(other.string1_))) return false;
        if (hasTriggerableCapacityType1 != other.hasTriggerableCapacityType1 || (hasTriggerableCapacityType1 && !triggerableCapacityType1_.Equals(other.triggerableCapacityType1_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints each field in field-number order. PrintField receives the presence flag and the raw
      /// field, and the list overload receives the whole triggered-events list.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("eventType", hasEventType, eventType_, writer);
        PrintField("triggeredEvents", triggeredEvents_, writer);
        PrintField("relatedCardInstance", hasRelatedCardInstance, relatedCardInstance_, writer);
        PrintField("relatedTradingCardId", hasRelatedTradingCardId, relatedTradingCardId_, writer);
        PrintField("triggerer", hasTriggerer, triggerer_, writer);
        PrintField("int1", hasInt1, int1_, writer);
        PrintField("int2", hasInt2, int2_, writer);
        PrintField("int3", hasInt3, int3_, writer);
        PrintField("int4", hasInt4, int4_, writer);
        PrintField("int5", hasInt5, int5_, writer);
        PrintField("bool1", hasBool1, bool1_, writer);
        PrintField("bool2", hasBool2, bool2_, writer);
        PrintField("uint1", hasUint1, uint1_, writer);
        PrintField("location1", hasLocation1, location1_, writer);
        PrintField("location2", hasLocation2, location2_, writer);
        PrintField("valueModification1", hasValueModification1, valueModification1_, writer);
        PrintField("valueModification2", hasValueModification2, valueModification2_, writer);
        PrintField("cellCoord1", hasCellCoord1, cellCoord1_, writer);
        PrintField("cellCoord2", hasCellCoord2, cellCoord2_, writer);
        PrintField("movementType1", hasMovementType1, movementType1_, writer);
        PrintField("sint1", hasSint1, sint1_, writer);
        PrintField("string1", hasString1, string1_, writer);
        PrintField("triggerableCapacityType1", hasTriggerableCapacityType1, triggerableCapacityType1_, writer);
      }
      
      
      /// <summary>
      /// Every ParseFrom overload starts a new Builder, merges the input into it and ends with
      /// BuildParsed, so the returned message is read-only. They differ only in the input form
      /// (ByteString, byte array, Stream or coded stream) and in whether an extension registry is
      /// supplied.
      /// </summary>
      public static GameEventData ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameEventData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameEventData ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GameEventData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GameEventData ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameEventData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first and then only that many bytes, so several messages can follow
      /// one another in one stream.
      /// </summary>
      public static GameEventData ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static GameEventData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GameEventData ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GameEventData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      public override string MessageId {
        get { return null; }
      }
      /// <summary>
      /// Freezes the triggered-events list. The message has no public setters, so after this the
      /// instance cannot be changed through its own members. It returns this so it can end a chain,
      /// as in the defaultInstance initializer.
      /// </summary>
      private GameEventData MakeReadOnly() {
        triggeredEvents_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from the default instance. CreateBuilder(prototype) and ToBuilder
      /// start from an existing message and share it until the first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameEventData prototype) {
        return new Builder(prototype);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Event kinds carried in eventType. The numbers are the values sent on the wire, not
        /// positions: some are skipped (21, 35, 37, 40), and renumbering an entry would change how
        /// existing encoded events are read.
        /// </summary>
        public enum EventType {
          /// <summary>
          /// 0 is the value reported while eventType is unset.
          /// </summary>
          NOW = 0,
          EFFECT_STOPPED = 1,
          TURN_STARTED = 2,
          TURN_ENDED = 3,
          MOVEMENT_PHASE_STARTED = 4,
          MOVEMENT_PHASE_ENDED = 5,
          FIGHT_STARTED = 6,
          FIGHT_ENDED = 7,
          CARD_MOVED = 8,
          CARD_TO_BE_PLAYED = 9,
          CARD_PLAYED = 10,
          CARD_EFFECT_FAILED = 11,
          ACTION_POINTS_LOST = 12,
          ACTION_POINTS_GAINED = 13,
          ACTION_POINTS_GAINED_FOR_TURN = 14,
          ACTION_POINTS_USED = 15,
          PROPERTY_APPLIED = 16,
          PROPERTY_UNAPPLIED = 17,
          NEW_SUMMON = 18,
          FIGHT_OBJECT_MOVED = 19,
          SUMMONING_CHANGED_TEAM = 20,
          DAMAGE = 22,
          LIFE_HEALED = 23,
          ARMOR_GAINED = 24,
          MOVEMENT_POINT_BOOST = 25,
          DAMAGE_GAINED = 26,
          PLAYER_DAMAGES_BOOST = 27,
          DAMAGE_REFLECTION_REGISTRATION = 28,
          FIGHT_OBJECT_REMOVED = 29,
          DOFUS_REVEALED = 30,
          SET_HIT_LIMIT = 31,
          LAST_DOFUS_DESTROYED = 32,
          SHOOTER_RANGE = 33,
          RESISTANCE = 34,
          PLAYER_CARD_COST_MODIFIED = 36,
          DICE_THROW = 38,
          TURN_STARTED_READY = 39,
          NEW_A_O_E = 41,
          A_O_E_ACTIVATED = 42,
          SPAWN_AREA_EXPANDED = 43,
          FIGHT_OBJECT_TRANSFORMED = 44,
          NO_MORE_CARD_TO_DRAW = 45,
          HAND_FULL = 46,
          DAMAGE_REFLECTED = 47,
          FIGHT_OBJECT_SILENCED = 48,
          NEW_TRIGGERABLE_CAPACITY = 49,
          TRIGGERABLE_CAPACITY_ENDED = 50,
          XELOR_CLOCK_UPDATED = 51,
          ADMIN_COMMAND_EVENT = 52,
          ATTACK_GAINED = 53,
          DAMAGE_DODGED = 54,
          FIGHT_ATTACK = 55,
          EVOLUTIVE_CARD_XP_GAINED = 56,
          A_P_RESERVE_MODIFIED = 57,
          A_P_RESERVE_USED = 58,
          SUMMON_FAMILIES_MODIFIED = 59,
          PERSISTENT_FX = 60,
          ADD_SUMMONING_SICKNESS = 61,
          RUN_DIALOG = 62,
          RUN_EMOTE = 63,
          TAG_PLAYED_BY_A_I = 64,
          TAG_PLAYED_BY_HUMAN = 65,
          PHORZERKER_TRANSFORMATION = 66,
          DYNAMIC_CARD_VALUES = 67,
          HIT_BOOSTED = 68,
          CARD_FUSION = 69,
          CARD_COUNTER_CREATED = 70,
          CARD_COUNTER_CHANGED = 71,
          KAMA_RECEIVED = 72,
        }
      }
      #endregion
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<GameEventData, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// True while result is a shared or already-built message that must not be modified;
        /// PrepareBuilder copies it before the first change.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message under construction. It points at the shared default or a prototype until
        /// PrepareBuilder replaces it with a private copy.
        /// </summary>
        private GameEventData result;
        
        /// <summary>
        /// Starts from the shared empty message without allocating; nothing is copied until a
        /// setter runs.
        /// </summary>
        public Builder() {
          result = GameEventData.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message; its fields are copied only on the first change, so turning a
        /// message into a builder costs nothing until then.
        /// </summary>
        internal Builder(GameEventData cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step called by every mutator. While result is still shared, it allocates a
        /// new message, marks the builder writable and merges the old fields in through MergeFrom.
        /// The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again; with
        /// the flag already false, that inner call returns at once instead of recursing. When the
        /// original is the default instance, MergeFrom returns immediately and the copy stays
        /// empty.
        /// </summary>
        private GameEventData PrepareBuilder() {
          if (resultIsReadOnly) {
            GameEventData original = result;
            result = new GameEventData();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads the current result without copying it.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class access to the message being built goes through PrepareBuilder, so reaching it
        /// makes the builder take a private copy.
        /// </summary>
        protected override GameEventData MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all values by pointing back at the shared default instead of clearing each field;
        /// the next change copies again.
        /// </summary>
        public override Builder Clear() {
          result = GameEventData.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by the clone, because neither builder changes it
        /// without copying first. A writable result is merged into a fresh builder so the two
        /// builders never share a mutable message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameEventData DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result without the IsInitialized check, so a message missing eventType can still
        /// come out. The builder flips back to read-only first, so any later change on this builder
        /// makes a new copy and the returned message is never altered. Calling it twice in a row
        /// returns the same instance.
        /// </summary>
        public override GameEventData BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Routes a GameEventData to the typed overload; any other message type goes to the base
        /// class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameEventData) {
            return MergeFrom((GameEventData) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Present scalars, enums and the string in other overwrite the current values, triggered
        /// events are appended, and present nested messages go through the Merge methods. Absent
        /// fields in other leave this builder unchanged. For example, a builder with Int1 = 3 and
        /// events [a], merged with a message holding Int1 = 5 and events [b], ends with Int1 = 5
        /// and events [a, b].
        /// </summary>
        public override Builder MergeFrom(GameEventData other) {
          // The reference check against the shared empty message skips the copy entirely; an empty
          // but distinct message still goes through the steps below and changes nothing.
          if (other == global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance) return this;
          // Taken once here so the direct list access below works on the private copy.
          PrepareBuilder();
          if (other.HasEventType) {
            EventType = other.EventType;
          }
          if (other.triggeredEvents_.Count != 0) {
            // Appends rather than replaces the existing children.
            result.triggeredEvents_.Add(other.triggeredEvents_);
          }
          if (other.HasRelatedCardInstance) {
            RelatedCardInstance = other.RelatedCardInstance;
          }
          if (other.HasRelatedTradingCardId) {
            RelatedTradingCardId = other.RelatedTradingCardId;
          }
          if (other.HasTriggerer) {
            Triggerer = other.Triggerer;
          }
          if (other.HasInt1) {
            Int1 = other.Int1;
          }
          if (other.HasInt2) {
            Int2 = other.Int2;
          }
          if (other.HasInt3) {
            Int3 = other.Int3;
          }
          if (other.HasInt4) {
            Int4 = other.Int4;
          }
          if (other.HasInt5) {
            Int5 = other.Int5;
          }
          if (other.HasBool1) {
            Bool1 = other.Bool1;
          }
          if (other.HasBool2) {
            Bool2 = other.Bool2;
          }
          if (other.HasUint1) {
            Uint1 = other.Uint1;
          }
          if (other.HasLocation1) {
            // Nested messages are combined through MergeLocation1 rather than replaced, when one
            // is already present.
            MergeLocation1(other.Location1);
          }
          if (other.HasLocation2) {
            MergeLocation2(other.Location2);
          }
          if (other.HasValueModification1) {
            MergeValueModification1(other.ValueModification1);
          }
          if (other.HasValueModification2) {
            MergeValueModification2(other.ValueModification2);
          }
          if (other.HasCellCoord1) {
            MergeCellCoord1(other.CellCoord1);
          }
          if (other.HasCellCoord2) {
            MergeCellCoord2(other.CellCoord2);
          }
          if (other.HasMovementType1) {
            MovementType1 = other.MovementType1;
          }
          if (other.HasSint1) {
            Sint1 = other.Sint1;
          }
          if (other.HasString1) {
            String1 = other.String1;
          }
          if (other.HasTriggerableCapacityType1) {
            TriggerableCapacityType1 = other.TriggerableCapacityType1;
          }
          return this;
        }
        
        /// <summary>
        /// Delegates to the overload that takes a registry, passing ExtensionRegistry.Empty.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Builder getters read result directly and do not trigger a copy; only setters, clearers
        /// and the list accessor call PrepareBuilder.
        /// </summary>
        public bool HasEventType {
          get { return result.hasEventType; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType EventType {
          get { return result.EventType; }
          set { SetEventType(value); }
        }
        /// <summary>
        /// Sets the value and its presence flag together. Without the flag, WriteTo, Equals and
        /// IsInitialized would treat the field as absent.
        /// </summary>
        public Builder SetEventType(global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType value) {
          PrepareBuilder();
          result.hasEventType = true;
          result.eventType_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and restores NOW, so a cleared field reads the same as one never set.
        /// </summary>
        public Builder ClearEventType() {
          PrepareBuilder();
          result.hasEventType = false;
          result.eventType_ = global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType.NOW;
          return this;
        }
        
        /// <summary>
        /// Returns the private copy's live list after PrepareBuilder, so edits through it go into
        /// the message being built. A reference kept past BuildPartial points at the frozen list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> TriggeredEventsList {
          get { return PrepareBuilder().triggeredEvents_; }
        }
        public int TriggeredEventsCount {
          // Reads without copying.
          get { return result.TriggeredEventsCount; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData GetTriggeredEvents(int index) {
          return result.GetTriggeredEvents(index);
        }
        /// <summary>
        /// Replaces the entry at index. Null is rejected before the copy is taken, and an index
        /// outside the list throws.
        /// </summary>
        public Builder SetTriggeredEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.triggeredEvents_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the message built from builderForValue at this moment, in place of the entry at
        /// index.
        /// </summary>
        public Builder SetTriggeredEvents(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.triggeredEvents_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends one child event; null is rejected before any copy is made.
        /// </summary>
        public Builder AddTriggeredEvents(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.triggeredEvents_.Add(value);
          return this;
        }
        public Builder AddTriggeredEvents(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.triggeredEvents_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values in order.
        /// </summary>
        public Builder AddRangeTriggeredEvents(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          result.triggeredEvents_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list, so field 2 is no longer written.
        /// </summary>
        public Builder ClearTriggeredEvents() {
          PrepareBuilder();
          result.triggeredEvents_.Clear();
          return this;
        }
        
        public bool HasRelatedCardInstance {
          get { return result.hasRelatedCardInstance; }
        }
        public int RelatedCardInstance {
          get { return result.RelatedCardInstance; }
          set { SetRelatedCardInstance(value); }
        }
        /// <summary>
        /// Sets the flag too, so an explicit 0 is written and compared.
        /// </summary>
        public Builder SetRelatedCardInstance(int value) {
          PrepareBuilder();
          result.hasRelatedCardInstance = true;
          result.relatedCardInstance_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and zeroes the value, matching a field that was never set.
        /// </summary>
        public Builder ClearRelatedCardInstance() {
          PrepareBuilder();
          result.hasRelatedCardInstance = false;
          result.relatedCardInstance_ = 0;
          return this;
        }
        
        public bool HasRelatedTradingCardId {
          get { return result.hasRelatedTradingCardId; }
        }
        public int RelatedTradingCardId {
          get { return result.RelatedTradingCardId; }
          set { SetRelatedTradingCardId(value); }
        }
        public Builder SetRelatedTradingCardId(int value) {
          PrepareBuilder();
          result.hasRelatedTradingCardId = true;
          result.relatedTradingCardId_ = value;
          return this;
        }
        public Builder ClearRelatedTradingCardId() {
          PrepareBuilder();
          result.hasRelatedTradingCardId = false;
          result.relatedTradingCardId_ = 0;
          return this;
        }
        
        public bool HasTriggerer {
          get { return result.hasTriggerer; }
        }
        public int Triggerer {
          get { return result.Triggerer; }
          set { SetTriggerer(value); }
        }
        public Builder SetTriggerer(int value) {
          PrepareBuilder();
          result.hasTriggerer = true;
          result.triggerer_ = value;
          return this;
        }
        public Builder ClearTriggerer() {
          PrepareBuilder();
          result.hasTriggerer = false;
          result.triggerer_ = 0;
          return this;
        }
        
        public bool HasInt1 {
          get { return result.hasInt1; }
        }
        public int Int1 {
          get { return result.Int1; }
          set { SetInt1(value); }
        }
        public Builder SetInt1(int value) {
          PrepareBuilder();
          result.hasInt1 = true;
          result.int1_ = value;
          return this;
        }
        /// <summary>
        /// Same reset pattern as the other int fields: flag off and value 0.
        /// </summary>
        public Builder ClearInt1() {
          PrepareBuilder();
          result.hasInt1 = false;
          result.int1_ = 0;
          return this;
        }
        
        public bool HasInt2 {
          get { return result.hasInt2; }
        }
        public int Int2 {
          get { return result.Int2; }
          set { SetInt2(value); }
        }
        public Builder SetInt2(int value) {
          PrepareBuilder();
          result.hasInt2 = true;
          result.int2_ = value;
          return this;
        }
        public Builder ClearInt2() {
          PrepareBuilder();
          result.hasInt2 = false;
          result.int2_ = 0;
          return this;
        }
        
        public bool HasInt3 {
          get { return result.hasInt3; }
        }
        public int Int3 {
          get { return result.Int3; }
          set { SetInt3(value); }
        }
        public Builder SetInt3(int value) {
          PrepareBuilder();
          result.hasInt3 = true;
          result.int3_ = value;
          return this;
        }
        public Builder ClearInt3() {
          PrepareBuilder();
          result.hasInt3 = false;
          result.int3_ = 0;
          return this;
        }
        
        public bool HasInt4 {
          get { return result.hasInt4; }
        }
        public int Int4 {
          get { return result.Int4; }
          set { SetInt4(value); }
        }
        public Builder SetInt4(int value) {
          PrepareBuilder();
          result.hasInt4 = true;
          result.int4_ = value;
          return this;
        }
        public Builder ClearInt4() {
          PrepareBuilder();
          result.hasInt4 = false;
          result.int4_ = 0;
          return this;
        }
        
        public bool HasInt5 {
          get { return result.hasInt5; }
        }
        public int Int5 {
          get { return result.Int5; }
          set { SetInt5(value); }
        }
        public Builder SetInt5(int value) {
          PrepareBuilder();
          result.hasInt5 = true;
          result.int5_ = value;
          return this;
        }
        public Builder ClearInt5() {
          PrepareBuilder();
          result.hasInt5 = false;
          result.int5_ = 0;
          return this;
        }
        
        public bool HasBool1 {
          get { return result.hasBool1; }
        }
        public bool Bool1 {
          get { return result.Bool1; }
          set { SetBool1(value); }
        }
        public Builder SetBool1(bool value) {
          PrepareBuilder();
          result.hasBool1 = true;
          result.bool1_ = value;
          return this;
        }
        /// <summary>
        /// Flag off and value false, the same as a never-set field.
        /// </summary>
        public Builder ClearBool1() {
          PrepareBuilder();
          result.hasBool1 = false;
          result.bool1_ = false;
          return this;
        }
        
        public bool HasBool2 {
          get { return result.hasBool2; }
        }
        public bool Bool2 {
          get { return result.Bool2; }
          set { SetBool2(value); }
        }
        public Builder SetBool2(bool value) {
          PrepareBuilder();
          result.hasBool2 = true;
          result.bool2_ = value;
          return this;
        }
        public Builder ClearBool2() {
          PrepareBuilder();
          result.hasBool2 = false;
          result.bool2_ = false;
          return this;
        }
        
        public bool HasUint1 {
          get { return result.hasUint1; }
        }
        [global::System.CLSCompliant(false)]
        public uint Uint1 {
          get { return result.Uint1; }
          set { SetUint1(value); }
        }
        /// <summary>
        /// uint parameters are not CLS-compliant, hence the attribute on this public setter.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetUint1(uint value) {
          PrepareBuilder();
          result.hasUint1 = true;
          result.uint1_ = value;
          return this;
        }
        public Builder ClearUint1() {
          PrepareBuilder();
          result.hasUint1 = false;
          result.uint1_ = 0;
          return this;
        }
        
        public bool HasLocation1 {
          get { return result.hasLocation1; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location1 {
          get { return result.Location1; }
          set { SetLocation1(value); }
        }
        /// <summary>
        /// Stores the given message as is, replacing any current Location1; null is rejected.
        /// </summary>
        public Builder SetLocation1(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation1 = true;
          result.location1_ = value;
          return this;
        }
        /// <summary>
        /// Builds the given Location builder now and stores the result.
        /// </summary>
        public Builder SetLocation1(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation1 = true;
          result.location1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default Location1 is already present, value is merged into a Location builder
        /// seeded with it, and BuildPartial stores the result even if it is incomplete. Otherwise
        /// value simply replaces the current one. Either way the flag ends up set.
        /// </summary>
        public Builder MergeLocation1(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // The default-instance check lets an empty placeholder be replaced outright instead of
          // merged into.
          if (result.hasLocation1 &&
              result.location1_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location1_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location1_).MergeFrom(value).BuildPartial();
          } else {
            result.location1_ = value;
          }
          result.hasLocation1 = true;
          return this;
        }
        /// <summary>
        /// Resets to null; the Location1 getter then falls back to Location.DefaultInstance.
        /// </summary>
        public Builder ClearLocation1() {
          PrepareBuilder();
          result.hasLocation1 = false;
          result.location1_ = null;
          return this;
        }
        
        public bool HasLocation2 {
          get { return result.hasLocation2; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location2 {
          get { return result.Location2; }
          set { SetLocation2(value); }
        }
        public Builder SetLocation2(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation2 = true;
          result.location2_ = value;
          return this;
        }
        public Builder SetLocation2(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation2 = true;
          result.location2_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same merge-or-replace rule as MergeLocation1, applied to Location2.
        /// </summary>
        public Builder MergeLocation2(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLocation2 &&
              result.location2_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location2_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location2_).MergeFrom(value).BuildPartial();
          } else {
            result.location2_ = value;
          }
          result.hasLocation2 = true;
          return this;
        }
        public Builder ClearLocation2() {
          PrepareBuilder();
          result.hasLocation2 = false;
          result.location2_ = null;
          return this;
        }
        
        public bool HasValueModification1 {
          get { return result.hasValueModification1; }
        }
        public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification1 {
          get { return result.ValueModification1; }
          set { SetValueModification1(value); }
        }
        public Builder SetValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasValueModification1 = true;
          result.valueModification1_ = value;
          return this;
        }
        public Builder SetValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasValueModification1 = true;
          result.valueModification1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into a present non-default ValueModification1 through its builder; otherwise
        /// value replaces it.
        /// </summary>
        public Builder MergeValueModification1(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasValueModification1 &&
              result.valueModification1_ != global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) {
            result.valueModification1_ = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder(result.valueModification1_).MergeFrom(value).BuildPartial();
          } else {
            result.valueModification1_ = value;
          }
          result.hasValueModification1 = true;
          return this;
        }
        public Builder ClearValueModification1() {
          PrepareBuilder();
          result.hasValueModification1 = false;
          result.valueModification1_ = null;
          return this;
        }
        
        public bool HasValueModification2 {
          get { return result.hasValueModification2; }
        }
        public global::Pelnerix.OMG.Games.Common.ValueModification ValueModification2 {
          get { return result.ValueModification2; }
          set { SetValueModification2(value); }
        }
        public Builder SetValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasValueModification2 = true;
          result.valueModification2_ = value;
          return this;
        }
        public Builder SetValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasValueModification2 = true;
          result.valueModification2_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same merge-or-replace rule for ValueModification2.
        /// </summary>
        public Builder MergeValueModification2(global::Pelnerix.OMG.Games.Common.ValueModification value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasValueModification2 &&
              result.valueModification2_ != global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) {
            result.valueModification2_ = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder(result.valueModification2_).MergeFrom(value).BuildPartial();
          } else {
            result.valueModification2_ = value;
          }
          result.hasValueModification2 = true;
          return this;
        }
        public Builder ClearValueModification2() {
          PrepareBuilder();
          result.hasValueModification2 = false;
          result.valueModification2_ = null;
          return this;
        }
        
        public bool HasCellCoord1 {
          get { return result.hasCellCoord1; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord1 {
          get { return result.CellCoord1; }
          set { SetCellCoord1(value); }
        }
        public Builder SetCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCellCoord1 = true;
          result.cellCoord1_ = value;
          return this;
        }
        public Builder SetCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCellCoord1 = true;
          result.cellCoord1_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into a present non-default CellCoord1 through its builder; otherwise value
        /// replaces it.
        /// </summary>
        public Builder MergeCellCoord1(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCellCoord1 &&
              result.cellCoord1_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
            result.cellCoord1_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cellCoord1_).MergeFrom(value).BuildPartial();
          } else {
            result.cellCoord1_ = value;
          }
          result.hasCellCoord1 = true;
          return this;
        }
        public Builder ClearCellCoord1() {
          PrepareBuilder();
          result.hasCellCoord1 = false;
          result.cellCoord1_ = null;
          return this;
        }
        
        public bool HasCellCoord2 {
          get { return result.hasCellCoord2; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord CellCoord2 {
          get { return result.CellCoord2; }
          set { SetCellCoord2(value); }
        }
        public Builder SetCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCellCoord2 = true;
          result.cellCoord2_ = value;
          return this;
        }
        public Builder SetCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCellCoord2 = true;
          result.cellCoord2_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same merge-or-replace rule for CellCoord2.
        /// </summary>
        public Builder MergeCellCoord2(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCellCoord2 &&
              result.cellCoord2_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
            result.cellCoord2_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cellCoord2_).MergeFrom(value).BuildPartial();
          } else {
            result.cellCoord2_ = value;
          }
          result.hasCellCoord2 = true;
          return this;
        }
        public Builder ClearCellCoord2() {
          PrepareBuilder();
          result.hasCellCoord2 = false;
          result.cellCoord2_ = null;
          return this;
        }
        
        public bool HasMovementType1 {
          get { return result.hasMovementType1; }
        }
        public global::Pelnerix.OMG.Games.Common.MovementType MovementType1 {
          get { return result.MovementType1; }
          set { SetMovementType1(value); }
        }
        /// <summary>
        /// Enum setters need no null check, because enums are value types.
        /// </summary>
        public Builder SetMovementType1(global::Pelnerix.OMG.Games.Common.MovementType value) {
          PrepareBuilder();
          result.hasMovementType1 = true;
          result.movementType1_ = value;
          return this;
        }
        public Builder ClearMovementType1() {
          PrepareBuilder();
          result.hasMovementType1 = false;
          result.movementType1_ = global::Pelnerix.OMG.Games.Common.MovementType.WALK;
          return this;
        }
        
        public bool HasSint1 {
          get { return result.hasSint1; }
        }
        public int Sint1 {
          get { return result.Sint1; }
          set { SetSint1(value); }
        }
        /// <summary>
        /// Stores the raw int; the zigzag step happens only when the message is written or sized.
        /// </summary>
        public Builder SetSint1(int value) {
          PrepareBuilder();
          result.hasSint1 = true;
          result.sint1_ = value;
          return this;
        }
        public Builder ClearSint1() {
          PrepareBuilder();
          result.hasSint1 = false;
          result.sint1_ = 0;
          return this;
        }
        
        public bool HasString1 {
          get { return result.hasString1; }
        }
        public string String1 {
          get { return result.String1; }
          set { SetString1(value); }
        }
        /// <summary>
        /// Rejects null, keeping string1_ non-null for Equals and GetHashCode.
        /// </summary>
        public Builder SetString1(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasString1 = true;
          result.string1_ = value;
          return this;
        }
        /// <summary>
        /// Restores the empty string rather than null.
        /// </summary>
        public Builder ClearString1() {
          PrepareBuilder();
          result.hasString1 = false;
          result.string1_ = "";
          return this;
        }
        
        public bool HasTriggerableCapacityType1 {
          get { return result.hasTriggerableCapacityType1; }
        }
        public global::Pelnerix.OMG.Games.Common.TriggerableCapacityType TriggerableCapacityType1 {
          get { return result.TriggerableCapacityType1; }
          set { SetTriggerableCapacityType1(value); }
        }
        public Builder SetTriggerableCapacityType1(global::Pelnerix.OMG.Games.Common.TriggerableCapacityType value) {
          PrepareBuilder();
          result.hasTriggerableCapacityType1 = true;
          result.triggerableCapacityType1_ = value;
          return this;
        }
        /// <summary>
        /// Flag off and the value back to ON_SOMETHING.
        /// </summary>
        public Builder ClearTriggerableCapacityType1() {
          PrepareBuilder();
          result.hasTriggerableCapacityType1 = false;
          result.triggerableCapacityType1_ = global::Pelnerix.OMG.Games.Common.TriggerableCapacityType.ON_SOMETHING;
          return this;
        }
      }
      /// <summary>
      /// Reading Events.Descriptor, even only to compare it with null, makes the outer Events class
      /// run its static constructor before GameEventData is first used.
      /// </summary>
      static GameEventData() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Events.Descriptor, null);
      }
    }
    
    /// <summary>
    /// There are no extensions to add, so the registry is left unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Only the access matters: touching it forces the Events static constructor to run, and that
    /// constructor sets it to null.
    /// </summary>
    internal static readonly object Descriptor;
    static Events() {
      Descriptor = null;
    }
  }
  #endregion
}
