/*
 * Reads and edits a player account-loaded event through its builder, and defines a second message
 * that carries two lists of unsigned ids. MergeFrom walks the input tag by tag, maps named fields
 * to their numeric tags, and writes each value straight into the message under construction while
 * setting its has flag. The property setters and the Set, Merge, Add and Clear methods do the same
 * for code that fills the message by hand. For CustomisationCollectionEvent, WriteTo depends on
 * SerializedSize having first stored each list's packed byte length, and ParseFrom turns raw bytes
 * back into an instance through its builder.
 */
#pragma warning disable 1591, 0612, 0618
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#endregion

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadedEvent, Builder> {
        #region Buildup and merge methods
        /// <summary>
        /// Merges fields from the stream into the message being built until ReadTag reports no more
        /// tags or an end-group tag is seen. Scalars and strings overwrite earlier values, repeated
        /// fields append, and sub-messages merge with any value already present, so reading two
        /// encodings in a row combines them.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Every mutator in this builder calls PrepareBuilder before touching result; the list
          // getters below show that it returns the message under construction.
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag yields either a numeric tag, or a tag of 0 with a field name for inputs that
          // identify fields by name. It returns false at the end of input, which ends the loop.
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // BinarySearch only works if the names array is sorted by ordinal comparison, and
              // the tags array must be in the same order so that the found index maps a name to
              // its tag.
              int field_ordinal = global::System.Array.BinarySearch(_playerAccountLoadedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _playerAccountLoadedEventFieldTags[field_ordinal];
              else {
                // An unrecognised name goes to ParseUnknownField and the loop moves on, since tag
                // is still 0 and would otherwise reach the throwing case.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no matching name is not a valid field, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside an outer message;
                // returning here hands control back to the outer reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag, including a known field number with an unexpected wire type such
                // as 8, is passed to ParseUnknownField rather than failing.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Each tag is the field number shifted left by three bits plus the wire type: 10 is
              // field 1 with wire type 2, a length-delimited string. ReadString returns whether it
              // read a value, and that result becomes the has flag.
              case 10: {
                result.hasNickName = input.ReadString(ref result.nickName_);
                break;
              }
              case 18: {
                // Field 2 (tag 18) is a nested message. Starting the sub-builder from the current
                // SeasonRank means a second occurrence in the stream merges into the first instead
                // of replacing it.
                PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                if (result.hasSeasonRank) {
                  subBuilder.MergeFrom(SeasonRank);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial keeps the nested message even if it is not fully initialized; the
                // SeasonRank setter then goes through SetSeasonRank, which rejects null and sets
                // hasSeasonRank.
                SeasonRank = subBuilder.BuildPartial();
                break;
              }
              case 24: {
                // Tag 24 is field 3, wire type 0, a varint int32.
                result.hasTutorialStep = input.ReadInt32(ref result.tutorialStep_);
                break;
              }
              case 32: {
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
              case 40: {
                // Tag 40 is field 5, read as an unsigned varint to match the uint SelectedCardBack
                // property.
                result.hasSelectedCardBack = input.ReadUInt32(ref result.selectedCardBack_);
                break;
              }
              // Repeated field 6 is accepted in both encodings: tag 48 (wire type 0) carries one
              // value per tag, while tag 50 (wire type 2) carries a packed run of values.
              // ReadInt32Array receives the tag to tell them apart and appends to the list.
              case 48:
              case 50: {
                input.ReadInt32Array(tag, field_name, result.godDecksUnlocked_);
                break;
              }
              case 58: {
                // Field 7 uses the same merge-into-existing pattern as SeasonRank.
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.CreateBuilder();
                if (result.hasClientPrefs) {
                  subBuilder.MergeFrom(ClientPrefs);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ClientPrefs = subBuilder.BuildPartial();
                break;
              }
              case 64: {
                // Tags 64 and 72 are fields 8 and 9, both varint int32 values stored with their
                // has flags.
                result.hasFragments = input.ReadInt32(ref result.fragments_);
                break;
              }
              case 72: {
                result.hasWheelTokens = input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              // Field 10, like field 6, may arrive unpacked (80) or packed (82).
              case 80:
              case 82: {
                input.ReadInt32Array(tag, field_name, result.tutorialBlocks_);
                break;
              }
              case 88: {
                result.hasAdmin = input.ReadBool(ref result.admin_);
                break;
              }
              case 98: {
                // Tag 98 is field 12. Each occurrence is one DeckInfo, parsed with DefaultInstance
                // as its prototype and appended to decks_, so the list grows across repeats.
                input.ReadMessageArray(tag, field_name, result.decks_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance, extensionRegistry);
                break;
              }
              case 106: {
                result.hasAccountType = input.ReadString(ref result.accountType_);
                break;
              }
              // Field 14 accepts both the unpacked (112) and the packed (114) encoding.
              case 112:
              case 114: {
                input.ReadInt32Array(tag, field_name, result.seasonsToReward_);
                break;
              }
              case 120: {
                result.hasHash = input.ReadInt32(ref result.hash_);
                break;
              }
              case 128: {
                // Field 16 gives 16 << 3 = 128, whose varint takes two bytes on the wire, but the
                // switch compares the decoded value.
                result.hasFirstDraft = input.ReadBool(ref result.firstDraft_);
                break;
              }
            }
          }
          
          
          // Reached when ReadTag reports no more input; a message ended by an end-group tag
          // returns earlier, from the default case.
          return this;
        }
        
        
        #endregion
        
        
        #region Properties
        /// <summary>
        /// The has flag is kept apart from the value, so a nickname explicitly set to an empty
        /// string still counts as present.
        /// </summary>
        public bool HasNickName {
          get { return result.hasNickName; }
        }
        public string NickName {
          get { return result.NickName; }
          set { SetNickName(value); }
        }
        public Builder SetNickName(string value) {
          // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
          // untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasNickName = true;
          result.nickName_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the stored value to an empty string, so HasNickName is false
        /// afterwards.
        /// </summary>
        public Builder ClearNickName() {
          PrepareBuilder();
          result.hasNickName = false;
          result.nickName_ = "";
          return this;
        }
        
        public bool HasSeasonRank {
          get { return result.hasSeasonRank; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo SeasonRank {
          get { return result.SeasonRank; }
          set { SetSeasonRank(value); }
        }
        /// <summary>
        /// Replaces any previous rank outright; MergeSeasonRank combines the two instead.
        /// </summary>
        public Builder SetSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSeasonRank = true;
          result.seasonRank_ = value;
          return this;
        }
        /// <summary>
        /// Calls Build on the given builder, whereas MergeFrom uses BuildPartial for nested
        /// messages.
        /// </summary>
        public Builder SetSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSeasonRank = true;
          result.seasonRank_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// When a non-default rank is already present, the existing one is copied into a new
        /// builder and value is merged on top, so fields set in value win. Otherwise value is
        /// stored as it is. In both cases the field is marked present.
        /// </summary>
        public Builder MergeSeasonRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSeasonRank &&
              result.seasonRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
            result.seasonRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.seasonRank_).MergeFrom(value).BuildPartial();
          } else {
            result.seasonRank_ = value;
          }
          result.hasSeasonRank = true;
          return this;
        }
        /// <summary>
        /// Unlike the string fields, this message field is reset to null rather than to an empty
        /// value.
        /// </summary>
        public Builder ClearSeasonRank() {
          PrepareBuilder();
          result.hasSeasonRank = false;
          result.seasonRank_ = null;
          return this;
        }
        
        public bool HasTutorialStep {
          get { return result.hasTutorialStep; }
        }
        public int TutorialStep {
          get { return result.TutorialStep; }
          set { SetTutorialStep(value); }
        }
        public Builder SetTutorialStep(int value) {
          PrepareBuilder();
          result.hasTutorialStep = true;
          result.tutorialStep_ = value;
          return this;
        }
        /// <summary>
        /// Numeric fields clear to 0 with their has flag false, so HasTutorialStep, not the value,
        /// tells an absent step from a step of 0.
        /// </summary>
        public Builder ClearTutorialStep() {
          PrepareBuilder();
          result.hasTutorialStep = false;
          result.tutorialStep_ = 0;
          return this;
        }
        
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        
        public bool HasSelectedCardBack {
          get { return result.hasSelectedCardBack; }
        }
        /// <summary>
        /// uint is not CLS-compliant, which is why the property and its setter carry this
        /// attribute.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint SelectedCardBack {
          get { return result.SelectedCardBack; }
          set { SetSelectedCardBack(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSelectedCardBack(uint value) {
          PrepareBuilder();
          result.hasSelectedCardBack = true;
          result.selectedCardBack_ = value;
          return this;
        }
        public Builder ClearSelectedCardBack() {
          PrepareBuilder();
          result.hasSelectedCardBack = false;
          result.selectedCardBack_ = 0;
          return this;
        }
        
        /// <summary>
        /// Returns the message's live list after PrepareBuilder, so callers can add or remove ids
        /// directly. The Count and Get members read the same list through result.
        /// </summary>
        public pbc::IPopsicleList<int> GodDecksUnlockedList {
          get { return PrepareBuilder().godDecksUnlocked_; }
        }
        public int GodDecksUnlockedCount {
          get { return result.GodDecksUnlockedCount; }
        }
        public int GetGodDecksUnlocked(int index) {
          return result.GetGodDecksUnlocked(index);
        }
        /// <summary>
        /// The index must already exist in the list; this replaces a value and does not grow the
        /// list.
        /// </summary>
        public Builder SetGodDecksUnlocked(int index, int value) {
          PrepareBuilder();
          result.godDecksUnlocked_[index] = value;
          return this;
        }
        public Builder AddGodDecksUnlocked(int value) {
          PrepareBuilder();
          result.godDecksUnlocked_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends each value of the sequence, in order, to the end of the list.
        /// </summary>
        public Builder AddRangeGodDecksUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.godDecksUnlocked_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list. Repeated fields have no has flag, so an empty list is how absence
        /// shows.
        /// </summary>
        public Builder ClearGodDecksUnlocked() {
          PrepareBuilder();
          result.godDecksUnlocked_.Clear();
          return this;
        }
        
        public bool HasClientPrefs {
          get { return result.hasClientPrefs; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences ClientPrefs {
          get { return result.ClientPrefs; }
          set { SetClientPrefs(value); }
        }
        public Builder SetClientPrefs(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasClientPrefs = true;
          result.clientPrefs_ = value;
          return this;
        }
        public Builder SetClientPrefs(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasClientPrefs = true;
          result.clientPrefs_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Follows the same rule as MergeSeasonRank: an existing non-default value is merged with
        /// the new one, otherwise the new one replaces it.
        /// </summary>
        public Builder MergeClientPrefs(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasClientPrefs &&
              result.clientPrefs_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance) {
            result.clientPrefs_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.CreateBuilder(result.clientPrefs_).MergeFrom(value).BuildPartial();
          } else {
            result.clientPrefs_ = value;
          }
          result.hasClientPrefs = true;
          return this;
        }
        public Builder ClearClientPrefs() {
          PrepareBuilder();
          result.hasClientPrefs = false;
          result.clientPrefs_ = null;
          return this;
        }
        
        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }
        
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        
        /// <summary>
        /// Gives the same live-list access as GodDecksUnlockedList, for field 10.
        /// </summary>
        public pbc::IPopsicleList<int> TutorialBlocksList {
          get { return PrepareBuilder().tutorialBlocks_; }
        }
        public int TutorialBlocksCount {
          get { return result.TutorialBlocksCount; }
        }
        public int GetTutorialBlocks(int index) {
          return result.GetTutorialBlocks(index);
        }
        public Builder SetTutorialBlocks(int index, int value) {
          PrepareBuilder();
          result.tutorialBlocks_[index] = value;
          return this;
        }
        public Builder AddTutorialBlocks(int value) {
          PrepareBuilder();
          result.tutorialBlocks_.Add(value);
          return this;
        }
        public Builder AddRangeTutorialBlocks(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.tutorialBlocks_.Add(values);
          return this;
        }
        public Builder ClearTutorialBlocks() {
          PrepareBuilder();
          result.tutorialBlocks_.Clear();
          return this;
        }
        
        public bool HasAdmin {
          get { return result.hasAdmin; }
        }
        public bool Admin {
          get { return result.Admin; }
          set { SetAdmin(value); }
        }
        public Builder SetAdmin(bool value) {
          PrepareBuilder();
          result.hasAdmin = true;
          result.admin_ = value;
          return this;
        }
        public Builder ClearAdmin() {
          PrepareBuilder();
          result.hasAdmin = false;
          result.admin_ = false;
          return this;
        }
        
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> DecksList {
          get { return PrepareBuilder().decks_; }
        }
        public int DecksCount {
          get { return result.DecksCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo GetDecks(int index) {
          return result.GetDecks(index);
        }
        /// <summary>
        /// Both SetDecks overloads replace an existing entry and need a valid index; the builder
        /// overload stores the result of Build.
        /// </summary>
        public Builder SetDecks(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.decks_[index] = value;
          return this;
        }
        public Builder SetDecks(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.decks_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddDecks(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.decks_.Add(value);
          return this;
        }
        public Builder AddDecks(global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.decks_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends the given decks in order after any existing ones.
        /// </summary>
        public Builder AddRangeDecks(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo> values) {
          PrepareBuilder();
          result.decks_.Add(values);
          return this;
        }
        public Builder ClearDecks() {
          PrepareBuilder();
          result.decks_.Clear();
          return this;
        }
        
        public bool HasAccountType {
          get { return result.hasAccountType; }
        }
        public string AccountType {
          get { return result.AccountType; }
          set { SetAccountType(value); }
        }
        public Builder SetAccountType(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAccountType = true;
          result.accountType_ = value;
          return this;
        }
        /// <summary>
        /// Resets the string to empty with its flag cleared, in the same way as ClearNickName.
        /// </summary>
        public Builder ClearAccountType() {
          PrepareBuilder();
          result.hasAccountType = false;
          result.accountType_ = "";
          return this;
        }
        
        /// <summary>
        /// Gives live-list access for field 14, as for the other repeated int fields.
        /// </summary>
        public pbc::IPopsicleList<int> SeasonsToRewardList {
          get { return PrepareBuilder().seasonsToReward_; }
        }
        public int SeasonsToRewardCount {
          get { return result.SeasonsToRewardCount; }
        }
        public int GetSeasonsToReward(int index) {
          return result.GetSeasonsToReward(index);
        }
        public Builder SetSeasonsToReward(int index, int value) {
          PrepareBuilder();
          result.seasonsToReward_[index] = value;
          return this;
        }
        public Builder AddSeasonsToReward(int value) {
          PrepareBuilder();
          result.seasonsToReward_.Add(value);
          return this;
        }
        public Builder AddRangeSeasonsToReward(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.seasonsToReward_.Add(values);
          return this;
        }
        public Builder ClearSeasonsToReward() {
          PrepareBuilder();
          result.seasonsToReward_.Clear();
          return this;
        }
        
        public bool HasHash {
          get { return result.hasHash; }
        }
        public int Hash {
          get { return result.Hash; }
          set { SetHash(value); }
        }
        public Builder SetHash(int value) {
          PrepareBuilder();
          result.hasHash = true;
          result.hash_ = value;
          return this;
        }
        public Builder ClearHash() {
          PrepareBuilder();
          result.hasHash = false;
          result.hash_ = 0;
          return this;
        }
        
        public bool HasFirstDraft {
          get { return result.hasFirstDraft; }
        }
        public bool FirstDraft {
          get { return result.FirstDraft; }
          set { SetFirstDraft(value); }
        }
        public Builder SetFirstDraft(bool value) {
          PrepareBuilder();
          result.hasFirstDraft = true;
          result.firstDraft_ = value;
          return this;
        }
        /// <summary>
        /// Boolean fields clear to false, so HasFirstDraft is the only way to tell an unset flag
        /// from false.
        /// </summary>
        public Builder ClearFirstDraft() {
          PrepareBuilder();
          result.hasFirstDraft = false;
          result.firstDraft_ = false;
          return this;
        }
        #endregion
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CustomisationCollectionEvent : pb::GeneratedMessageLite<CustomisationCollectionEvent, CustomisationCollectionEvent.Builder> {
      /// <summary>
      /// The constructor is private to the class; outside code gets instances from DefaultInstance
      /// or from ParseFrom.
      /// </summary>
      private CustomisationCollectionEvent() { }
      private static readonly CustomisationCollectionEvent defaultInstance;
      /// <summary>
      /// WriteTo picks names from this array by position, not by field number: seen is at index 1
      /// and new at index 0.
      /// </summary>
      private static readonly string[] _customisationCollectionEventFieldNames;
      private static readonly uint[] _customisationCollectionEventFieldTags;
      
      /// <summary>
      /// MessageId returns this fixed identifier for every instance of the type.
      /// </summary>
      public const string _messageId = "284b4338-8501-4656-bc91-65c5b2b34e4d";
      /// <summary>
      /// Byte length of each packed list's payload. SerializedSize fills these and WriteTo uses
      /// them as the length prefix.
      /// </summary>
      private int seenMemoizedSerializedSize;
      private int newMemoizedSerializedSize;
      
      public static CustomisationCollectionEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CustomisationCollectionEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CustomisationCollectionEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int SeenFieldNumber = 1;
      /// <summary>
      /// Field 1, a repeated uint32 list; callers see it only through the read-only wrapper that
      /// SeenList returns.
      /// </summary>
      private pbc::PopsicleList<uint> seen_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> SeenList {
        get { return pbc::Lists.AsReadOnly(seen_); }
      }
      public int SeenCount {
        get { return seen_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetSeen(int index) {
        return seen_[index];
      }
      
      public const int NewFieldNumber = 2;
      /// <summary>
      /// Field 2, stored and exposed in the same way as seen_.
      /// </summary>
      private pbc::PopsicleList<uint> new_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> NewList {
        get { return pbc::Lists.AsReadOnly(new_); }
      }
      public int NewCount {
        get { return new_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetNew(int index) {
        return new_[index];
      }
      
      /// <summary>
      /// No field is required, so any instance, including an empty one, is complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills seenMemoizedSerializedSize and
      /// newMemoizedSerializedSize, which the packed writes need, so this order must stay. Empty
      /// lists are skipped, so an empty event writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _customisationCollectionEventFieldNames;
        if (seen_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[1], seenMemoizedSerializedSize, seen_);
        }
        if (new_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[0], newMemoizedSerializedSize, new_);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet; any computed size is 0 or more.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computes the encoded length once and returns the stored value afterwards; nothing in this
      /// class resets the stored value.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            // Sums the varint length of each value. The value 1 takes one byte and 300 takes two,
            // so the list {1, 300} gives a dataSize of 3.
            foreach (uint element in SeenList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // A non-empty packed list adds one tag byte plus the varint length of dataSize: for
            // {1, 300} that is 3 + 1 + 1 = 5 bytes. An empty list adds nothing, which matches
            // WriteTo.
            if (seen_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when it is 0, so WriteTo always sees the value from this pass.
            seenMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in NewList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // The same tag-plus-length cost applies to new_; the tag for field 2 also fits in one
            // byte.
            if (new_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            newMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // XOR ignores order and cancels repeated values: seen {5, 5} hashes like an empty seen
        // list, and a value in seen hashes the same as in new. Equals is stricter, so objects that
        // are equal still share a hash.
        int hash = GetType().GetHashCode();
        foreach(uint i in seen_)
          hash ^= i.GetHashCode();
        foreach(uint i in new_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Returns false for null or any other type, then compares lengths and elements position by
      /// position, so {1, 2} and {2, 1} are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        CustomisationCollectionEvent other = obj as CustomisationCollectionEvent;
        if (other == null) {
          return false;
        }
        if(seen_.Count != other.seen_.Count) {
          return false;
        }
        for (int ix=0; ix < seen_.Count; ix++) {
          if(!seen_[ix].Equals(other.seen_[ix])) return false;
        }
        if(new_.Count != other.new_.Count) {
          return false;
        }
        for (int ix=0; ix < new_.Count; ix++) {
          if(!new_[ix].Equals(other.new_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Writes each list under its field name through PrintField, seen first, then new.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("seen", seen_, writer);
        PrintField("new", new_, writer);
      }
      #region MessageLite helpers
      
      /// <summary>
      /// Merges the bytes into a fresh builder and finishes with BuildParsed. The cast turns
      /// MergeFrom's returned builder back into this Builder type so that BuildParsed can be
      /// reached.
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      /// <summary>
      /// Works like the overload above, but passes an extension registry on to the merge.
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      #endregion
    }
    #endregion
    
  }
}
