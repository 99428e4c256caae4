/*
 * Defines two protobuf-lite message types for player data, each an immutable message class with a
 * copy-on-write nested Builder. GetPlayerInitialDataCmd has no fields and returns a constant
 * MessageId, while PlayerRankInfo has six integer fields, five of which IsInitialized requires.
 * Every static ParseFrom or ParseDelimitedFrom helper creates a Builder, merges the input into it
 * and calls BuildParsed. WriteTo writes the fields, and SerializedSize computes the encoded size
 * and caches it. Each message's static constructor reads the outer class's Descriptor, so the
 * outer static initializer runs before the message is used.
 */
namespace Pelnerix.OMG.Player
{
  using pb = global::Google.ProtocolBuffers;

  public static partial class PlayerPublicProtocol {
    #region Static variables
    /// <summary>
    /// Holds no descriptor: the static constructor assigns null, and the nested messages read it
    /// only to force this class to initialize.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Extension registration
    /// <summary>
    /// These messages declare no extensions, so nothing is added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static PlayerPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GetPlayerInitialDataCmd : pb::GeneratedMessageLite<GetPlayerInitialDataCmd, GetPlayerInitialDataCmd.Builder> {
      /// <summary>
      /// Shared read-only default instance. New builders start from it, and MergeFrom compares
      /// against it by reference to skip work.
      /// </summary>
      private static readonly GetPlayerInitialDataCmd defaultInstance = new GetPlayerInitialDataCmd().MakeReadOnly();
      /// <summary>
      /// Both lookup arrays are empty because the command has no fields, so a field identified by
      /// name can never be resolved while parsing.
      /// </summary>
      private static readonly string[] _getPlayerInitialDataCmdFieldNames = new string[] { };
      private static readonly uint[] _getPlayerInitialDataCmdFieldTags = new uint[] { };
      
      /// <summary>
      /// Constant returned by MessageId; PlayerRankInfo returns null instead.
      /// </summary>
      public const string _messageId = "bde2ec45-03a6-4dcc-83ef-b54949653a20";
      
      /// <summary>
      /// -1 means the size has not been computed yet; any other value is the cached result.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private GetPlayerInitialDataCmd() { }
      
      public static GetPlayerInitialDataCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GetPlayerInitialDataCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GetPlayerInitialDataCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// With no fields there is nothing to be missing, so every instance is initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      /// <summary>
      /// Reading SerializedSize fills the size cache; no bytes are written because the message has
      /// no fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// All instances compare equal, so the hash depends only on the runtime type.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any instance of this type counts as equal because there are no fields to compare; null or
      /// another type gives false.
      /// </summary>
      public override bool Equals(object obj) {
        GetPlayerInitialDataCmd other = obj as GetPlayerInitialDataCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static GetPlayerInitialDataCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same object; whether it may still be changed is tracked by the builder's
      /// resultIsReadOnly flag, not by the message.
      /// </summary>
      private GetPlayerInitialDataCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The new builder shares the prototype until its first change, when PrepareBuilder copies
      /// it.
      /// </summary>
      public static Builder CreateBuilder(GetPlayerInitialDataCmd prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GetPlayerInitialDataCmd, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts by sharing the default instance, marked read-only, so no new message is allocated
        /// until a change is made.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GetPlayerInitialDataCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// True while result may be shared with other code (the default instance, a prototype or an
        /// already built message) and so must not be modified in place.
        /// </summary>
        private bool resultIsReadOnly;
        private GetPlayerInitialDataCmd result;
        
        /// <summary>
        /// Copy-on-write step run before any change. A shared result is replaced by a fresh
        /// instance, and the original's data is merged into it, so the shared object keeps its
        /// values. The flag is cleared before MergeFrom runs because MergeFrom itself calls
        /// PrepareBuilder and would otherwise recurse without end.
        /// </summary>
        private GetPlayerInitialDataCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            GetPlayerInitialDataCmd original = result;
            result = new GetPlayerInitialDataCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override GetPlayerInitialDataCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        /// <summary>
        /// Drops pending changes by pointing back at the shared default instance; the next change
        /// copies it again.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by the clone. A writable one is merged into a new
        /// builder, so the two builders never change each other's message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GetPlayerInitialDataCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.GetPlayerInitialDataCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and marks it read-only again. Any later change through this builder then
        /// goes through PrepareBuilder and copies it, leaving the returned message as it was.
        /// </summary>
        public override GetPlayerInitialDataCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this type take the typed merge; any other message goes to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GetPlayerInitialDataCmd) {
            return MergeFrom((GetPlayerInitialDataCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(GetPlayerInitialDataCmd other) {
          // A reference match with the default instance returns at once. For this empty message,
          // merging anything else only makes the result writable.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.GetPlayerInitialDataCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until ReadTag returns false. A tag of 0 with a field name means the input
        /// named the field instead of numbering it. The name is looked up in the sorted name array,
        /// and because that array is empty here the lookup always fails and the field goes to
        /// ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Ordinal BinarySearch needs the names array sorted ordinally; on an empty array it
              // returns -1, so the else branch is taken.
              int field_ordinal = global::System.Array.BinarySearch(_getPlayerInitialDataCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _getPlayerInitialDataCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it was read as a group, so the method
                // returns without reading further.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
            }
          }
          
          return this;
        }
      }
      /// <summary>
      /// Reading Descriptor makes PlayerPublicProtocol's static constructor run first; the
      /// comparison result is discarded.
      /// </summary>
      static GetPlayerInitialDataCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerRankInfo : pb::GeneratedMessageLite<PlayerRankInfo, PlayerRankInfo.Builder> {
      private static readonly PlayerRankInfo defaultInstance = new PlayerRankInfo().MakeReadOnly();
      /// <summary>
      /// Names are sorted in ordinal order for BinarySearch, and the wire tag for each name sits at
      /// the same index in the next array.
      /// </summary>
      private static readonly string[] _playerRankInfoFieldNames = new string[] { "bestLevel", "ceilXPForLevel", "floorXpForLevel", "level", "rank", "xp" };
      /// <summary>
      /// Each tag is the field number shifted left by three with wire type 0 (varint). For example,
      /// bestLevel is field 6, giving 6 &lt;&lt; 3 = 48, and xp is field 1, giving 8.
      /// </summary>
      private static readonly uint[] _playerRankInfoFieldTags = new uint[] { 48, 32, 24, 16, 40, 8 };
      
      /// <summary>
      /// Each field pairs a has flag with its value. The flag alone decides whether the field is
      /// written, sized, hashed, compared or merged, so an unset field and one holding 0 are
      /// different states.
      /// </summary>
      public const int XpFieldNumber = 1;
      private bool hasXp;
      private int xp_;
      
      public bool HasXp {
        get { return hasXp; }
      }
      public int Xp {
        get { return xp_; }
      }
      
      public const int LevelFieldNumber = 2;
      private bool hasLevel;
      private int level_;
      
      public bool HasLevel {
        get { return hasLevel; }
      }
      public int Level {
        get { return level_; }
      }
      
      public const int FloorXpForLevelFieldNumber = 3;
      private bool hasFloorXpForLevel;
      private int floorXpForLevel_;
      
      public bool HasFloorXpForLevel {
        get { return hasFloorXpForLevel; }
      }
      public int FloorXpForLevel {
        get { return floorXpForLevel_; }
      }
      
      public const int CeilXPForLevelFieldNumber = 4;
      private bool hasCeilXPForLevel;
      private int ceilXPForLevel_;
      
      public bool HasCeilXPForLevel {
        get { return hasCeilXPForLevel; }
      }
      public int CeilXPForLevel {
        get { return ceilXPForLevel_; }
      }
      
      public const int RankFieldNumber = 5;
      private bool hasRank;
      /// <summary>
      /// Rank is the only 64-bit field and the only one that IsInitialized does not require.
      /// </summary>
      private long rank_;
      
      public bool HasRank {
        get { return hasRank; }
      }
      public long Rank {
        get { return rank_; }
      }
      
      public const int BestLevelFieldNumber = 6;
      private bool hasBestLevel;
      private int bestLevel_;
      
      public bool HasBestLevel {
        get { return hasBestLevel; }
      }
      public int BestLevel {
        get { return bestLevel_; }
      }
      
      private int memoizedSerializedSize = -1;
      private PlayerRankInfo() { }
      
      public static PlayerRankInfo DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerRankInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerRankInfo ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Returns null, so unlike GetPlayerInitialDataCmd this message has no identifier.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      /// <summary>
      /// Every field except Rank must be set. A message with xp, level, floor, ceiling and
      /// bestLevel but no rank is initialized; one missing level is not.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasXp) return false;
          if (!hasLevel) return false;
          if (!hasFloorXpForLevel) return false;
          if (!hasCeilXPForLevel) return false;
          if (!hasBestLevel) return false;
          return true;
        }
      }
      /// <summary>
      /// Fields are written in field-number order, but the name array is alphabetical, so each
      /// index is chosen to match: xp is field 1 but name index 5, and bestLevel is field 6 but
      /// index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerRankInfoFieldNames;
        if (hasXp) {
          output.WriteInt32(1, field_names[5], Xp);
        }
        if (hasLevel) {
          output.WriteInt32(2, field_names[3], Level);
        }
        if (hasFloorXpForLevel) {
          output.WriteInt32(3, field_names[2], FloorXpForLevel);
        }
        if (hasCeilXPForLevel) {
          output.WriteInt32(4, field_names[1], CeilXPForLevel);
        }
        if (hasRank) {
          output.WriteInt64(5, field_names[4], Rank);
        }
        if (hasBestLevel) {
          output.WriteInt32(6, field_names[0], BestLevel);
        }
      }
      /// <summary>
      /// Adds the tag size plus the varint value size for each set field, then caches the total.
      /// For example, xp = 100 alone costs one tag byte and one value byte, giving 2. A negative
      /// int32 value takes ten bytes as a varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Xp);
          }
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
          }
          if (hasFloorXpForLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, FloorXpForLevel);
          }
          if (hasCeilXPForLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, CeilXPForLevel);
          }
          if (hasRank) {
            size += pb::CodedOutputStream.ComputeInt64Size(5, Rank);
          }
          if (hasBestLevel) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, BestLevel);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XORs in the hash of each set field only, so equal messages hash alike. A field set to 0
      /// adds 0 and leaves the hash unchanged; Equals still tells it apart from an unset field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasXp) hash ^= xp_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasFloorXpForLevel) hash ^= floorXpForLevel_.GetHashCode();
        if (hasCeilXPForLevel) hash ^= ceilXPForLevel_.GetHashCode();
        if (hasRank) hash ^= rank_.GetHashCode();
        if (hasBestLevel) hash ^= bestLevel_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence flags must match first; values are compared only for fields that both sides have
      /// set.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerRankInfo other = obj as PlayerRankInfo;
        if (other == null) return false;
        if (hasXp != other.hasXp || (hasXp && !xp_.Equals(other.xp_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasFloorXpForLevel != other.hasFloorXpForLevel || (hasFloorXpForLevel && !floorXpForLevel_.Equals(other.floorXpForLevel_))) return false;
        if (hasCeilXPForLevel != other.hasCeilXPForLevel || (hasCeilXPForLevel && !ceilXPForLevel_.Equals(other.ceilXPForLevel_))) return false;
        if (hasRank != other.hasRank || (hasRank && !rank_.Equals(other.rank_))) return false;
        if (hasBestLevel != other.hasBestLevel || (hasBestLevel && !bestLevel_.Equals(other.bestLevel_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints fields in field-number order, passing each has flag together with its value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("xp", hasXp, xp_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("floorXpForLevel", hasFloorXpForLevel, floorXpForLevel_, writer);
        PrintField("ceilXPForLevel", hasCeilXPForLevel, ceilXPForLevel_, writer);
        PrintField("rank", hasRank, rank_, writer);
        PrintField("bestLevel", hasBestLevel, bestLevel_, writer);
      }
      public static PlayerRankInfo ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerRankInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same object; the builder's flag, not the message, records whether it may still
      /// change.
      /// </summary>
      private PlayerRankInfo MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerRankInfo prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerRankInfo, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(PlayerRankInfo cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        private bool resultIsReadOnly;
        private PlayerRankInfo result;
        
        /// <summary>
        /// Same copy-on-write step as the command's builder. Clearing the flag before MergeFrom
        /// keeps MergeFrom's own PrepareBuilder call from recursing, and the original's set fields
        /// are copied into the fresh instance.
        /// </summary>
        private PlayerRankInfo PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerRankInfo original = result;
            result = new PlayerRankInfo();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerRankInfo MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// Shares a read-only result; otherwise copies the writable one, so later changes to either
        /// builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayerRankInfo DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and marks it read-only again, so further changes through this builder
        /// copy it first and leave the returned message unchanged.
        /// </summary>
        public override PlayerRankInfo BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerRankInfo) {
            return MergeFrom((PlayerRankInfo) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only the fields that other has set, so a field set here but unset in other keeps
        /// its value. For example, merging {level 3} into {xp 10, level 1} gives {xp 10, level 3}.
        /// The default instance has nothing set and is skipped.
        /// </summary>
        public override Builder MergeFrom(PlayerRankInfo other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasXp) {
            Xp = other.Xp;
          }
          if (other.HasLevel) {
            Level = other.Level;
          }
          if (other.HasFloorXpForLevel) {
            FloorXpForLevel = other.FloorXpForLevel;
          }
          if (other.HasCeilXPForLevel) {
            CeilXPForLevel = other.CeilXPForLevel;
          }
          if (other.HasRank) {
            Rank = other.Rank;
          }
          if (other.HasBestLevel) {
            BestLevel = other.BestLevel;
          }
          return this;
        }
      }
      /// <summary>
      /// Reading Descriptor makes PlayerPublicProtocol's static constructor run first; the
      /// comparison result is discarded.
      /// </summary>
      static PlayerRankInfo() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
  }
}
