/*
 * Defines protocol-buffer message types for a game: a dungeon rewards event holding a victory
 * flag, an integer count and a list of chests (each with a chest type and a reward), and a
 * reconnection event holding a snapshot of game state. The builders use copy-on-write: a builder
 * first points at a shared, frozen message and makes its own mutable copy in PrepareBuilder only
 * on the first write, so every mutator calls PrepareBuilder before touching fields. Stream parsing
 * reads tag by tag into that private copy. BuildPartial freezes the copy and returns it, and any
 * later write starts a fresh copy. The reconnection message exposes read-only accessors, presence
 * flags for optional fields, and an initialization check over its required and nested fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  public static partial class GamesPublicProtocol {

    #region Messages

    public sealed partial class DungeonRewardsEvent : pb::GeneratedMessageLite<DungeonRewardsEvent, DungeonRewardsEvent.Builder> {
      #region Nested types
      public static partial class Types {
        /// <summary>
        /// Values start at 1, and no member has the value 0.
        /// </summary>
        public enum ChestType {
          GOLD = 1,
          SILVER = 2,
        }

        public sealed partial class Chest : pb::GeneratedMessageLite<Chest, Chest.Builder> {
          #region Nested types
          public sealed partial class Builder : pb::GeneratedBuilderLite<Chest, Builder> {

            /// <summary>
            /// Sets the presence flag together with the value, so HasChestType-style checks and
            /// serialization treat the field as explicitly set even when the value is GOLD.
            /// </summary>
            public Builder SetChestType(global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType value) {
              PrepareBuilder();
              result.hasChestType = true;
              result.chestType_ = value;
              return this;
            }
            /// <summary>
            /// Unsets the field and puts back GOLD, the member declared first. A cleared field
            /// still reads as GOLD but is no longer marked present.
            /// </summary>
            public Builder ClearChestType() {
              PrepareBuilder();
              result.hasChestType = false;
              result.chestType_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType.GOLD;
              return this;
            }

            /// <summary>
            /// Reports whether a reward was set on the message being built. This reads result
            /// directly and does not force a private copy.
            /// </summary>
            public bool HasReward {
              get { return result.hasReward; }
            }
            public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
              get { return result.Reward; }
              set { SetReward(value); }
            }
            /// <summary>
            /// Rejects null up front. The reward is stored by reference, and the presence flag is
            /// turned on.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = value;
              return this;
            }
            /// <summary>
            /// Stores the message that builderForValue builds at the time of the call. Later calls
            /// on that builder do not change the reward stored here.
            /// </summary>
            public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasReward = true;
              result.reward_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Combines with an existing reward when one is present and is not the shared default
            /// instance. In that case it builds a new reward from the stored one, merges value into
            /// it and finishes with BuildPartial, so no initialization check runs. Otherwise value
            /// simply replaces whatever was there.
            /// </summary>
            public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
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
            /// Drops both the presence flag and the stored reference. After this call the field
            /// counts as unset.
            /// </summary>
            public Builder ClearReward() {
              PrepareBuilder();
              result.hasReward = false;
              result.reward_ = null;
              return this;
            }
          }
          #endregion
        }

      }
      #endregion
      #region Builders
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonRewardsEvent, Builder> {
        /// <summary>
        /// True while result is a shared or frozen instance (the default instance, a cloned source
        /// or a message already handed out by BuildPartial) that must not be written to.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message under construction. Depending on resultIsReadOnly it is either a shared
        /// frozen instance or this builder's private mutable copy.
        /// </summary>
        private DungeonRewardsEvent result;

        protected override DungeonRewardsEvent.Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Starts from the shared default instance without allocating. The first write goes through
        /// PrepareBuilder and makes a copy.
        /// </summary>
        public Builder() {
          result = DungeonRewardsEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares cloneFrom rather than copying it. Marking it read-only guarantees that the first
        /// mutation copies it, so cloneFrom itself is never changed.
        /// </summary>
        internal Builder(DungeonRewardsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write gate that every mutator calls first. The flag must be cleared before
        /// MergeFrom(original) runs, because MergeFrom calls PrepareBuilder itself and would
        /// otherwise recurse without end. When original is the default instance, MergeFrom returns
        /// at once and the new copy stays empty.
        /// </summary>
        private DungeonRewardsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            DungeonRewardsEvent original = result;
            result = new DungeonRewardsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Delegates to the message, so the answer reflects whatever required and nested fields
        /// result currently holds.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Reading the message being built forces a private copy, so the base class can write into
        /// it.
        /// </summary>
        protected override DungeonRewardsEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Goes back to the shared default instance instead of clearing fields one by one. Nothing
        /// is allocated until the next write.
        /// </summary>
        public override Builder Clear() {
          result = DungeonRewardsEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders, because each one copies before
        /// writing. A mutable result is merged into a fresh builder instead, so the clone owns its
        /// own copy and later edits to either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override DungeonRewardsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes and returns the builder's copy without checking required fields. Setting
        /// resultIsReadOnly means the next write on this builder copies again, so a message already
        /// returned never changes. A second call with no writes in between returns the same
        /// instance.
        /// </summary>
        public override DungeonRewardsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Uses the typed overload when other is a DungeonRewardsEvent and hands any other message
        /// type to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DungeonRewardsEvent) {
            return MergeFrom((DungeonRewardsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merging the default instance is a no-op. Scalar fields are copied only when other has
        /// them set, overwriting the current values, while chests are appended rather than
        /// replaced. For example, merging a message with 1 chest into a builder holding 2 chests
        /// gives 3 chests.
        /// </summary>
        public override Builder MergeFrom(DungeonRewardsEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasVictory) {
            Victory = other.Victory;
          }
          if (other.HasOwnDofusDestroyed) {
            OwnDofusDestroyed = other.OwnDofusDestroyed;
          }
          if (other.chests_.Count != 0) {
            result.chests_.Add(other.chests_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads fields until the stream ends or an end-group tag appears. Fields with no matching
        /// case go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Handles input that identifies fields by name instead of numeric tag. The name is
            // mapped to its tag by an ordinal binary search, which only works if
            // _dungeonRewardsEventFieldNames is sorted ordinally and lines up index for index with
            // _dungeonRewardsEventFieldTags.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_dungeonRewardsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _dungeonRewardsEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag is never valid in the protobuf wire format, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is being read as a nested group, so
                // the method returns without consuming anything further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with wire type 0 (varint), since 1<<3|0 = 8. The presence flag
              // takes the return value of ReadBool.
              case 8: {
                result.hasVictory = input.ReadBool(ref result.victory_);
                break;
              }
              // Tag 16 is field 2 as a varint (2<<3|0 = 16), read as a 32-bit integer.
              case 16: {
                result.hasOwnDofusDestroyed = input.ReadInt32(ref result.ownDofusDestroyed_);
                break;
              }
              // Tag 26 is field 3, length-delimited (3<<3|2 = 26). Each Chest parsed here is
              // appended to chests_, so repeated occurrences in the stream add up.
              case 26: {
                input.ReadMessageArray(tag, field_name, result.chests_, global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }

          return this;
        }


        public bool HasVictory {
          get { return result.hasVictory; }
        }
        /// <summary>
        /// The setter goes through SetVictory, so assigning the property also marks the field as
        /// present.
        /// </summary>
        public bool Victory {
          get { return result.Victory; }
          set { SetVictory(value); }
        }
        public Builder SetVictory(bool value) {
          PrepareBuilder();
          result.hasVictory = true;
          result.victory_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to false and marks the field as absent. This differs from
        /// SetVictory(false), which leaves the field marked present.
        /// </summary>
        public Builder ClearVictory() {
          PrepareBuilder();
          result.hasVictory = false;
          result.victory_ = false;
          return this;
        }

        public bool HasOwnDofusDestroyed {
          get { return result.hasOwnDofusDestroyed; }
        }
        /// <summary>
        /// Assigning the property routes through SetOwnDofusDestroyed and sets the presence flag,
        /// even when the value is 0.
        /// </summary>
        public int OwnDofusDestroyed {
          get { return result.OwnDofusDestroyed; }
          set { SetOwnDofusDestroyed(value); }
        }
        public Builder SetOwnDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = true;
          result.ownDofusDestroyed_ = value;
          return this;
        }
        /// <summary>
        /// Marks the field as absent and zeroes the stored value.
        /// </summary>
        public Builder ClearOwnDofusDestroyed() {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = false;
          result.ownDofusDestroyed_ = 0;
          return this;
        }

        /// <summary>
        /// Calls PrepareBuilder even though it is a getter, so the list handed back belongs to the
        /// builder's private copy. Edits made through it therefore cannot reach a frozen message.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest> ChestsList {
          get { return PrepareBuilder().chests_; }
        }
        /// <summary>
        /// Reads result without forcing a copy, which means it may be reading the shared instance.
        /// </summary>
        public int ChestsCount {
          get { return result.ChestsCount; }
        }
        public global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest GetChests(int index) {
          return result.GetChests(index);
        }
        /// <summary>
        /// Replaces the entry at index, which must already exist. It does not append, and a null
        /// value is rejected.
        /// </summary>
        public Builder SetChests(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.chests_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the message that builderForValue builds at this moment in place of the existing
        /// entry at index.
        /// </summary>
        public Builder SetChests(int index, global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.chests_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends to the end of the list. Null entries are rejected before any copy is made.
        /// </summary>
        public Builder AddChests(global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.chests_.Add(value);
          return this;
        }
        public Builder AddChests(global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.chests_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values in order after the existing chests.
        /// </summary>
        public Builder AddRangeChests(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest> values) {
          PrepareBuilder();
          result.chests_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the chest list on the builder's private copy and leaves the other fields
        /// untouched.
        /// </summary>
        public Builder ClearChests() {
          PrepareBuilder();
          result.chests_.Clear();
          return this;
        }
      }
      #endregion

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ReconnectionEvent : pb::GeneratedMessageLite<ReconnectionEvent, ReconnectionEvent.Builder> {

      /// <summary>
      /// The constant that the MessageId override returns for this message type.
      /// </summary>
      public const string _messageId = "8c939729-7a01-425d-818b-a2d20bf14aa0";


      public const int InitialInfoFieldNumber = 1;
      /// <summary>
      /// Presence flag for initialInfo_. IsInitialized requires it to be true.
      /// </summary>
      private bool hasInitialInfo;
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent initialInfo_;

      public const int CurrentSummonAndAoeFieldNumber = 2;
      /// <summary>
      /// Each repeated field starts as an empty list, so a message that never received entries
      /// reports a count of 0 rather than null.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentSummonAndAoe_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();

      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentSummonAndAoeList {
        get { return currentSummonAndAoe_; }
      }
      public int CurrentSummonAndAoeCount {
        get { return currentSummonAndAoe_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentSummonAndAoe(int index) {
        return currentSummonAndAoe_[index];
      }

      public const int CurrentEffectFieldNumber = 3;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentEffect_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();

      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentEffectList {
        get { return currentEffect_; }
      }
      public int CurrentEffectCount {
        get { return currentEffect_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentEffect(int index) {
        return currentEffect_[index];
      }

      public const int PilesFieldNumber = 4;
      private pbc::PopsicleList<int> piles_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Holds a cached serialized size for the piles_ integers, kept separately from the message's
      /// overall cached size.
      /// </summary>
      private int pilesMemoizedSerializedSize;

      /// <summary>
      /// Returns a read-only wrapper for this integer list, while the message-typed lists in this
      /// class are returned directly.
      /// </summary>
      public scg::IList<int> PilesList {
        get { return pbc::Lists.AsReadOnly(piles_); }
      }
      public int PilesCount {
        get { return piles_.Count; }
      }
      public int GetPiles(int index) {
        return piles_[index];
      }

      public const int OwnGraveyardFieldNumber = 5;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> ownGraveyard_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OwnGraveyardList {
        get { return ownGraveyard_; }
      }
      public int OwnGraveyardCount {
        get { return ownGraveyard_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOwnGraveyard(int index) {
        return ownGraveyard_[index];
      }

      public const int OpponentGraveyardFieldNumber = 6;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> opponentGraveyard_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OpponentGraveyardList {
        get { return opponentGraveyard_; }
      }
      public int OpponentGraveyardCount {
        get { return opponentGraveyard_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOpponentGraveyard(int index) {
        return opponentGraveyard_[index];
      }

      public const int OwnHandFieldNumber = 7;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> ownHand_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.Card> OwnHandList {
        get { return ownHand_; }
      }
      public int OwnHandCount {
        get { return ownHand_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.Card GetOwnHand(int index) {
        return ownHand_[index];
      }

      public const int OpponentHandFieldNumber = 8;
      private pbc::PopsicleList<int> opponentHand_ = new pbc::PopsicleList<int>();
      /// <summary>
      /// Cached serialized size for the opponentHand_ integers, paired with that list in the same
      /// way as pilesMemoizedSerializedSize.
      /// </summary>
      private int opponentHandMemoizedSerializedSize;

      /// <summary>
      /// Wrapped read-only like PilesList, so callers cannot add or remove integers through this
      /// view.
      /// </summary>
      public scg::IList<int> OpponentHandList {
        get { return pbc::Lists.AsReadOnly(opponentHand_); }
      }
      public int OpponentHandCount {
        get { return opponentHand_.Count; }
      }
      public int GetOpponentHand(int index) {
        return opponentHand_[index];
      }

      public const int DofusPlacementEventFieldNumber = 9;
      /// <summary>
      /// Presence flag for dofusPlacementEvent_. The nested message is only checked by
      /// IsInitialized when this flag is set.
      /// </summary>
      private bool hasDofusPlacementEvent;
      private global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent dofusPlacementEvent_;

      public const int CurrentFightersFieldNumber = 10;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData> currentFighters_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.Events.GameEventData>();

      public scg::IList<global::Pelnerix.OMG.Games.Events.GameEventData> CurrentFightersList {
        get { return currentFighters_; }
      }
      public int CurrentFightersCount {
        get { return currentFighters_.Count; }
      }
      public global::Pelnerix.OMG.Games.Events.GameEventData GetCurrentFighters(int index) {
        return currentFighters_[index];
      }

      public const int ActionPointsFieldNumber = 11;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> actionPoints_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints> ActionPointsList {
        get { return actionPoints_; }
      }
      public int ActionPointsCount {
        get { return actionPoints_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints GetActionPoints(int index) {
        return actionPoints_[index];
      }

      public const int PlayerTurnIndexFieldNumber = 12;
      private bool hasPlayerTurnIndex;
      private int playerTurnIndex_;

      public const int StateFieldNumber = 13;
      private bool hasState;
      /// <summary>
      /// When the field is unset it defaults to StartingState, so check HasState before treating
      /// State as received data.
      /// </summary>
      private global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState state_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState.StartingState;

      public const int XelorClockPeriodFieldNumber = 14;
      private bool hasXelorClockPeriod;
      private int xelorClockPeriod_;

      public const int CardCounterFieldNumber = 15;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter> cardCounter_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter> CardCounterList {
        get { return cardCounter_; }
      }
      public int CardCounterCount {
        get { return cardCounter_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter GetCardCounter(int index) {
        return cardCounter_[index];
      }

      public const int DynamicCardValuesFieldNumber = 16;
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues> dynamicCardValues_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues>();

      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues> DynamicCardValuesList {
        get { return dynamicCardValues_; }
      }
      public int DynamicCardValuesCount {
        get { return dynamicCardValues_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues GetDynamicCardValues(int index) {
        return dynamicCardValues_[index];
      }

      public bool HasInitialInfo {
        get { return hasInitialInfo; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent InitialInfo {
        // Never returns null: an unset field yields the GameStartedEvent default instance, so
        // HasInitialInfo is the only way to tell that the field is absent.
        get { return initialInfo_ ?? global::Pelnerix.OMG.Games.GamesPublicProtocol.GameStartedEvent.DefaultInstance; }
      }

      public bool HasDofusPlacementEvent {
        get { return hasDofusPlacementEvent; }
      }
      public global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent DofusPlacementEvent {
        // Like InitialInfo, this falls back to the default instance when unset, so check
        // HasDofusPlacementEvent first.
        get { return dofusPlacementEvent_ ?? global::Pelnerix.OMG.Games.GamesInitPublicProtocol.DofusPlacementEvent.DefaultInstance; }
      }

      public bool HasPlayerTurnIndex {
        get { return hasPlayerTurnIndex; }
      }
      public int PlayerTurnIndex {
        // Returns 0 when unset. Use HasPlayerTurnIndex to tell an unset field from a real index of
        // 0.
        get { return playerTurnIndex_; }
      }

      public bool HasState {
        get { return hasState; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PhaseState State {
        get { return state_; }
      }

      public bool HasXelorClockPeriod {
        get { return hasXelorClockPeriod; }
      }
      public int XelorClockPeriod {
        // Returns 0 when unset. Use HasXelorClockPeriod to tell an unset field from a real period
        // of 0.
        get { return xelorClockPeriod_; }
      }

      /// <summary>
      /// Fails as soon as initialInfo or state is missing, then checks InitialInfo and every
      /// element of each message-typed list. DofusPlacementEvent is only checked when present. The
      /// integer lists piles and opponentHand hold no nested messages, so they are not examined.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasInitialInfo) return false;
          if (!hasState) return false;
          if (!InitialInfo.IsInitialized) return false;
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentSummonAndAoeList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentEffectList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OwnGraveyardList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OpponentGraveyardList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.Card element in OwnHandList) {
            if (!element.IsInitialized) return false;
          }
          if (HasDofusPlacementEvent) {
            if (!DofusPlacementEvent.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.Events.GameEventData element in CurrentFightersList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.PlayerActionPoints element in ActionPointsList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.CardCounter element in CardCounterList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.ReconnectionEvent.Types.DynamicCardValues element in DynamicCardValuesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Private constructor, so instances can only be created from within the class.
      /// </summary>
      private ReconnectionEvent() { }
      
      /// <summary>
      /// Returns the shared static instance with every field unset, which is what the optional
      /// message getters fall back to.
      /// </summary>
      public static ReconnectionEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ReconnectionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ReconnectionEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Always returns the fixed _messageId constant, whichever instance it is called on.
      /// </summary>
      public override string MessageId {
        get { return _messageId; }
      }

      #region Lite runtime methods
      /// <summary>
      /// Starts at -1, a value no real size can take, so it reads as not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      #endregion
    }
    
  #endregion
  }
  
}

#endregion Designer generated code
