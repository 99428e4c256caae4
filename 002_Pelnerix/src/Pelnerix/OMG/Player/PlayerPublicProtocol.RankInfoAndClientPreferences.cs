/*
 * Holds two Protocol Buffers lite message types and the parsing half of a third: player rank
 * figures (experience, level, level bounds, rank, best level) and per-client preferences (last
 * deck ids, last game type, per-god lists). The PlayerRankInfo builder reads a coded stream tag by
 * tag into has-flag/value pairs on its pending result, and its setters and clearers change those
 * same pairs. ClientPreferences and its nested Custom message are read-only once built; callers
 * obtain them through static ParseFrom overloads that create a Builder, merge the input and call
 * BuildParsed. Serialization first computes and memoizes the byte size, then writes the fields
 * that are present in field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerRankInfo : pb::GeneratedMessageLite<PlayerRankInfo, PlayerRankInfo.Builder> {
      
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerRankInfo, Builder> {

        /// <summary>
        /// Uses the empty extension registry, so any extension data in the input is handled like
        /// any other unrecognized field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads until the input ends or an end-group tag appears. Each tag is the field number
        /// shifted left three bits, ORed with the wire type: 8 is field 1 as a varint and 40 is
        /// field 5 as a varint. A field that appears twice keeps its last value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Called before result is touched, as every setter and clearer below also does.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a name means the input identified the field by name. The name is
            // found by ordinal binary search, so _playerRankInfoFieldNames must stay sorted
            // ordinally, with _playerRankInfoFieldTags in the same order.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerRankInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerRankInfoFieldTags[field_ordinal];
              else {
                // Unrecognized names are passed to ParseUnknownField, and continue skips the
                // switch so they never reach case 0.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never a valid field tag, so reaching this case makes parsing fail.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is nested as a group, so parsing
                // returns and leaves the rest of the input to the enclosing reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Field numbers not listed below, and known numbers sent with a different wire
                // type (for example Xp sent as length-delimited instead of tag 8), fall here
                // rather than stopping the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 stores the value in the field through ref, and its return value
                // becomes the has flag.
                result.hasXp = input.ReadInt32(ref result.xp_);
                break;
              }
              case 16: {
                result.hasLevel = input.ReadInt32(ref result.level_);
                break;
              }
              case 24: {
                result.hasFloorXpForLevel = input.ReadInt32(ref result.floorXpForLevel_);
                break;
              }
              case 32: {
                result.hasCeilXPForLevel = input.ReadInt32(ref result.ceilXPForLevel_);
                break;
              }
              case 40: {
                // Rank is the only 64-bit field: field 5, tag 40 = 5 << 3 | 0.
                result.hasRank = input.ReadInt64(ref result.rank_);
                break;
              }
              case 48: {
                result.hasBestLevel = input.ReadInt32(ref result.bestLevel_);
                break;
              }
            }
          }
                    
          return this;
        }
        
        
        #region Properties
        /// <summary>
        /// Has reports whether Xp was set or parsed, because Xp alone returns 0 for both "unset"
        /// and "set to 0".
        /// </summary>
        public bool HasXp {
          get { return result.hasXp; }
        }
        public int Xp {
          get { return result.Xp; }
          set { SetXp(value); }
        }
        /// <summary>
        /// Sets the flag and the value together so the field is serialized. Returns the builder so
        /// calls can be chained.
        /// </summary>
        public Builder SetXp(int value) {
          PrepareBuilder();
          result.hasXp = true;
          result.xp_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets both the flag and the value, so the field is left out of output, not
        /// written as 0.
        /// </summary>
        public Builder ClearXp() {
          PrepareBuilder();
          result.hasXp = false;
          result.xp_ = 0;
          return this;
        }
        
        public bool HasLevel {
          get { return result.hasLevel; }
        }
        public int Level {
          get { return result.Level; }
          set { SetLevel(value); }
        }
        public Builder SetLevel(int value) {
          PrepareBuilder();
          result.hasLevel = true;
          result.level_ = value;
          return this;
        }
        public Builder ClearLevel() {
          PrepareBuilder();
          result.hasLevel = false;
          result.level_ = 0;
          return this;
        }
        
        public bool HasFloorXpForLevel {
          get { return result.hasFloorXpForLevel; }
        }
        public int FloorXpForLevel {
          get { return result.FloorXpForLevel; }
          set { SetFloorXpForLevel(value); }
        }
        public Builder SetFloorXpForLevel(int value) {
          PrepareBuilder();
          result.hasFloorXpForLevel = true;
          result.floorXpForLevel_ = value;
          return this;
        }
        public Builder ClearFloorXpForLevel() {
          PrepareBuilder();
          result.hasFloorXpForLevel = false;
          result.floorXpForLevel_ = 0;
          return this;
        }
        
        public bool HasCeilXPForLevel {
          get { return result.hasCeilXPForLevel; }
        }
        public int CeilXPForLevel {
          get { return result.CeilXPForLevel; }
          set { SetCeilXPForLevel(value); }
        }
        public Builder SetCeilXPForLevel(int value) {
          PrepareBuilder();
          result.hasCeilXPForLevel = true;
          result.ceilXPForLevel_ = value;
          return this;
        }
        public Builder ClearCeilXPForLevel() {
          PrepareBuilder();
          result.hasCeilXPForLevel = false;
          result.ceilXPForLevel_ = 0;
          return this;
        }
        
        public bool HasRank {
          get { return result.hasRank; }
        }
        public long Rank {
          get { return result.Rank; }
          set { SetRank(value); }
        }
        /// <summary>
        /// Same pattern as the 32-bit setters, but the value is a long to match the int64 wire
        /// field.
        /// </summary>
        public Builder SetRank(long value) {
          PrepareBuilder();
          result.hasRank = true;
          result.rank_ = value;
          return this;
        }
        public Builder ClearRank() {
          PrepareBuilder();
          result.hasRank = false;
          result.rank_ = 0L;
          return this;
        }
        
        public bool HasBestLevel {
          get { return result.hasBestLevel; }
        }
        public int BestLevel {
          get { return result.BestLevel; }
          set { SetBestLevel(value); }
        }
        public Builder SetBestLevel(int value) {
          PrepareBuilder();
          result.hasBestLevel = true;
          result.bestLevel_ = value;
          return this;
        }
        public Builder ClearBestLevel() {
          PrepareBuilder();
          result.hasBestLevel = false;
          result.bestLevel_ = 0;
          return this;
        }
        #endregion
        
      }
    }
    #endregion
    
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ClientPreferences : pb::GeneratedMessageLite<ClientPreferences, ClientPreferences.Builder>  {
      /// <summary>
      /// The constructor is private, so instances come only from the default instance or from a
      /// Builder.
      /// </summary>
      private ClientPreferences() { }
      /// <summary>
      /// The shared default instance has its lists frozen, so nobody can add elements to the object
      /// every unset message points to.
      /// </summary>
      private static readonly ClientPreferences defaultInstance = new ClientPreferences().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal order, so uppercase "LastGameType" sorts before the lowercase names.
      /// Each tag sits at the same index as its name: 32 = field 4 &lt;&lt; 3 | 0 (varint enum), 42
      /// = field 5 &lt;&lt; 3 | 2 (length-delimited), 26 = field 3, 10 = field 1 and 50 = field 6,
      /// all length-delimited. WriteTo reads names by index, so reordering this array changes the
      /// names it writes.
      /// </summary>
      private static readonly string[] _clientPreferencesFieldNames = new string[] { "LastGameType", "customsByGod", "lastDungeonDeckId", "lastSelectedDeckId", "selectedDecksByGod" };
      private static readonly uint[] _clientPreferencesFieldTags = new uint[] { 32, 42, 26, 10, 50 };

      public const int LastSelectedDeckIdFieldNumber = 1;
      private bool hasLastSelectedDeckId;
      private global::Pelnerix.Spin.CommonMessages.Uuid lastSelectedDeckId_;
      public bool HasLastSelectedDeckId {
        get { return hasLastSelectedDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid LastSelectedDeckId {
        // When unset, returns the shared default Uuid instead of null. HasLastSelectedDeckId is
        // the only way to tell "unset" apart from "set to an empty Uuid".
        get { return lastSelectedDeckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public const int LastDungeonDeckIdFieldNumber = 3;
      private bool hasLastDungeonDeckId;
      private global::Pelnerix.Spin.CommonMessages.Uuid lastDungeonDeckId_;
      public bool HasLastDungeonDeckId {
        get { return hasLastDungeonDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid LastDungeonDeckId {
        get { return lastDungeonDeckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public const int LastGameTypeFieldNumber = 4;
      private bool hasLastGameType;
      /// <summary>
      /// Starts as RANDOM_RANKED, so LastGameType returns that value even when HasLastGameType is
      /// false.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.GameType lastGameType_ = global::Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
      public bool HasLastGameType {
        get { return hasLastGameType; }
      }
      public global::Pelnerix.OMG.Games.Common.GameType LastGameType {
        get { return lastGameType_; }
      }

      public const int CustomsByGodFieldNumber = 5;
      /// <summary>
      /// Repeated field 5. The list is frozen by MakeReadOnly, which the default instance calls.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod> customsByGod_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod>();
      /// <summary>
      /// Returns the backing list itself, typed as IList, not a copy.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod> CustomsByGodList {
        get { return customsByGod_; }
      }
      public int CustomsByGodCount {
        get { return customsByGod_.Count; }
      }
      /// <summary>
      /// The index must be below CustomsByGodCount.
      /// </summary>
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod GetCustomsByGod(int index) {
        return customsByGod_[index];
      }

      public const int SelectedDecksByGodFieldNumber = 6;
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod> selectedDecksByGod_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod>();
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod> SelectedDecksByGodList {
        get { return selectedDecksByGod_; }
      }
      public int SelectedDecksByGodCount {
        get { return selectedDecksByGod_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod GetSelectedDecksByGod(int index) {
        return selectedDecksByGod_[index];
      }

      /// <summary>
      /// -1 marks "not computed yet". Caching is sound because a built message's fields do not
      /// change afterwards.
      /// </summary>
      private int memoizedSerializedSize = -1;

      public static ClientPreferences DefaultInstance {
        get { return defaultInstance; }
      }

      public override ClientPreferences DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override ClientPreferences ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return null; }
      }

      /// <summary>
      /// Every field here is optional or repeated, so only nested messages are checked: a Uuid that
      /// is present, and every list element. The first one that is not initialized returns false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasLastSelectedDeckId) {
            if (!LastSelectedDeckId.IsInitialized) {
              return false;
            }
          }
          if (HasLastDungeonDeckId) {
            if (!LastDungeonDeckId.IsInitialized) {
              return false;
            }
          }
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod element in CustomsByGodList) {
            if (!element.IsInitialized) {
              return false;
            }
          }
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod element in SelectedDecksByGodList) {
            if (!element.IsInitialized) {
              return false;
            }
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize computes and caches the sizes, including those of nested messages
        // through ComputeMessageSize, before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _clientPreferencesFieldNames;
        if (hasLastSelectedDeckId) {
          // Index 3 in the sorted name array is "lastSelectedDeckId". The index must track the
          // order of _clientPreferencesFieldNames.
          output.WriteMessage(1, field_names[3], LastSelectedDeckId);
        }
        if (hasLastDungeonDeckId) {
          output.WriteMessage(3, field_names[2], LastDungeonDeckId);
        }
        if (hasLastGameType) {
          // The enum is passed both as its number, which is what goes on the wire, and as its
          // value for name-based output.
          output.WriteEnum(4, field_names[0], (int) LastGameType, LastGameType);
        }
        // Empty lists write nothing. Otherwise each element is written as its own tag-5
        // length-delimited record.
        if (customsByGod_.Count > 0) {
          output.WriteMessageArray(5, field_names[1], customsByGod_);
        }
        if (selectedDecksByGod_.Count > 0) {
          output.WriteMessageArray(6, field_names[4], selectedDecksByGod_);
        }
      }

      /// <summary>
      /// Adds up tag and payload bytes for the fields that are present. For example, an enum whose
      /// number is 1 adds 2 bytes: one for tag 32 and one for the varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasLastSelectedDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, LastSelectedDeckId);
          }
          if (hasLastDungeonDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, LastDungeonDeckId);
          }
          if (hasLastGameType) {
            size += pb::CodedOutputStream.ComputeEnumSize(4, (int) LastGameType);
          }
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod element in CustomsByGodList) {
            size += pb::CodedOutputStream.ComputeMessageSize(5, element);
          }
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod element in SelectedDecksByGodList) {
            size += pb::CodedOutputStream.ComputeMessageSize(6, element);
          }
          // Stored so that later calls, including the one at the start of WriteTo, return at once.
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR combines the type hash with each present field and every list element. Equal messages
      /// (see Equals) therefore hash the same. A list with its elements reordered also gives the
      /// same hash, though Equals treats the two as different.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLastSelectedDeckId) hash ^= lastSelectedDeckId_.GetHashCode();
        if (hasLastDungeonDeckId) hash ^= lastDungeonDeckId_.GetHashCode();
        if (hasLastGameType) hash ^= lastGameType_.GetHashCode();
        foreach(var i in customsByGod_)
          hash ^= i.GetHashCode();
        foreach(var i in selectedDecksByGod_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Has flags must match, and values are compared only when set, so two unset fields are equal
      /// whatever they hold. Lists must match in count and element by element in order.
      /// </summary>
      public override bool Equals(object obj) {
        ClientPreferences other = obj as ClientPreferences;
        if (other == null) return false;
        if (hasLastSelectedDeckId != other.hasLastSelectedDeckId || (hasLastSelectedDeckId && !lastSelectedDeckId_.Equals(other.lastSelectedDeckId_))) return false;
        if (hasLastDungeonDeckId != other.hasLastDungeonDeckId || (hasLastDungeonDeckId && !lastDungeonDeckId_.Equals(other.lastDungeonDeckId_))) return false;
        if (hasLastGameType != other.hasLastGameType || (hasLastGameType && !lastGameType_.Equals(other.lastGameType_))) return false;
        if(customsByGod_.Count != other.customsByGod_.Count) return false;
        for(int ix=0; ix < customsByGod_.Count; ix++)
          if(!customsByGod_[ix].Equals(other.customsByGod_[ix])) return false;
        if(selectedDecksByGod_.Count != other.selectedDecksByGod_.Count) return false;
        for(int ix=0; ix < selectedDecksByGod_.Count; ix++)
          if(!selectedDecksByGod_[ix].Equals(other.selectedDecksByGod_[ix])) return false;
        return true;
      }

      /// <summary>
      /// The has flag is passed with each optional field so that only present fields are printed.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("lastSelectedDeckId", hasLastSelectedDeckId, lastSelectedDeckId_, writer);
        PrintField("lastDungeonDeckId", hasLastDungeonDeckId, lastDungeonDeckId_, writer);
        PrintField("LastGameType", hasLastGameType, lastGameType_, writer);
        PrintField("customsByGod", customsByGod_, writer);
        PrintField("selectedDecksByGod", selectedDecksByGod_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a new Builder, a merge of the input, then
      /// BuildParsed to get the finished message.
      /// </summary>
      public static ClientPreferences ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientPreferences ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientPreferences ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ClientPreferences ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ClientPreferences ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientPreferences ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited parsing reads a length prefix first, so several messages can be stored one after
      /// another in one stream.
      /// </summary>
      public static ClientPreferences ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ClientPreferences ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ClientPreferences ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ClientPreferences ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both repeated lists in place and returns this so it can be used in the default
      /// instance's initializer.
      /// </summary>
      private ClientPreferences MakeReadOnly() {
        customsByGod_.MakeReadOnly();
        selectedDecksByGod_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Starts a builder from this message's values through the prototype constructor.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ClientPreferences prototype) {
        return new Builder(prototype);
      }

      static ClientPreferences() {
        // Accessing PlayerPublicProtocol.Descriptor runs that class's static initialization before
        // any ClientPreferences is used. The comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Custom : pb::GeneratedMessageLite<Custom, Custom.Builder>  {
          private Custom() { }
          private static readonly Custom defaultInstance = new Custom().MakeReadOnly();
          /// <summary>
          /// "customId" sorts before "customSlotType". Their tags are 16 = field 2 &lt;&lt; 3 | 0
          /// and 8 = field 1 &lt;&lt; 3 | 0, both varints.
          /// </summary>
          private static readonly string[] _customFieldNames = new string[] { "customId", "customSlotType" };
          private static readonly uint[] _customFieldTags = new uint[] { 16, 8 };
          
          public const int CustomSlotTypeFieldNumber = 1;
          private bool hasCustomSlotType;
          /// <summary>
          /// The slot type is kept as a plain int on the wire (int32), with no enum mapping.
          /// </summary>
          private int customSlotType_;
          public bool HasCustomSlotType {
            get { return hasCustomSlotType; }
          }
          public int CustomSlotType {
            get { return customSlotType_; }
          }
          
          public const int CustomIdFieldNumber = 2;
          private bool hasCustomId;
          private uint customId_;
          public bool HasCustomId {
            get { return hasCustomId; }
          }
          /// <summary>
          /// uint is not CLS-compliant, so the attribute marks this property as outside CLS rules.
          /// </summary>
          [global::System.CLSCompliant(false)]
          public uint CustomId {
            get { return customId_; }
          }
          
          private int memoizedSerializedSize = -1;
          
          public static Custom DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Custom DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Custom ThisMessage {
            get { return this; }
          }
          
          public override string MessageId {
            get { return null; }
          }

          /// <summary>
          /// Both fields are required: a Custom without either one is not initialized, and that in
          /// turn makes any message that checks it report not initialized.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasCustomSlotType) return false;
              if (!hasCustomId) return false;
              return true;
            }
          }
          
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _customFieldNames;
            if (hasCustomSlotType) {
              // Index 1 in the sorted name array is "customSlotType", even though it is field 1.
              output.WriteInt32(1, field_names[1], CustomSlotType);
            }
            if (hasCustomId) {
              output.WriteUInt32(2, field_names[0], CustomId);
            }
          }
          
          /// <summary>
          /// Example: slot type 3 and id 300 give 2 bytes (tag plus one varint byte) plus 3 bytes
          /// (tag plus two varint bytes, since 300 needs more than 7 bits), so 5 in total. A
          /// negative slot type takes 10 varint bytes under int32 encoding.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasCustomSlotType) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, CustomSlotType);
              }
              if (hasCustomId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, CustomId);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          /// <summary>
          /// Only present fields are mixed into the hash, matching Equals, which ignores values
          /// whose has flag is false.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasCustomSlotType) hash ^= customSlotType_.GetHashCode();
            if (hasCustomId) hash ^= customId_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// A field counts as different when its presence differs, even if the stored values
          /// match.
          /// </summary>
          public override bool Equals(object obj) {
            Custom other = obj as Custom;
            if (other == null) return false;
            if (hasCustomSlotType != other.hasCustomSlotType || (hasCustomSlotType && !customSlotType_.Equals(other.customSlotType_))) return false;
            if (hasCustomId != other.hasCustomId || (hasCustomId && !customId_.Equals(other.customId_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("customSlotType", hasCustomSlotType, customSlotType_, writer);
            PrintField("customId", hasCustomId, customId_, writer);
          }
          /// <summary>
          /// Parses through a new Builder and BuildParsed, like the ClientPreferences overloads.
          /// </summary>
          public static Custom ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Custom ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Custom ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Custom ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
        }
        
      }
      #endregion
    }
    #endregion

  }
}

#endregion Designer generated code
