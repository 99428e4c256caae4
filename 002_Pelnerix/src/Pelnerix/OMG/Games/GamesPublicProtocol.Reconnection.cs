/*
 * Serializes, sizes, compares, prints and parses a reconnection snapshot message and its nested
 * CardCounter record, using the Google.ProtocolBuffers lite runtime. Each message keeps a presence
 * flag beside every singular field, and only fields whose flag is set, or lists that are
 * non-empty, reach the output, the size, the hash, equality and printing. SerializedSize computes
 * the encoded length once and caches it, and in ReconnectionEvent it also records the payload
 * lengths of the two packed integer lists, which WriteTo then needs. Parsing always goes through a
 * fresh Builder that merges the input and then builds the message, and MakeReadOnly freezes the
 * lists of the shared default instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesPublicProtocol {
    #region Nested Messages
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      #region Nested Types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        #region Message
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class CardCounter : pb::GeneratedMessageLite<CardCounter, CardCounter.Builder> {
          /// <summary>
          /// Shared empty CardCounter, frozen once at type initialization and returned by
          /// DefaultInstance and DefaultInstanceForType.
          /// </summary>
          private static readonly CardCounter defaultInstance = new CardCounter().MakeReadOnly();
          /// <summary>
          /// Names are sorted alphabetically, not by field number, so WriteTo picks them by index:
          /// field 1 uses index 1 ("id") and field 2 uses index 0 ("currentValue").
          /// </summary>
          private static readonly string[] _cardCounterFieldNames = new string[] { "currentValue", "id", "initialValue", "maxValue" };
          /// <summary>
          /// Each tag is the field number shifted left three bits with wire type 0 (varint), listed
          /// in the same alphabetical order as the names: currentValue is 2&lt;&lt;3 = 16 and id is
          /// 1&lt;&lt;3 = 8.
          /// </summary>
          private static readonly uint[] _cardCounterFieldTags = new uint[] { 16, 8, 24, 32 };
          public const int IdFieldNumber = 1;
          private bool hasId;
          private int id_;
          public const int CurrentValueFieldNumber = 2;
          private bool hasCurrentValue;
          private int currentValue_;
          public const int InitialValueFieldNumber = 3;
          private bool hasInitialValue;
          private int initialValue_;
          public const int MaxValueFieldNumber = 4;
          private bool hasMaxValue;
          private int maxValue_;
          /// <summary>
          /// -1 marks the size as not yet computed; SerializedSize replaces it with the real byte
          /// count on first use.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Private, so new instances can be created only inside this class and its nested types.
          /// </summary>
          private CardCounter() { }
          
          public static CardCounter DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override CardCounter DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override CardCounter ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// Returns null, so this message reports no message identifier.
          /// </summary>
          public override string MessageId {
              get { return null; }
          }
          
          public bool HasId {
            get { return hasId; }
          }
          public int Id {
            get { return id_; }
          }
          
          public bool HasCurrentValue {
            get { return hasCurrentValue; }
          }
          public int CurrentValue {
            get { return currentValue_; }
          }
          
          public bool HasInitialValue {
            get { return hasInitialValue; }
          }
          public int InitialValue {
            get { return initialValue_; }
          }
          
          public bool HasMaxValue {
            get { return hasMaxValue; }
          }
          public int MaxValue {
            get { return maxValue_; }
          }
          
          /// <summary>
          /// All four fields are required: a counter missing any one of id, currentValue,
          /// initialValue or maxValue is reported as not initialized.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasId) return false;
              if (!hasCurrentValue) return false;
              if (!hasInitialValue) return false;
              if (!hasMaxValue) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes the present fields in field-number order 1 to 4, each as a varint with its tag,
          /// looking up the matching name by its alphabetical index.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _cardCounterFieldNames;
            if (hasId) {
              output.WriteInt32(1, field_names[1], Id);
            }
            if (hasCurrentValue) {
              output.WriteInt32(2, field_names[0], CurrentValue);
            }
            if (hasInitialValue) {
              output.WriteInt32(3, field_names[2], InitialValue);
            }
            if (hasMaxValue) {
              output.WriteInt32(4, field_names[3], MaxValue);
            }
          }
          
          /// <summary>
          /// Adds tag plus varint length for each present field. With Id = 5 and the other fields
          /// absent, the size is 1 tag byte plus 1 value byte = 2. A negative int32 takes ten value
          /// bytes, so Id = -1 gives 11.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              // Returns the cached byte count on every call after the first.
              if (size != -1) return size;
              
              size = 0;
              if (hasId) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
              }
              if (hasCurrentValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, CurrentValue);
              }
              if (hasInitialValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, InitialValue);
              }
              if (hasMaxValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(4, MaxValue);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
        }
        
        #endregion
        
      }
      #endregion

      /// <summary>
      /// Shared empty ReconnectionEvent whose repeated lists are frozen by MakeReadOnly before it
      /// is handed out.
      /// </summary>
      private static readonly ReconnectionEvent defaultInstance = new ReconnectionEvent().MakeReadOnly();
      /// <summary>
      /// Alphabetical names for the sixteen fields. WriteTo maps each field number to its position
      /// here, for example field 1 to index 7 ("initialInfo") and field 4 to index 12 ("piles").
      /// </summary>
      private static readonly string[] _reconnectionEventFieldNames = new string[] { "actionPoints", "cardCounter", "currentEffect", "currentFighters", "currentSummonAndAoe", "dofusPlacementEvent", "dynamicCardValues", "initialInfo", "opponentGraveyard", "opponentHand", "ownGraveyard", "ownHand", "piles", "playerTurnIndex", "state", "xelorClockPeriod" };
      /// <summary>
      /// Tags follow the names' order. Messages and packed lists use wire type 2, for example
      /// initialInfo 1&lt;&lt;3|2 = 10 and piles 4&lt;&lt;3|2 = 34, while scalars use type 0, for
      /// example playerTurnIndex 12&lt;&lt;3 = 96. Field 16 gives 130, which takes two bytes as a
      /// varint.
      /// </summary>
      private static readonly uint[] _reconnectionEventFieldTags = new uint[] { 90, 122, 26, 82, 18, 74, 130, 10, 50, 66, 42, 58, 34, 96, 104, 112 };
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize first fills pilesMemoizedSerializedSize and
        // opponentHandMemoizedSerializedSize, which the packed writes below use as their length
        // prefixes. Without it, those prefixes would not have been computed when the packed lists
        // are written.
        int size = SerializedSize;
        string[] field_names = _reconnectionEventFieldNames;
        // Fields go out in ascending field-number order. Repeated message fields write one tagged,
        // length-delimited entry per element, and an empty list writes nothing.
        if (hasInitialInfo) {
          output.WriteMessage(1, field_names[7], InitialInfo);
        }
        if (currentSummonAndAoe_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.Events.GameEventData>(2, field_names[4], currentSummonAndAoe_);
        }
        if (currentEffect_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.Events.GameEventData>(3, field_names[2], currentEffect_);
        }
        if (piles_.Count > 0) {
          // Piles are written packed: one tag, one length taken from the cached payload size, then
          // the bare varints with no per-element tags.
          output.WritePackedInt32Array(4, field_names[12], pilesMemoizedSerializedSize, piles_);
        }
        if (ownGraveyard_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>(5, field_names[10], ownGraveyard_);
        }
        if (opponentGraveyard_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>(6, field_names[8], opponentGraveyard_);
        }
        if (ownHand_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>(7, field_names[11], ownHand_);
        }
        if (opponentHand_.Count > 0) {
          // Opponent hand entries are plain integers written packed like piles, unlike the own
          // hand, which holds full Card messages.
          output.WritePackedInt32Array(8, field_names[9], opponentHandMemoizedSerializedSize, opponentHand_);
        }
        if (hasDofusPlacementEvent) {
          output.WriteMessage(9, field_names[5], DofusPlacementEvent);
        }
        if (currentFighters_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.Events.GameEventData>(10, field_names[3], currentFighters_);
        }
        if (actionPoints_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints>(11, field_names[0], actionPoints_);
        }
        if (hasPlayerTurnIndex) {
          output.WriteInt32(12, field_names[13], PlayerTurnIndex);
        }
        if (hasState) {
          // The enum is passed both as its integer, which is what is encoded, and as the value
          // itself.
          output.WriteEnum(13, field_names[14], (int) State, State);
        }
        if (hasXelorClockPeriod) {
          output.WriteInt32(14, field_names[15], XelorClockPeriod);
        }
        if (cardCounter_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter>(15, field_names[1], cardCounter_);
        }
        if (dynamicCardValues_.Count > 0) {
          output.WriteMessageArray<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues>(16, field_names[6], dynamicCardValues_);
        }
      }
      
      /// <summary>
      /// Sums tagged sizes for every present field and each list element in field-number order,
      /// then caches the total in memoizedSerializedSize.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasInitialInfo) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, InitialInfo);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentSummonAndAoeList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentEffectList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          {
            // Packed payload: the sum of untagged varint sizes. For piles [1, 200, -1] this is 1 +
            // 2 + 10 = 13 bytes.
            int dataSize = 0;
            foreach (int element in PilesList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            // The tag and length prefix are added only for a non-empty list. For the 13-byte
            // payload this adds 1 tag byte plus 1 length byte, giving 15. An empty list
            // contributes 0 and stores 0 as its payload size. The single tag byte fits because tag
            // 34 is below 128.
            if (piles_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Cached for WriteTo, which must emit this same payload length before the elements.
            pilesMemoizedSerializedSize = dataSize;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OwnGraveyardList) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OpponentGraveyardList) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OwnHandList) {
            size += pb::CodedOutputStream.ComputeMessageSize(7, element);
          }
          {
            // Same packed-size computation as piles, for the opponent hand integers; tag 66 also
            // fits in one byte.
            int dataSize = 0;
            foreach (int element in OpponentHandList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (opponentHand_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Cached for the packed write of field 8 in WriteTo.
            opponentHandMemoizedSerializedSize = dataSize;
          }
          if (hasDofusPlacementEvent) {
            size += pb::CodedOutputStream.ComputeMessageSize(9, DofusPlacementEvent);
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentFightersList) {
            size += pb::CodedOutputStream.ComputeMessageSize(10, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints element in ActionPointsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(11, element);
          }
          if (hasPlayerTurnIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(12, PlayerTurnIndex);
          }
          if (hasState) {
            size += pb::CodedOutputStream.ComputeEnumSize(13, (int) State);
          }
          if (hasXelorClockPeriod) {
            size += pb::CodedOutputStream.ComputeInt32Size(14, XelorClockPeriod);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter element in CardCounterList) {
            size += pb::CodedOutputStream.ComputeMessageSize(15, element);
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues element in DynamicCardValuesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(16, element);
          }
          // The size, including the two packed payload sizes stored above, is computed only on the
          // first call; later calls return early at the cache check.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the runtime type's hash and XORs in every present singular value and every
      /// list element. XOR ignores element order, and two equal elements cancel each other, so
      /// lists that differ only in order hash the same. Equal messages still always get equal
      /// hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasInitialInfo) hash ^= initialInfo_.GetHashCode();
        foreach(Events.GameEventData i in currentSummonAndAoe_)
          hash ^= i.GetHashCode();
        foreach(Events.GameEventData i in currentEffect_)
          hash ^= i.GetHashCode();
        foreach(int i in piles_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card i in ownGraveyard_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card i in opponentGraveyard_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card i in ownHand_)
          hash ^= i.GetHashCode();
        foreach(int i in opponentHand_)
          hash ^= i.GetHashCode();
        if (hasDofusPlacementEvent) hash ^= dofusPlacementEvent_.GetHashCode();
        foreach(Events.GameEventData i in currentFighters_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints i in actionPoints_)
          hash ^= i.GetHashCode();
        if (hasPlayerTurnIndex) hash ^= playerTurnIndex_.GetHashCode();
        if (hasState) hash ^= state_.GetHashCode();
        if (hasXelorClockPeriod) hash ^= xelorClockPeriod_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter i in cardCounter_)
          hash ^= i.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues i in dynamicCardValues_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Returns false for null or for any object that is not a ReconnectionEvent. Singular fields
      /// must agree on presence and, when present, on value. Lists must have equal counts and equal
      /// elements at each index, so order matters here even though it does not in GetHashCode.
      /// </summary>
      public override bool Equals(object obj) {
        ReconnectionEvent other = obj as ReconnectionEvent;
        // The `as` cast yields null for both a null argument and a different type, so this one
        // check covers both.
        if (other == null) return false;
        if (hasInitialInfo != other.hasInitialInfo || (hasInitialInfo && !initialInfo_.Equals(other.initialInfo_))) return false;
        if(currentSummonAndAoe_.Count != other.currentSummonAndAoe_.Count) return false;
        for (int ix=0; ix < currentSummonAndAoe_.Count; ix++) {
          if(!currentSummonAndAoe_[ix].Equals(other.currentSummonAndAoe_[ix])) return false;
        }
        if(currentEffect_.Count != other.currentEffect_.Count) return false;
        for (int ix=0; ix < currentEffect_.Count; ix++) {
          if(!currentEffect_[ix].Equals(other.currentEffect_[ix])) return false;
        }
        if(piles_.Count != other.piles_.Count) return false;
        for (int ix=0; ix < piles_.Count; ix++) {
          // Copies the element into a local so the int Equals overload compares values.
          int property = piles_[ix];
          if(!property.Equals(other.piles_[ix])) return false;
        }
        if(ownGraveyard_.Count != other.ownGraveyard_.Count) return false;
        for (int ix=0; ix < ownGraveyard_.Count; ix++) {
          if(!ownGraveyard_[ix].Equals(other.ownGraveyard_[ix])) return false;
        }
        if(opponentGraveyard_.Count != other.opponentGraveyard_.Count) return false;
        for (int ix=0; ix < opponentGraveyard_.Count; ix++) {
          if(!opponentGraveyard_[ix].Equals(other.opponentGraveyard_[ix])) return false;
        }
        if(ownHand_.Count != other.ownHand_.Count) return false;
        for (int ix=0; ix < ownHand_.Count; ix++) {
          if(!ownHand_[ix].Equals(other.ownHand_[ix])) return false;
        }
        if(opponentHand_.Count != other.opponentHand_.Count) return false;
        for (int ix=0; ix < opponentHand_.Count; ix++) {
          if(!opponentHand_[ix].Equals(other.opponentHand_[ix])) return false;
        }
        if (hasDofusPlacementEvent != other.hasDofusPlacementEvent || (hasDofusPlacementEvent && !dofusPlacementEvent_.Equals(other.dofusPlacementEvent_))) return false;
        if(currentFighters_.Count != other.currentFighters_.Count) return false;
        for (int ix=0; ix < currentFighters_.Count; ix++) {
          if(!currentFighters_[ix].Equals(other.currentFighters_[ix])) return false;
        }
        if(actionPoints_.Count != other.actionPoints_.Count) return false;
        for (int ix=0; ix < actionPoints_.Count; ix++) {
          if(!actionPoints_[ix].Equals(other.actionPoints_[ix])) return false;
        }
        if (hasPlayerTurnIndex != other.hasPlayerTurnIndex || (hasPlayerTurnIndex && !playerTurnIndex_.Equals(other.playerTurnIndex_))) return false;
        if (hasState != other.hasState || (hasState && !state_.Equals(other.state_))) return false;
        if (hasXelorClockPeriod != other.hasXelorClockPeriod || (hasXelorClockPeriod && !xelorClockPeriod_.Equals(other.xelorClockPeriod_))) return false;
        if(cardCounter_.Count != other.cardCounter_.Count) return false;
        for (int ix=0; ix < cardCounter_.Count; ix++) {
          if(!cardCounter_[ix].Equals(other.cardCounter_[ix])) return false;
        }
        if(dynamicCardValues_.Count != other.dynamicCardValues_.Count) return false;
        for (int ix=0; ix < dynamicCardValues_.Count; ix++) {
          if(!dynamicCardValues_[ix].Equals(other.dynamicCardValues_[ix])) return false;
        }
        return true;
      }

      /// <summary>
      /// Writes a text form field by field in field-number order. Singular fields pass their
      /// presence flag so absent ones can be skipped, while lists are passed whole.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("initialInfo", hasInitialInfo, initialInfo_, writer);
        PrintField("currentSummonAndAoe", currentSummonAndAoe_, writer);
        PrintField("currentEffect", currentEffect_, writer);
        PrintField("piles", piles_, writer);
        PrintField("ownGraveyard", ownGraveyard_, writer);
        PrintField("opponentGraveyard", opponentGraveyard_, writer);
        PrintField("ownHand", ownHand_, writer);
        PrintField("opponentHand", opponentHand_, writer);
        PrintField("dofusPlacementEvent", hasDofusPlacementEvent, dofusPlacementEvent_, writer);
        PrintField("currentFighters", currentFighters_, writer);
        PrintField("actionPoints", actionPoints_, writer);
        PrintField("playerTurnIndex", hasPlayerTurnIndex, playerTurnIndex_, writer);
        PrintField("state", hasState, state_, writer);
        PrintField("xelorClockPeriod", hasXelorClockPeriod, xelorClockPeriod_, writer);
        PrintField("cardCounter", cardCounter_, writer);
        PrintField("dynamicCardValues", dynamicCardValues_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload follows the same path: a new Builder merges the input, then
      /// BuildParsed produces the message. The cast is needed because MergeFrom's declared return
      /// type is not Builder itself.
      /// </summary>
      public static ReconnectionEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      /// <summary>
      /// The extension registry is passed through unchanged to MergeFrom.
      /// </summary>
      public static ReconnectionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants expect the message bytes to be preceded by their varint length, so
      /// several messages can be read one after another from the same stream.
      /// </summary>
      public static ReconnectionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ReconnectionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads from an already positioned coded input stream rather than from raw bytes.
      /// </summary>
      public static ReconnectionEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ReconnectionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      /// <summary>
      /// Freezes each of the eleven repeated lists so they can no longer be changed. Singular
      /// fields are left as they are. Returns this so the call can be chained where the default
      /// instance is created.
      /// </summary>
      private ReconnectionEvent MakeReadOnly() {
        currentSummonAndAoe_.MakeReadOnly();
        currentEffect_.MakeReadOnly();
        piles_.MakeReadOnly();
        ownGraveyard_.MakeReadOnly();
        opponentGraveyard_.MakeReadOnly();
        ownHand_.MakeReadOnly();
        opponentHand_.MakeReadOnly();
        currentFighters_.MakeReadOnly();
        actionPoints_.MakeReadOnly();
        cardCounter_.MakeReadOnly();
        dynamicCardValues_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// CreateBuilder and CreateBuilderForType start from an empty Builder, whereas ToBuilder and
      /// CreateBuilder(prototype) start from an existing message.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ReconnectionEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reads GamesPublicProtocol.Descriptor and discards the comparison result. Touching it makes
      /// the outer class's static initialization run before this type is first used.
      /// </summary>
      static ReconnectionEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
