/*
 * Reads and assembles ClientPreferences messages and declares the PlayerAccountLoadedEvent message
 * that carries them. The ClientPreferences builder parses a coded stream tag by tag in MergeFrom.
 * It routes each known field into the same result fields that its setters, merge, clear and list
 * methods change, and passes anything else to ParseUnknownField. Every mutator calls
 * PrepareBuilder before touching result and returns the builder, so calls can be chained.
 * PlayerAccountLoadedEvent exposes read-only accessors with has flags, reports its required fields
 * through IsInitialized, and WriteTo emits the set fields in field-number order using an ordinally
 * sorted name table.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class ClientPreferences : pb::GeneratedMessageLite<ClientPreferences, ClientPreferences.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ClientPreferences, Builder> {
        /// <summary>
        /// Loops until ReadTag reports no more input or an end-group tag arrives. A tag is (field
        /// number &lt;&lt; 3) | wire type. So 10 is field 1 and 26 is field 3 as length-delimited
        /// messages, 32 is field 4 as a varint, and 42 and 50 are fields 5 and 6 as
        /// length-delimited entries. A tag such as 18 (field 2) falls to the default branch and is
        /// kept as an unknown field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the reader identified the field by name.
            // _clientPreferencesFieldNames must stay sorted ordinally for the binary search, and
            // must stay parallel to _clientPreferencesFieldTags so that a found ordinal maps to
            // the right tag.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_clientPreferencesFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _clientPreferencesFieldTags[field_ordinal];
              else {
                // Unresolved names are kept through ParseUnknownField and skip the switch, since
                // tag is still 0 there and would otherwise reach the throwing case.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag reaching the switch had no field name to resolve it, and zero is not
                // a valid field tag, so parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes the group this message was read from, so parsing stops
                // and the builder is returned as filled so far.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag is kept as an unknown field rather than dropped. The position of
                // default among the case labels has no effect, because C# matches cases by value.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // When field 1 is already set, the earlier value is copied into the sub-builder
                // first, so the incoming bytes merge over it. Two occurrences of the field in one
                // stream therefore combine instead of the second replacing the first. BuildPartial
                // skips the required-field check that Build makes.
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasLastSelectedDeckId) {
                  subBuilder.MergeFrom(LastSelectedDeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                LastSelectedDeckId = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                // Same merge-over-existing handling as field 1, applied to LastDungeonDeckId for
                // tag 26 (field 3).
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasLastDungeonDeckId) {
                  subBuilder.MergeFrom(LastDungeonDeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                LastDungeonDeckId = subBuilder.BuildPartial();
                break;
              }
              case 32: {
                pb::IEnumLite unknownValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.GameType> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.GameType>();
                object valueRef;
                // ReadEnum returns true only for numbers the enum map recognizes; the number is
                // then cast to GameType and the has flag is set. Otherwise both remaining branches
                // leave lastGameType_ and hasLastGameType as they were.
                if (input.ReadEnum(ref unknownValue, out valueRef, enumMap)) {
                  // Writes to result directly instead of calling SetLastGameType, which is enough
                  // because PrepareBuilder already ran at the top of MergeFrom.
                  result.lastGameType_ = (global::Pelnerix.OMG.Games.Common.GameType) unknownValue.Number;
                  result.hasLastGameType = true;
                } else if(valueRef is int) {
                   break;
                }
                break;
              }
              case 42: {
                // Appends every CustomsByGod entry read for this tag to the existing list without
                // clearing it first, so merging two streams concatenates their entries.
                // DefaultInstance is the prototype used to parse each element.
                input.ReadMessageArray(tag, field_name, result.customsByGod_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.DefaultInstance, extensionRegistry);
                break;
              }
              case 50: {
                // Same appending behaviour for SelectedDecksByGod entries on tag 50.
                input.ReadMessageArray(tag, field_name, result.selectedDecksByGod_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          // Reached when ReadTag reports that the input has no more tags.
          return this;
        }
        
        
        #region Properties
        /// <summary>
        /// Reads the flag kept on result, which Set, Merge and Clear maintain separately from the
        /// stored reference.
        /// </summary>
        public bool HasLastSelectedDeckId {
          get { return result.hasLastSelectedDeckId; }
        }
        /// <summary>
        /// The setter goes through SetLastSelectedDeckId, so assigning null throws there as well.
        /// </summary>
        public global::Pelnerix.Spin.CommonMessages.Uuid LastSelectedDeckId {
          get { return result.LastSelectedDeckId; }
          set { SetLastSelectedDeckId(value); }
        }
        /// <summary>
        /// Rejects null before PrepareBuilder runs, leaving the builder untouched, then stores the
        /// given instance and marks the field present.
        /// </summary>
        public Builder SetLastSelectedDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLastSelectedDeckId = true;
          result.lastSelectedDeckId_ = value;
          return this;
        }
        /// <summary>
        /// Converts builderForValue with Build, whereas the parse path uses BuildPartial. Otherwise
        /// it behaves like the overload taking a message.
        /// </summary>
        public Builder SetLastSelectedDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLastSelectedDeckId = true;
          result.lastSelectedDeckId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When the field is set and holds something other than the shared DefaultInstance, a
        /// builder seeded from the current value merges value over it. Fields set in value then
        /// win, and fields only in the current value survive. In every other case value simply
        /// becomes the stored value. The has flag ends up true either way.
        /// </summary>
        public Builder MergeLastSelectedDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLastSelectedDeckId &&
              result.lastSelectedDeckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.lastSelectedDeckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.lastSelectedDeckId_).MergeFrom(value).BuildPartial();
          } else {
            result.lastSelectedDeckId_ = value;
          }
          result.hasLastSelectedDeckId = true;
          return this;
        }
        /// <summary>
        /// Drops the stored reference as well as the flag. A later MergeLastSelectedDeckId
        /// therefore takes the replace path, because the flag is false.
        /// </summary>
        public Builder ClearLastSelectedDeckId() {
          PrepareBuilder();
          result.hasLastSelectedDeckId = false;
          result.lastSelectedDeckId_ = null;
          return this;
        }
        public bool HasLastDungeonDeckId {
          get { return result.hasLastDungeonDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid LastDungeonDeckId {
          get { return result.LastDungeonDeckId; }
          set { SetLastDungeonDeckId(value); }
        }
        /// <summary>
        /// Mirrors SetLastSelectedDeckId for the field 3 message: null is rejected, then the
        /// instance is stored and flagged.
        /// </summary>
        public Builder SetLastDungeonDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLastDungeonDeckId = true;
          result.lastDungeonDeckId_ = value;
          return this;
        }
        public Builder SetLastDungeonDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLastDungeonDeckId = true;
          result.lastDungeonDeckId_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Same rule as MergeLastSelectedDeckId: an existing non-default value is combined with
        /// value, otherwise value replaces it.
        /// </summary>
        public Builder MergeLastDungeonDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLastDungeonDeckId &&
              result.lastDungeonDeckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.lastDungeonDeckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.lastDungeonDeckId_).MergeFrom(value).BuildPartial();
          } else {
            result.lastDungeonDeckId_ = value;
          }
          result.hasLastDungeonDeckId = true;
          return this;
        }
        /// <summary>
        /// After clearing, MergeLastDungeonDeckId replaces rather than combines, because the flag
        /// is false.
        /// </summary>
        public Builder ClearLastDungeonDeckId() {
          PrepareBuilder();
          result.hasLastDungeonDeckId = false;
          result.lastDungeonDeckId_ = null;
          return this;
        }
        public bool HasLastGameType {
          get { return result.hasLastGameType; }
        }
        public global::Pelnerix.OMG.Games.Common.GameType LastGameType {
          get { return result.LastGameType; }
          set { SetLastGameType(value); }
        }
        /// <summary>
        /// GameType is a value type, so there is no null check. Whatever value is passed, including
        /// a number outside the declared members, is stored as given.
        /// </summary>
        public Builder SetLastGameType(global::Pelnerix.OMG.Games.Common.GameType value) {
          PrepareBuilder();
          result.hasLastGameType = true;
          result.lastGameType_ = value;
          return this;
        }
        /// <summary>
        /// Besides dropping the flag, resets lastGameType_ to GameType.RANDOM_RANKED, so that is
        /// the stored value until the field is set again.
        /// </summary>
        public Builder ClearLastGameType() {
          PrepareBuilder();
          result.hasLastGameType = false;
          result.lastGameType_ = global::Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
          return this;
        }
        
        /// <summary>
        /// Calls PrepareBuilder first and returns the list on the message it hands back, so callers
        /// edit the builder's live list. The count and indexed getters below read result without
        /// that step.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod> CustomsByGodList {
          get { return PrepareBuilder().customsByGod_; }
        }
        public int CustomsByGodCount {
          get { return result.CustomsByGodCount; }
        }
        /// <summary>
        /// Index must lie between 0 and CustomsByGodCount - 1.
        /// </summary>
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod GetCustomsByGod(int index) {
          return result.GetCustomsByGod(index);
        }
        /// <summary>
        /// Replaces an existing entry through the list indexer, so index must already exist; this
        /// never appends.
        /// </summary>
        public Builder SetCustomsByGod(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.customsByGod_[index] = value;
          return this;
        }
        public Builder SetCustomsByGod(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.customsByGod_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends at the end, keeping entries in the order added; duplicates are not checked.
        /// </summary>
        public Builder AddCustomsByGod(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.customsByGod_.Add(value);
          return this;
        }
        public Builder AddCustomsByGod(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.customsByGod_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Adds the items of values in enumeration order through the list's range Add.
        /// </summary>
        public Builder AddRangeCustomsByGod(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod> values) {
          PrepareBuilder();
          result.customsByGod_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only this list; every other field keeps its value.
        /// </summary>
        public Builder ClearCustomsByGod() {
          PrepareBuilder();
          result.customsByGod_.Clear();
          return this;
        }
        /// <summary>
        /// Same live-list access as CustomsByGodList, for the field 6 entries.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod> SelectedDecksByGodList {
          get { return PrepareBuilder().selectedDecksByGod_; }
        }
        public int SelectedDecksByGodCount {
          get { return result.SelectedDecksByGodCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod GetSelectedDecksByGod(int index) {
          return result.GetSelectedDecksByGod(index);
        }
        /// <summary>
        /// Replaces an existing SelectedDecksByGod entry at index, which must already exist.
        /// </summary>
        public Builder SetSelectedDecksByGod(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.selectedDecksByGod_[index] = value;
          return this;
        }
        public Builder SetSelectedDecksByGod(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.selectedDecksByGod_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends one SelectedDecksByGod entry at the end of the list.
        /// </summary>
        public Builder AddSelectedDecksByGod(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.selectedDecksByGod_.Add(value);
          return this;
        }
        public Builder AddSelectedDecksByGod(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.selectedDecksByGod_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Adds each SelectedDecksByGod item from values in enumeration order.
        /// </summary>
        public Builder AddRangeSelectedDecksByGod(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod> values) {
          PrepareBuilder();
          result.selectedDecksByGod_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the SelectedDecksByGod list and leaves every other field unchanged.
        /// </summary>
        public Builder ClearSelectedDecksByGod() {
          PrepareBuilder();
          result.selectedDecksByGod_.Clear();
          return this;
        }
        #endregion
      }
      
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId for every instance of this message type.
      /// </summary>
      public const string _messageId = "230a2eb4-d94b-4524-bb7a-6aa8d16d8474";
      #region Constructors and property declarations
      /// <summary>
      /// Private, so only code nested in this class can create instances.
      /// </summary>
      private PlayerAccountLoadedEvent() {
      }
      
      /// <summary>
      /// Shared instance returned by both DefaultInstance and DefaultInstanceForType.
      /// </summary>
      private static readonly PlayerAccountLoadedEvent defaultInstance;
      /// <summary>
      /// Field names kept in ordinal sort order, with tags at matching positions. WriteTo picks
      /// names by this sorted position, not by field number.
      /// </summary>
      private static readonly string[] _playerAccountLoadedEventFieldNames;
      private static readonly uint[] _playerAccountLoadedEventFieldTags;
      public static PlayerAccountLoadedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerAccountLoadedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerAccountLoadedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      #endregion
      
      /// <summary>
      /// Each scalar field has its own has flag, since a zero, false or empty value alone cannot
      /// tell a missing field from a set one.
      /// </summary>
      public const int NickNameFieldNumber = 1;
      private bool hasNickName;
      /// <summary>
      /// Starts as an empty string, so NickName does not return null while the field is absent.
      /// </summary>
      private string nickName_ = "";
      public bool HasNickName {
        get { return hasNickName; }
      }
      public string NickName {
        get { return nickName_; }
      }
      
      public const int SeasonRankFieldNumber = 2;
      private bool hasSeasonRank;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo seasonRank_;
      public bool HasSeasonRank {
        get { return hasSeasonRank; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo SeasonRank {
        // Falls back to PlayerRankInfo.DefaultInstance when nothing is stored, so the getter does
        // not return null. Use HasSeasonRank to tell a stored value from the fallback.
        get { return seasonRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
      }
      
      public const int TutorialStepFieldNumber = 3;
      private bool hasTutorialStep;
      private int tutorialStep_;
      public bool HasTutorialStep {
        get { return hasTutorialStep; }
      }
      public int TutorialStep {
        get { return tutorialStep_; }
      }
      
      public const int KamasFieldNumber = 4;
      private bool hasKamas;
      private int kamas_;
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }
      
      public const int SelectedCardBackFieldNumber = 5;
      private bool hasSelectedCardBack;
      private uint selectedCardBack_;
      public bool HasSelectedCardBack {
        get { return hasSelectedCardBack; }
      }
      /// <summary>
      /// uint is not CLS-compliant, so the property is marked as such.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint SelectedCardBack {
        get { return selectedCardBack_; }
      }
      
      public const int GodDecksUnlockedFieldNumber = 6;
      /// <summary>
      /// Byte size of the packed list contents that WriteTo passes to WritePackedInt32Array, so it
      /// has to match the current list when WriteTo runs.
      /// </summary>
      private int godDecksUnlockedMemoizedSerializedSize;
      private pbc::PopsicleList<int> godDecksUnlocked_ = new pbc::PopsicleList<int>();
      public scg::IList<int> GodDecksUnlockedList {
        // Wrapped read-only, so callers cannot change the list through this property.
        get { return pbc::Lists.AsReadOnly(godDecksUnlocked_); }
      }
      public int GodDecksUnlockedCount {
        get { return godDecksUnlocked_.Count; }
      }
      public int GetGodDecksUnlocked(int index) {
        return godDecksUnlocked_[index];
      }
      
      public const int ClientPrefsFieldNumber = 7;
      private bool hasClientPrefs;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences clientPrefs_;
      public bool HasClientPrefs {
        get { return hasClientPrefs; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences ClientPrefs {
        // Falls back to ClientPreferences.DefaultInstance when nothing is stored; HasClientPrefs
        // tells the two apart.
        get { return clientPrefs_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance; }
      }
      
      public const int FragmentsFieldNumber = 8;
      private bool hasFragments;
      private int fragments_;
      public bool HasFragments {
        get { return hasFragments; }
      }
      public int Fragments {
        get { return fragments_; }
      }
      
      public const int WheelTokensFieldNumber = 9;
      private bool hasWheelTokens;
      private int wheelTokens_;
      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      public int WheelTokens {
        get { return wheelTokens_; }
      }
      
      public const int TutorialBlocksFieldNumber = 10;
      /// <summary>
      /// Packed byte size for tutorialBlocks_, used by WriteTo the same way as the size for field
      /// 6.
      /// </summary>
      private int tutorialBlocksMemoizedSerializedSize;
      private pbc::PopsicleList<int> tutorialBlocks_ = new pbc::PopsicleList<int>();
      public scg::IList<int> TutorialBlocksList {
        get { return pbc::Lists.AsReadOnly(tutorialBlocks_); }
      }
      public int TutorialBlocksCount {
        get { return tutorialBlocks_.Count; }
      }
      public int GetTutorialBlocks(int index) {
        return tutorialBlocks_[index];
      }
      
      public const int AdminFieldNumber = 11;
      private bool hasAdmin;
      private bool admin_;
      public bool HasAdmin {
        get { return hasAdmin; }
      }
      public bool Admin {
        get { return admin_; }
      }
      
      public const int DecksFieldNumber = 12;
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> decks_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo>();
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> DecksList {
        // Returns the backing list itself, not the read-only wrapper used for the int lists.
        get { return decks_; }
      }
      public int DecksCount {
        get { return decks_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo GetDecks(int index) {
        return decks_[index];
      }
      
      public const int AccountTypeFieldNumber = 13;
      private bool hasAccountType;
      /// <summary>
      /// Empty by default, so AccountType does not return null while the field is absent.
      /// </summary>
      private string accountType_ = "";
      public bool HasAccountType {
        get { return hasAccountType; }
      }
      public string AccountType {
        get { return accountType_; }
      }
      
      public const int SeasonsToRewardFieldNumber = 14;
      /// <summary>
      /// Packed byte size for seasonsToReward_, handed to WriteTo's field 14 write.
      /// </summary>
      private int seasonsToRewardMemoizedSerializedSize;
      private pbc::PopsicleList<int> seasonsToReward_ = new pbc::PopsicleList<int>();
      public scg::IList<int> SeasonsToRewardList {
        get { return pbc::Lists.AsReadOnly(seasonsToReward_); }
      }
      public int SeasonsToRewardCount {
        get { return seasonsToReward_.Count; }
      }
      public int GetSeasonsToReward(int index) {
        return seasonsToReward_[index];
      }
      
      public const int HashFieldNumber = 15;
      private bool hasHash;
      private int hash_;
      public bool HasHash {
        get { return hasHash; }
      }
      public int Hash {
        get { return hash_; }
      }
      
      public const int FirstDraftFieldNumber = 16;
      private bool hasFirstDraft;
      private bool firstDraft_;
      public bool HasFirstDraft {
        get { return hasFirstDraft; }
      }
      public bool FirstDraft {
        get { return firstDraft_; }
      }
      
      /// <summary>
      /// Starts at -1, which no real byte count can equal.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Ten fields are required: NickName, SeasonRank, TutorialStep, Kamas, ClientPrefs,
      /// Fragments, WheelTokens, Admin, AccountType and Hash. SelectedCardBack, FirstDraft and the
      /// lists may be absent. After the flags, the two nested messages and every deck must also be
      /// initialized, and an empty deck list passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasNickName) return false;
          if (!hasSeasonRank) return false;
          if (!hasTutorialStep) return false;
          if (!hasKamas) return false;
          if (!hasClientPrefs) return false;
          if (!hasFragments) return false;
          if (!hasWheelTokens) return false;
          if (!hasAdmin) return false;
          if (!hasAccountType) return false;
          if (!hasHash) return false;
          // These checks go through the getters, but the has checks above have already ensured
          // both fields are stored, so the DefaultInstance fallback is never what gets tested.
          if (!SeasonRank.IsInitialized) return false;
          if (!ClientPrefs.IsInitialized) return false;
          foreach (PlayerPublicProtocol.DeckInfo element in DecksList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields in ascending field number from 1 to 16. Each field is written only when its
      /// has flag is set or its list is non-empty, so absent values and empty lists add no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // SerializedSize is read before any write, because the packed writes below pass the
        // memoized list sizes, which this method does not compute.
        int size = SerializedSize;
        // Names are picked by sorted position, not field number: field 1 uses index 9 and field 13
        // uses index 0.
        string[] field_names = _playerAccountLoadedEventFieldNames;
        if (hasNickName) {
          output.WriteString(1, field_names[9], NickName);
        }
        if (hasSeasonRank) {
          output.WriteMessage(2, field_names[10], SeasonRank);
        }
        if (hasTutorialStep) {
          output.WriteInt32(3, field_names[14], TutorialStep);
        }
        if (hasKamas) {
          output.WriteInt32(4, field_names[8], Kamas);
        }
        if (hasSelectedCardBack) {
          output.WriteUInt32(5, field_names[12], SelectedCardBack);
        }
        if (godDecksUnlocked_.Count > 0) {
          // Written packed, as one length-delimited block holding all values, using
          // godDecksUnlockedMemoizedSerializedSize as its size.
          output.WritePackedInt32Array(6, field_names[6], godDecksUnlockedMemoizedSerializedSize, godDecksUnlocked_);
        }
        if (hasClientPrefs) {
          output.WriteMessage(7, field_names[2], ClientPrefs);
        }
        if (hasFragments) {
          output.WriteInt32(8, field_names[5], Fragments);
        }
        if (hasWheelTokens) {
          output.WriteInt32(9, field_names[15], WheelTokens);
        }
        if (tutorialBlocks_.Count > 0) {
          // Field 10 goes out packed in the same way, sized by
          // tutorialBlocksMemoizedSerializedSize.
          output.WritePackedInt32Array(10, field_names[13], tutorialBlocksMemoizedSerializedSize, tutorialBlocks_);
        }
        if (hasAdmin) {
          output.WriteBool(11, field_names[1], Admin);
        }
        if (decks_.Count > 0) {
          // Each deck is written as its own field 12 message, in list order.
          output.WriteMessageArray<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo>(12, field_names[3], decks_);
        }
        if (hasAccountType) {
          output.WriteString(13, field_names[0], AccountType);
        }
        if (seasonsToReward_.Count > 0) {
          // Field 14 goes out packed, sized by seasonsToRewardMemoizedSerializedSize.
          output.WritePackedInt32Array(14, field_names[11], seasonsToRewardMemoizedSerializedSize, seasonsToReward_);
        }
        if (hasHash) {
          output.WriteInt32(15, field_names[7], Hash);
        }
        if (hasFirstDraft) {
          // FirstDraft is optional, so it is written only when its flag is set.
          output.WriteBool(16, field_names[4], FirstDraft);
        }
      }
    }
    #endregion
  }
}
