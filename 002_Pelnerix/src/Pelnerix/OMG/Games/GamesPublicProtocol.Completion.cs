/*
 * Builds, merges and parses the ReconnectionEvent, nested DynamicCardValues and
 * SecondPlayerInformationEvent messages on the Google.ProtocolBuffers lite runtime. Each builder
 * keeps one working message in result and a resultIsReadOnly flag. A new or cloned builder shares
 * an immutable message, and the first write goes through PrepareBuilder, which puts a private copy
 * in place. BuildPartial hands that copy out and sets the flag again, so any later edit makes a
 * new copy. Data enters from another message through MergeFrom(message), which appends repeated
 * fields and merges nested ones, or from a coded stream through MergeFrom(input, registry), which
 * maps each tag to a field. Setters, adders and Clear methods call PrepareBuilder before writing,
 * while Has, Count and Get members read result directly.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesPublicProtocol {
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ReconnectionEvent, Builder> {
        /// <summary>
        /// True while result may be shared, either as DefaultInstance, as a message passed to the
        /// cloning constructor or as one already returned by BuildPartial. Every write must first
        /// pass through PrepareBuilder, which replaces result with a private copy and clears this
        /// flag.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message under construction. BuildPartial returns this same object to the caller,
        /// which is why the flag must be set again at that point.
        /// </summary>
        private ReconnectionEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts from the shared DefaultInstance without allocating anything; the first write
        /// makes the copy.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares cloneFrom instead of copying it. The first write copies it through
        /// PrepareBuilder, so the source message itself is never changed by this builder.
        /// </summary>
        internal Builder(ReconnectionEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. When result is shared, it allocates an empty message, clears the
        /// flag, then merges the old message in. The flag must be cleared before MergeFrom, because
        /// MergeFrom calls PrepareBuilder itself; with the flag still set, that call would allocate
        /// again and recurse without end. When result is already private, it only returns result.
        /// </summary>
        private ReconnectionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ReconnectionEvent original = result;
            result = new ReconnectionEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads result without copying it and reports the message's own initialisation check.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class code that reaches the message through this property gets a private, writable
        /// copy, because the getter runs PrepareBuilder.
        /// </summary>
        protected override ReconnectionEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Doesn't empty the current object. It points result back to DefaultInstance and marks it
        /// shared, so a message already returned by BuildPartial keeps its contents.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can safely be shared by the clone too. A private result would let both
        /// builders write into one object, so in that case the clone gets its own copy via
        /// MergeFrom.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ReconnectionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Doesn't check IsInitialized. If nothing was written since the last build, the shared
        /// result is returned as is. Otherwise the message is frozen with MakeReadOnly and the flag
        /// is set, so a later write on this builder copies instead of changing the returned
        /// message.
        /// </summary>
        public override ReconnectionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A ReconnectionEvent goes to the typed field-by-field merge below; any other message type
        /// is handed to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ReconnectionEvent) {
            return MergeFrom((ReconnectionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merge rules: singular scalars that are set in other overwrite this builder's values, and
        /// nested messages are combined through MergeInitialInfo and MergeDofusPlacementEvent.
        /// Repeated fields are appended after the existing elements rather than replaced. For
        /// example, piles [1, 2] merged with other's piles [3] gives [1, 2, 3], and merging the
        /// same message twice duplicates every list entry.
        /// </summary>
        public override Builder MergeFrom(ReconnectionEvent other) {
          // Compares by reference. Merging the default instance changes nothing, so returning here
          // also avoids the copy PrepareBuilder would make.
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasInitialInfo) {
            MergeInitialInfo(other.InitialInfo);
          }
          // Lists are only touched when other has elements, so empty lists in other cost nothing.
          if (other.currentSummonAndAoe_.Count != 0) {
            result.currentSummonAndAoe_.Add(other.currentSummonAndAoe_);
          }
          if (other.currentEffect_.Count != 0) {
            result.currentEffect_.Add(other.currentEffect_);
          }
          if (other.piles_.Count != 0) {
            result.piles_.Add(other.piles_);
          }
          if (other.ownGraveyard_.Count != 0) {
            result.ownGraveyard_.Add(other.ownGraveyard_);
          }
          if (other.opponentGraveyard_.Count != 0) {
            result.opponentGraveyard_.Add(other.opponentGraveyard_);
          }
          if (other.ownHand_.Count != 0) {
            result.ownHand_.Add(other.ownHand_);
          }
          if (other.opponentHand_.Count != 0) {
            result.opponentHand_.Add(other.opponentHand_);
          }
          if (other.HasDofusPlacementEvent) {
            MergeDofusPlacementEvent(other.DofusPlacementEvent);
          }
          if (other.currentFighters_.Count != 0) {
            result.currentFighters_.Add(other.currentFighters_);
          }
          if (other.actionPoints_.Count != 0) {
            result.actionPoints_.Add(other.actionPoints_);
          }
          // Scalars are copied only when other has them set. An unset field in other therefore
          // never resets a value this builder already holds.
          if (other.HasPlayerTurnIndex) {
            PlayerTurnIndex = other.PlayerTurnIndex;
          }
          if (other.HasState) {
            State = other.State;
          }
          if (other.HasXelorClockPeriod) {
            XelorClockPeriod = other.XelorClockPeriod;
          }
          if (other.cardCounter_.Count != 0) {
            result.cardCounter_.Add(other.cardCounter_);
          }
          if (other.dynamicCardValues_.Count != 0) {
            result.dynamicCardValues_.Add(other.dynamicCardValues_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry, so any extension fields are handled as unknown
        /// fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears, writing into the private
        /// copy prepared first. Each wire tag is field_number &lt;&lt; 3 | wire_type. For example,
        /// 10 = 1 &lt;&lt; 3 | 2 is field 1 length-delimited, and 96 = 12 &lt;&lt; 3 | 0 is field
        /// 12 as a varint. A later occurrence of a scalar overwrites an earlier one, repeated
        /// fields append, and nested messages merge.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag can report tag 0 together with a field name, for inputs that identify fields
          // by name instead of by number.
          while (input.ReadTag(out tag, out field_name)) {
            // Name-based lookup uses an ordinal binary search, so the names array must stay sorted
            // ordinally and aligned index-for-index with the tags array. A name that isn't found
            // goes to ParseUnknownField, and the loop moves on to the next tag.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_reconnectionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _reconnectionEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag with no field name isn't a valid field, so parsing stops with an
              // exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              // An end-group tag ends this message when it is read as a nested group. Any other
              // unrecognised tag is passed to ParseUnknownField.
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1, InitialInfo. An existing value is loaded into the sub-builder first, so a
              // second occurrence in the stream merges into it instead of replacing it.
              // BuildPartial doesn't check the sub-message's required fields.
              case 10: {
                global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Builder subBuilder = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.CreateBuilder();
                if (result.hasInitialInfo) {
                  subBuilder.MergeFrom(InitialInfo);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                InitialInfo = subBuilder.BuildPartial();
                break;
              }
              // Field 2: each occurrence appends one GameEventData, parsed with the default
              // instance as prototype.
              case 18: {
                input.ReadMessageArray(tag, field_name, result.currentSummonAndAoe_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 3 appends to currentEffect_ the same way.
              case 26: {
                input.ReadMessageArray(tag, field_name, result.currentEffect_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 4 of int32 values. Tag 32 (wire type 0) carries one unpacked varint and tag
              // 34 (wire type 2) carries a packed run. Both go through ReadInt32Array into the
              // same list, so either encoding is accepted.
              case 32:
              case 34: {
                input.ReadInt32Array(tag, field_name, result.piles_);
                break;
              }
              // Fields 5, 6 and 7 each append Card messages to their own list.
              case 42: {
                input.ReadMessageArray(tag, field_name, result.ownGraveyard_, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.DefaultInstance, extensionRegistry);
                break;
              }
              case 50: {
                input.ReadMessageArray(tag, field_name, result.opponentGraveyard_, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.DefaultInstance, extensionRegistry);
                break;
              }
              case 58: {
                input.ReadMessageArray(tag, field_name, result.ownHand_, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 8 is an int32 list accepted unpacked (64) or packed (66), like piles.
              case 64:
              case 66: {
                input.ReadInt32Array(tag, field_name, result.opponentHand_);
                break;
              }
              // Field 9, DofusPlacementEvent from another protocol class, read with the same
              // merge-into-existing pattern as InitialInfo.
              case 74: {
                global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Builder subBuilder = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder();
                if (result.hasDofusPlacementEvent) {
                  subBuilder.MergeFrom(DofusPlacementEvent);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DofusPlacementEvent = subBuilder.BuildPartial();
                break;
              }
              // Fields 10 and 11 append GameEventData and PlayerActionPoints messages.
              case 82: {
                input.ReadMessageArray(tag, field_name, result.currentFighters_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 90: {
                input.ReadMessageArray(tag, field_name, result.actionPoints_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 12, a varint. ReadInt32 writes into the field by ref and returns whether a
              // value was read, and that return value becomes the presence flag.
              case 96: {
                result.hasPlayerTurnIndex = input.ReadInt32(ref result.playerTurnIndex_);
                break;
              }
              // Field 13, an enum. state_ and hasState are set only when ReadEnum maps the number
              // to a known PhaseState; otherwise both keep their previous values.
              case 104: {
                object unknown;
                pb::IEnumLite enumValue = null;
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState>())) {
                  result.state_ = (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState) enumValue.Number;
                  result.hasState = true;
                }
                break;
              }
              // Field 14, a varint read with the same ref-and-flag pattern as field 12.
              case 112: {
                result.hasXelorClockPeriod = input.ReadInt32(ref result.xelorClockPeriod_);
                break;
              }
              // Field 15 appends CardCounter messages.
              case 122: {
                input.ReadMessageArray(tag, field_name, result.cardCounter_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 16: 16 << 3 | 2 = 130, the first tag here that needs two varint bytes. Each
              // occurrence appends one DynamicCardValues.
              case 130: {
                input.ReadMessageArray(tag, field_name, result.dynamicCardValues_, global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
      }
    }

    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ReconnectionEvent, Builder> {
        /// <summary>
        /// Reads result directly, so checking presence never triggers a copy.
        /// </summary>
        public bool HasInitialInfo {
          get { return result.hasInitialInfo; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent InitialInfo {
          get { return result.InitialInfo; }
          set { SetInitialInfo(value); }
        }
        /// <summary>
        /// Replaces any earlier InitialInfo instead of merging with it. A null value throws before
        /// PrepareBuilder runs, so the builder stays unchanged.
        /// </summary>
        public Builder SetInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasInitialInfo = true;
          result.initialInfo_ = value;
          return this;
        }
        /// <summary>
        /// Builds builderForValue immediately, so later changes to that builder don't reach this
        /// message.
        /// </summary>
        public Builder SetInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasInitialInfo = true;
          result.initialInfo_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When an InitialInfo is already set and isn't the shared default, the two are combined
        /// through a GameStartedEvent builder seeded with the existing value, so fields set in
        /// value win and unset ones keep the old data. Otherwise value is stored as is. For
        /// example, an existing value with field A combined with a value holding only field B ends
        /// up with both A and B.
        /// </summary>
        public Builder MergeInitialInfo(global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasInitialInfo &&
              result.initialInfo_ != global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance) {
            result.initialInfo_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.CreateBuilder(result.initialInfo_).MergeFrom(value).BuildPartial();
          } else {
            result.initialInfo_ = value;
          }
          result.hasInitialInfo = true;
          return this;
        }
        /// <summary>
        /// Resets both the presence flag and the stored reference.
        /// </summary>
        public Builder ClearInitialInfo() {
          PrepareBuilder();
          result.hasInitialInfo = false;
          result.initialInfo_ = null;
          return this;
        }
        
        /// <summary>
        /// The getter runs PrepareBuilder, so the returned list is the one inside this builder's
        /// private copy, and edits through it go straight into the message being built.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentSummonAndAoeList {
          get { return PrepareBuilder().currentSummonAndAoe_; }
        }
        /// <summary>
        /// Count and Get read result without copying; Get follows the list's own index rules.
        /// </summary>
        public int CurrentSummonAndAoeCount {
          get { return result.CurrentSummonAndAoeCount; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentSummonAndAoe(int index) {
          return result.GetCurrentSummonAndAoe(index);
        }
        /// <summary>
        /// Replaces the element in place, so index must refer to an existing element. A null value
        /// throws before any copy is made.
        /// </summary>
        public Builder SetCurrentSummonAndAoe(int index, global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentSummonAndAoe_[index] = value;
          return this;
        }
        /// <summary>
        /// Builds the given builder at call time and stores the built message, not the builder.
        /// </summary>
        public Builder SetCurrentSummonAndAoe(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentSummonAndAoe_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends to the end of the list.
        /// </summary>
        public Builder AddCurrentSummonAndAoe(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(value);
          return this;
        }
        public Builder AddCurrentSummonAndAoe(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Performs no null check of its own; values goes straight to the list's Add.
        /// </summary>
        public Builder AddRangeCurrentSummonAndAoe(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          result.currentSummonAndAoe_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only this list in the working copy; the other repeated fields keep their
        /// elements.
        /// </summary>
        public Builder ClearCurrentSummonAndAoe() {
          PrepareBuilder();
          result.currentSummonAndAoe_.Clear();
          return this;
        }
        
        /// <summary>
        /// Offers the same accessors as CurrentSummonAndAoe, with the same copy rules, over
        /// currentEffect_.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentEffectList {
          get { return PrepareBuilder().currentEffect_; }
        }
        public int CurrentEffectCount {
          get { return result.CurrentEffectCount; }
        }
        public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentEffect(int index) {
          return result.GetCurrentEffect(index);
        }
        public Builder SetCurrentEffect(int index, global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentEffect_[index] = value;
          return this;
        }
        public Builder SetCurrentEffect(int index, global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentEffect_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCurrentEffect(global::Pelnerix.OMG.Games.Events.GameEventData value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.currentEffect_.Add(value);
          return this;
        }
        public Builder AddCurrentEffect(global::Pelnerix.OMG.Games.Events.GameEventData.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.currentEffect_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeCurrentEffect(scg::IEnumerable<global::Pelnerix.OMG.Games.Events.GameEventData> values) {
          PrepareBuilder();
          result.currentEffect_.Add(values);
          return this;
        }
        public Builder ClearCurrentEffect() {
          PrepareBuilder();
          result.currentEffect_.Clear();
          return this;
        }
        
        /// <summary>
        /// An int32 list, so no null checks are needed. The getter returns the private copy's list.
        /// </summary>
        public pbc::IPopsicleList<int> PilesList {
          get { return PrepareBuilder().piles_; }
        }
        public int PilesCount {
          get { return result.PilesCount; }
        }
        public int GetPiles(int index) {
          return result.GetPiles(index);
        }
        /// <summary>
        /// Index must refer to an existing element.
        /// </summary>
        public Builder SetPiles(int index, int value) {
          PrepareBuilder();
          result.piles_[index] = value;
          return this;
        }
        public Builder AddPiles(int value) {
          PrepareBuilder();
          result.piles_.Add(value);
          return this;
        }
        public Builder AddRangePiles(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.piles_.Add(values);
          return this;
        }
        public Builder ClearPiles() {
          PrepareBuilder();
          result.piles_.Clear();
          return this;
        }
        
        /// <summary>
        /// Card list accessors, following the same pattern as the GameEventData lists above.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OwnGraveyardList {
          get { return PrepareBuilder().ownGraveyard_; }
        }
        public int OwnGraveyardCount {
          get { return result.OwnGraveyardCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOwnGraveyard(int index) {
          return result.GetOwnGraveyard(index);
        }
        public Builder SetOwnGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownGraveyard_[index] = value;
          return this;
        }
        public Builder SetOwnGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownGraveyard_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOwnGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownGraveyard_.Add(value);
          return this;
        }
        public Builder AddOwnGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownGraveyard_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOwnGraveyard(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> values) {
          PrepareBuilder();
          result.ownGraveyard_.Add(values);
          return this;
        }
        public Builder ClearOwnGraveyard() {
          PrepareBuilder();
          result.ownGraveyard_.Clear();
          return this;
        }
        
        /// <summary>
        /// Opponent graveyard Card list, with the same copy and null rules.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OpponentGraveyardList {
          get { return PrepareBuilder().opponentGraveyard_; }
        }
        public int OpponentGraveyardCount {
          get { return result.OpponentGraveyardCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOpponentGraveyard(int index) {
          return result.GetOpponentGraveyard(index);
        }
        public Builder SetOpponentGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentGraveyard_[index] = value;
          return this;
        }
        public Builder SetOpponentGraveyard(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentGraveyard_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOpponentGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentGraveyard_.Add(value);
          return this;
        }
        public Builder AddOpponentGraveyard(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentGraveyard_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOpponentGraveyard(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> values) {
          PrepareBuilder();
          result.opponentGraveyard_.Add(values);
          return this;
        }
        public Builder ClearOpponentGraveyard() {
          PrepareBuilder();
          result.opponentGraveyard_.Clear();
          return this;
        }
        
        /// <summary>
        /// Own hand Card list, with the same copy and null rules.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OwnHandList {
          get { return PrepareBuilder().ownHand_; }
        }
        public int OwnHandCount {
          get { return result.OwnHandCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOwnHand(int index) {
          return result.GetOwnHand(index);
        }
        public Builder SetOwnHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownHand_[index] = value;
          return this;
        }
        public Builder SetOwnHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownHand_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOwnHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.ownHand_.Add(value);
          return this;
        }
        public Builder AddOwnHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.ownHand_.Add(builderForValue.Build());
          return this;
        }
        public Builder AddRangeOwnHand(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> values) {
          PrepareBuilder();
          result.ownHand_.Add(values);
          return this;
        }
        public Builder ClearOwnHand() {
          PrepareBuilder();
          result.ownHand_.Clear();
          return this;
        }
        
        /// <summary>
        /// In this message the opponent hand is a list of int32 values, not Card messages; it
        /// offers only set and add.
        /// </summary>
        public pbc::IPopsicleList<int> OpponentHandList {
          get { return PrepareBuilder().opponentHand_; }
        }
        public int OpponentHandCount {
          get { return result.OpponentHandCount; }
        }
        public int GetOpponentHand(int index) {
          return result.GetOpponentHand(index);
        }
        public Builder SetOpponentHand(int index, int value) {
          PrepareBuilder();
          result.opponentHand_[index] = value;
          return this;
        }
        public Builder AddOpponentHand(int value) {
          PrepareBuilder();
          result.opponentHand_.Add(value);
          return this;
        }
        
      }
    }

    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {
      public static partial class Types {
        public sealed partial class DynamicCardValues : pb::GeneratedMessageLite<DynamicCardValues, DynamicCardValues.Builder> {
          /// <summary>
          /// CreateBuilder() starts from the default. ToBuilder and CreateBuilder(prototype) share
          /// the given message until the first write.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(DynamicCardValues prototype) {
            return new Builder(prototype);
          }
          
          /// <summary>
          /// Evaluates GamesPublicProtocol.Descriptor only for its side effect: reading it runs
          /// that class's static initialisation before this type is used. The comparison result is
          /// discarded.
          /// </summary>
          static DynamicCardValues() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<DynamicCardValues, Builder> {
            /// <summary>
            /// Same shared/private flag as the ReconnectionEvent builder.
            /// </summary>
            private bool resultIsReadOnly;
            private DynamicCardValues result;
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            
            internal Builder(DynamicCardValues cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Same copy-on-write step. The flag is cleared before MergeFrom so that the merge's
            /// own PrepareBuilder call doesn't recurse.
            /// </summary>
            private DynamicCardValues PrepareBuilder() {
              if (resultIsReadOnly) {
                DynamicCardValues original = result;
                result = new DynamicCardValues();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override DynamicCardValues MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Returns to the shared default without touching any message already built.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A shared message can be shared by the clone too; a private one is copied so the two
            /// builders don't write into one object.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override DynamicCardValues DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues.DefaultInstance; }
            }
            
            /// <summary>
            /// Freezes and returns the private message, then marks it shared so later writes copy.
            /// </summary>
            public override DynamicCardValues BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is DynamicCardValues) {
                return MergeFrom((DynamicCardValues) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Each of the five int fields overwrites this builder's value only when it is set in
            /// other. For example, a builder with Cost 3 and Life 5, merged with other holding only
            /// Life 7, ends with Cost 3 and Life 7.
            /// </summary>
            public override Builder MergeFrom(DynamicCardValues other) {
              if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasId) {
                Id = other.Id;
              }
              if (other.HasCost) {
                Cost = other.Cost;
              }
              if (other.HasLife) {
                Life = other.Life;
              }
              if (other.HasAttack) {
                Attack = other.Attack;
              }
              if (other.HasMovementPoint) {
                MovementPoint = other.MovementPoint;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Tags 8, 16, 24, 32 and 40 are fields 1 to 5, each a varint. The name lookup,
            /// zero-tag and end-group handling match the ReconnectionEvent parser.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  // The names array must be sorted ordinally and aligned with
                  // _dynamicCardValuesFieldTags for this lookup to work.
                  int field_ordinal = global::System.Array.BinarySearch(_dynamicCardValuesFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _dynamicCardValuesFieldTags[field_ordinal];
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
                  // The return value of ReadInt32 becomes the presence flag, so a field only
                  // counts as set once a value was actually read.
                  case 8: {
                    result.hasId = input.ReadInt32(ref result.id_);
                    break;
                  }
                  case 16: {
                    result.hasCost = input.ReadInt32(ref result.cost_);
                    break;
                  }
                  case 24: {
                    result.hasLife = input.ReadInt32(ref result.life_);
                    break;
                  }
                  case 32: {
                    result.hasAttack = input.ReadInt32(ref result.attack_);
                    break;
                  }
                  case 40: {
                    result.hasMovementPoint = input.ReadInt32(ref result.movementPoint_);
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
            /// Setting 0 still marks the field present, which is how Has separates an explicit 0
            /// from an unset field.
            /// </summary>
            public Builder SetId(int value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            /// <summary>
            /// Resets the value to 0 and the flag to false, so HasId reports unset afterwards.
            /// </summary>
            public Builder ClearId() {
              PrepareBuilder();
              result.hasId = false;
              result.id_ = 0;
              return this;
            }
            
            public bool HasCost {
              get { return result.hasCost; }
            }
            public int Cost {
              get { return result.Cost; }
              set { SetCost(value); }
            }
            /// <summary>
            /// Same set/clear pattern for Cost.
            /// </summary>
            public Builder SetCost(int value) {
              PrepareBuilder();
              result.hasCost = true;
              result.cost_ = value;
              return this;
            }
            public Builder ClearCost() {
              PrepareBuilder();
              result.hasCost = false;
              result.cost_ = 0;
              return this;
            }
            
            public bool HasLife {
              get { return result.hasLife; }
            }
            public int Life {
              get { return result.Life; }
              set { SetLife(value); }
            }
            /// <summary>
            /// Same set/clear pattern for Life.
            /// </summary>
            public Builder SetLife(int value) {
              PrepareBuilder();
              result.hasLife = true;
              result.life_ = value;
              return this;
            }
            public Builder ClearLife() {
              PrepareBuilder();
              result.hasLife = false;
              result.life_ = 0;
              return this;
            }
            
            public bool HasAttack {
              get { return result.hasAttack; }
            }
            public int Attack {
              get { return result.Attack; }
              set { SetAttack(value); }
            }
            /// <summary>
            /// Same set/clear pattern for Attack.
            /// </summary>
            public Builder SetAttack(int value) {
              PrepareBuilder();
              result.hasAttack = true;
              result.attack_ = value;
              return this;
            }
            public Builder ClearAttack() {
              PrepareBuilder();
              result.hasAttack = false;
              result.attack_ = 0;
              return this;
            }
            
            public bool HasMovementPoint {
              get { return result.hasMovementPoint; }
            }
            public int MovementPoint {
              get { return result.MovementPoint; }
              set { SetMovementPoint(value); }
            }
            /// <summary>
            /// Same set/clear pattern for MovementPoint.
            /// </summary>
            public Builder SetMovementPoint(int value) {
              PrepareBuilder();
              result.hasMovementPoint = true;
              result.movementPoint_ = value;
              return this;
            }
            public Builder ClearMovementPoint() {
              PrepareBuilder();
              result.hasMovementPoint = false;
              result.movementPoint_ = 0;
              return this;
            }
            
          }
        }
      }
    }

    public sealed partial class SecondPlayerInformationEvent : pb::GeneratedMessageLite<SecondPlayerInformationEvent, SecondPlayerInformationEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<SecondPlayerInformationEvent, Builder> {
        /// <summary>
        /// Follows the same rule as the other builders: share the message while it is immutable,
        /// copy it once it is private.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override SecondPlayerInformationEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.SecondPlayerInformationEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns the private message; sets the flag so later writes don't change the
        /// returned object.
        /// </summary>
        public override SecondPlayerInformationEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SecondPlayerInformationEvent) {
            return MergeFrom((SecondPlayerInformationEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends other's opponent hand cards after the existing ones and merges its
        /// DofusPlacementEvent into any already set. The default instance is skipped by reference.
        /// </summary>
        public override Builder MergeFrom(SecondPlayerInformationEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.SecondPlayerInformationEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.opponentHand_.Count != 0) {
            result.opponentHand_.Add(other.opponentHand_);
          }
          if (other.HasDofusPlacementEvent) {
            MergeDofusPlacementEvent(other.DofusPlacementEvent);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Field 1 (tag 10) appends Card messages to the opponent hand and field 2 (tag 18) merges
        /// a DofusPlacementEvent. Other tags are handled as in the parsers above.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Ordinal binary search, so the names array must be kept sorted and aligned with its
              // tags array.
              int field_ordinal = global::System.Array.BinarySearch(_secondPlayerInformationEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _secondPlayerInformationEventFieldTags[field_ordinal];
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
                input.ReadMessageArray(tag, field_name, result.opponentHand_, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.DefaultInstance, extensionRegistry);
                break;
              }
              // An existing DofusPlacementEvent is loaded first, so repeated occurrences merge
              // into it instead of replacing it.
              case 18: {
                global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Builder subBuilder = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder();
                if (result.hasDofusPlacementEvent) {
                  subBuilder.MergeFrom(DofusPlacementEvent);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                DofusPlacementEvent = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Here the opponent hand holds Card messages. The getter returns the private copy's list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OpponentHandList {
          get { return PrepareBuilder().opponentHand_; }
        }
        public int OpponentHandCount {
          get { return result.OpponentHandCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOpponentHand(int index) {
          return result.GetOpponentHand(index);
        }
        /// <summary>
        /// Replaces the element at an existing index; a null value throws before any copy.
        /// </summary>
        public Builder SetOpponentHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentHand_[index] = value;
          return this;
        }
        public Builder SetOpponentHand(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentHand_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOpponentHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.opponentHand_.Add(value);
          return this;
        }
        public Builder AddOpponentHand(global::Pelnerix.OMG.Games.GamesPublicProtocol.Card.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.opponentHand_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Performs no null check of its own; values goes straight to the list's Add.
        /// </summary>
        public Builder AddRangeOpponentHand(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> values) {
          PrepareBuilder();
          result.opponentHand_.Add(values);
          return this;
        }
        public Builder ClearOpponentHand() {
          PrepareBuilder();
          result.opponentHand_.Clear();
          return this;
        }
        
        /// <summary>
        /// Reads result directly without copying.
        /// </summary>
        public bool HasDofusPlacementEvent {
          get { return result.hasDofusPlacementEvent; }
        }
        public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent DofusPlacementEvent {
          get { return result.DofusPlacementEvent; }
          set { SetDofusPlacementEvent(value); }
        }
        /// <summary>
        /// Replaces any existing value instead of merging with it.
        /// </summary>
        public Builder SetDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDofusPlacementEvent = true;
          result.dofusPlacementEvent_ = value;
          return this;
        }
        /// <summary>
        /// Builds the given builder now; later edits to that builder don't reach this message.
        /// </summary>
        public Builder SetDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDofusPlacementEvent = true;
          result.dofusPlacementEvent_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Combines the new value with an existing non-default one through a DofusPlacementEvent
        /// builder seeded with the old value, so fields set in value override those already set.
        /// When nothing or only the default is stored, value is kept as is.
        /// </summary>
        public Builder MergeDofusPlacementEvent(global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasDofusPlacementEvent &&
              result.dofusPlacementEvent_ != global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance) {
            result.dofusPlacementEvent_ = global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.CreateBuilder(result.dofusPlacementEvent_).MergeFrom(value).BuildPartial();
          } else {
            result.dofusPlacementEvent_ = value;
          }
          result.hasDofusPlacementEvent = true;
          return this;
        }
        /// <summary>
        /// Resets both the presence flag and the stored reference.
        /// </summary>
        public Builder ClearDofusPlacementEvent() {
          PrepareBuilder();
          result.hasDofusPlacementEvent = false;
          result.dofusPlacementEvent_ = null;
          return this;
        }
        
      }
    }
  }
}

#endregion Designer generated code
