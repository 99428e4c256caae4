/*
 * Protocol buffer lite message types for game data: a board Location that may nest a CellCoord, a
 * CellCoord with required x and y, and a ValueModification holding before, change and after
 * integers, plus the enums these and other code use. Each message is immutable once built; its
 * nested Builder holds one result instance and a read-only flag, and copies that instance on the
 * first change after sharing it. Parsing goes ParseFrom to a fresh Builder, then MergeFrom reads
 * tags into the result, then BuildParsed. Serializing goes through WriteTo, which writes only the
 * fields whose presence flag is set, sized by the memoized SerializedSize. Each message's static
 * constructor reads Common.Descriptor so that Common's static constructor has run first.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Common {
    #region Static variables
    /// <summary>
    /// Set only by the static constructor below, to null. The message static constructors read it
    /// just to force that constructor to run.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so the registry passed in is returned to the caller unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Enums
    /// <summary>
    /// Member values are the numbers carried on the wire, so renumbering a member breaks data
    /// exchanged with peers that keep the old numbers. No member is 0, so default(GameType) matches
    /// no name.
    /// </summary>
    public enum GameType {
      RANDOM_RANKED = 1,
      RANDOM_UNRANKED = 2,
      VERSUS_IA = 3,
      DRAFT = 4,
      TUTORIAL_STEP_1 = 5,
      TUTORIAL_STEP_2 = 6,
      TUTORIAL_STEP_3 = 7,
      FRIENDLY = 8,
      DUNGEON_ROOM = 9,
      UNLOCK_ECAFLIP = 10,
      UNLOCK_ENIRIPSA = 11,
      UNLOCK_SACRIER = 12,
      UNLOCK_XELOR = 13,
      UNLOCK_SRAM = 14,
      UNLOCK_SADIDA = 15,
      UNLOCK_CRA = 16,
      UNLOCK_ENUTROF = 17,
      RANDOM_RANKED_VS_HIDDEN_AI = 97,
      RANDOM_UNRANKED_VS_HIDDEN_AI = 98,
      IA_VS_IA = 99,
    }
    
    /// <summary>
    /// Like the other enums here, it starts at 1, so a zero-initialized MovementType field holds no
    /// named value.
    /// </summary>
    public enum MovementType {
      WALK = 1,
      RUN = 2,
      TELEPORT = 3,
      SLIDE = 4,
    }
    
    /// <summary>
    /// The numbers need not be contiguous; a parsed value is matched by number, not by position in
    /// the list.
    /// </summary>
    public enum DraftStep {
      INTRODUCTION_VIDEO = 1,
      ENTRANCE_PURCHASE = 2,
      GOD_CHOICE = 3,
      DECK_BUILDING = 4,
      READY_TO_FIGHT = 5,
      MATCHMAKING = 6,
      DRAFT_RESULT = 7,
      FIGHT_DONE = 999,
    }
    
    /// <summary>
    /// Wire numbers again; keep them stable when adding members.
    /// </summary>
    public enum TriggerableCapacityType {
      ON_SOMETHING = 1,
      ON_DEATH = 2,
      ON_DEATH_BLOW = 3,
      ON_HIT = 4,
      WHEN_WOUNDED = 5,
    }
    #endregion
    #region Static constuctor
    /// <summary>
    /// Runs before any member of Common is used. The nested messages trigger it by touching
    /// Descriptor in their own static constructors.
    /// </summary>
    static Common() {
      Descriptor = null;
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Location : pb::GeneratedMessageLite<Location, Location.Builder> {
      /// <summary>
      /// Private, so outside code gets instances only through DefaultInstance, the parse methods or
      /// a Builder.
      /// </summary>
      private Location() { }
      /// <summary>
      /// Shared empty message. Builders start from it and only copy it when a field is first set,
      /// so a Builder that is never changed allocates no Location.
      /// </summary>
      private static readonly Location defaultInstance = new Location().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal sorted order because the parser looks names up with Array.BinarySearch.
      /// Moving an entry breaks that search and its pairing with the tag array below.
      /// </summary>
      private static readonly string[] _locationFieldNames = new string[] { "cell", "columnIndex", "locType", "rowIndex" };
      /// <summary>
      /// Parallel to the name array: entry i is the wire tag for name i, computed as field number
      /// &lt;&lt; 3 | wire type. Example: cell is field 2, length-delimited (type 2), so (2
      /// &lt;&lt; 3) | 2 = 18; locType is field 1, varint, so 8.
      /// </summary>
      private static readonly uint[] _locationFieldTags = new uint[] { 18, 32, 8, 24 };
      
      public static Location DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Location DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override Location ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// No message id is declared, so null is returned.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// The first member, FIRST_PLAYER_GOD, is what LocType reports while the field is unset.
        /// </summary>
        public enum LocationType {
          FIRST_PLAYER_GOD = 1,
          SECOND_PLAYER_GOD = 2,
          CELL = 3,
          ROW = 4,
          COLUMN = 5,
        }
        
      }
      #endregion
      
      public const int LocTypeFieldNumber = 1;
      private bool hasLocType;
      /// <summary>
      /// Starts at the enum's first member, so an unset LocType reads as FIRST_PLAYER_GOD. Use
      /// HasLocType to tell "unset" from "set to that value".
      /// </summary>
      private Common.Location.Types.LocationType locType_ = Common.Location.Types.LocationType.FIRST_PLAYER_GOD;
      public bool HasLocType {
        get { return hasLocType; }
      }
      public Common.Location.Types.LocationType LocType {
        get { return locType_; }
      }
      
      public const int CellFieldNumber = 2;
      private bool hasCell;
      /// <summary>
      /// May be null while hasCell is false, and is null again after ClearCell. Read it through
      /// Cell, which never returns null.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.CellCoord cell_;
      public bool HasCell {
        get { return hasCell; }
      }
      public global::Pelnerix.OMG.Games.Common.CellCoord Cell {
        // Falls back to the empty CellCoord, so callers can read Cell.X without a null check. That
        // gives 0 even when nothing was set.
        get { return cell_ ?? global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance; }
      }
      
      public const int RowIndexFieldNumber = 3;
      private bool hasRowIndex;
      private int rowIndex_;
      public bool HasRowIndex {
        get { return hasRowIndex; }
      }
      public int RowIndex {
        get { return rowIndex_; }
      }
      
      public const int ColumnIndexFieldNumber = 4;
      private bool hasColumnIndex;
      private int columnIndex_;
      public bool HasColumnIndex {
        get { return hasColumnIndex; }
      }
      public int ColumnIndex {
        get { return columnIndex_; }
      }
      
      /// <summary>
      /// Only locType is required. A present cell must itself have both x and y; rowIndex and
      /// columnIndex may be left out.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLocType) return false;
          if (HasCell)
            if (!Cell.IsInitialized) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields go out in field-number order 1 to 4. The name indices follow the sorted name array,
      /// not field order: locType is names[2], cell is names[0], rowIndex is names[3], columnIndex
      /// is names[1].
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _locationFieldNames;
        if (hasLocType) {
          output.WriteEnum(1, field_names[2], (int) LocType, LocType);
        }
        if (hasCell) {
          output.WriteMessage(2, field_names[0], Cell);
        }
        if (hasRowIndex) {
          output.WriteInt32(3, field_names[3], RowIndex);
        }
        if (hasColumnIndex) {
          output.WriteInt32(4, field_names[1], ColumnIndex);
        }
      }
      
      /// <summary>
      /// -1 means "not yet computed". An encoded size is never negative, so the sentinel cannot
      /// clash with a real size; the first read computes the size and stores it.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLocType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) LocType);
          }
          if (hasCell) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Cell);
          }
          if (hasRowIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, RowIndex);
          }
          if (hasColumnIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, ColumnIndex);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in each present field, so two Locations that are
      /// Equal also hash equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLocType) hash ^= LocType.GetHashCode();
        if (hasCell) hash ^= Cell.GetHashCode();
        if (hasRowIndex) hash ^= RowIndex.GetHashCode();
        if (hasColumnIndex) hash ^= ColumnIndex.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match as well as value. A Location with rowIndex unset is not equal to one
      /// with rowIndex set to 0, even though both report RowIndex as 0.
      /// </summary>
      public override bool Equals(object obj) {
        Location other = obj as Location;
        if (other == null) return false;
        if (hasLocType != other.hasLocType || (hasLocType && !LocType.Equals(other.LocType))) return false;
        if (hasCell != other.hasCell || (hasCell && !Cell.Equals(other.Cell))) return false;
        if (hasRowIndex != other.hasRowIndex || (hasRowIndex && !RowIndex.Equals(other.RowIndex))) return false;
        if (hasColumnIndex != other.hasColumnIndex || (hasColumnIndex && !ColumnIndex.Equals(other.ColumnIndex))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes the raw cell_, not Cell, so an absent cell is printed from the null field along
      /// with its false presence flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("locType", hasLocType, locType_, writer);
        PrintField("cell", hasCell, cell_, writer);
        PrintField("rowIndex", hasRowIndex, rowIndex_, writer);
        PrintField("columnIndex", hasColumnIndex, columnIndex_, writer);
      }
      
      /// <summary>
      /// Each overload makes a fresh Builder, merges the input into it, and finishes with
      /// BuildParsed. A failure inside the merge surfaces as an exception, and no partial Location
      /// is returned.
      /// </summary>
      public static Location ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static Location ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Location ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static Location ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static Location ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static Location ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first and then that many bytes, so several messages can be read back
      /// to back from one stream.
      /// </summary>
      public static Location ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static Location ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Location ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static Location ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. What keeps a built message from changing is the Builder's
      /// resultIsReadOnly flag, which forces a copy before any later change.
      /// </summary>
      private Location MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Passes this as the prototype without copying; the copy is made only when the new Builder
      /// first changes a field.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Location prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Location, Builder> {
        /// <summary>
        /// True while result is shared, either as DefaultInstance, as a prototype, or as a message
        /// already handed out by BuildPartial. Every mutator calls PrepareBuilder first, so a
        /// shared instance is never written.
        /// </summary>
        private bool resultIsReadOnly;
        private Location result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts shared on the empty message, so an unused Builder costs no allocation.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(Location cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) runs, because
        /// MergeFrom calls PrepareBuilder again; with the flag still true it would keep copying.
        /// MergeFrom also returns at once when original is the empty default.
        /// </summary>
        private Location PrepareBuilder() {
          if (resultIsReadOnly) {
            Location original = result;
            result = new Location();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Location MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the current result and goes back to the shared empty message, without clearing
        /// field by field.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared by the clone too. A private, mutable result is copied
        /// through MergeFrom, so later edits to one Builder never show in the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override Location DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.Common.Location.DefaultInstance;
          }
        }
        
        /// <summary>
        /// Does not check IsInitialized, so missing required fields are allowed. Setting the flag
        /// makes the next mutation copy first, so the returned Location stays unchanged.
        /// </summary>
        public override Location BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Routes a Location to the typed merge; any other message type is left to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Location) {
            return MergeFrom((Location) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies only the fields that other has present and merges its cell instead of replacing
        /// it. Merging the empty default changes nothing and skips the copy in PrepareBuilder.
        /// </summary>
        public override Builder MergeFrom(Location other) {
          if (other == global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLocType) {
            LocType = other.LocType;
          }
          if (other.HasCell) {
            MergeCell(other.Cell);
          }
          if (other.HasRowIndex) {
            RowIndex = other.RowIndex;
          }
          if (other.HasColumnIndex) {
            ColumnIndex = other.ColumnIndex;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag by tag until ReadTag reports the end of input. Later occurrences of a scalar
        /// field overwrite earlier ones, and repeated cell entries are merged together.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a name means the input identified the field by name. The name is
            // turned into its wire tag through the sorted name array, and unmatched names go to
            // ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_locationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _locationFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Tag 0 with no name cannot be a real field, so the input is rejected.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is being read as a group. Other
                // unknown tags are handed to ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1, locType, as a varint enum. Only when ReadEnum maps the number to a
              // LocationType member are the value and hasLocType stored.
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.Location.Types.LocationType> enumMap =
                  new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.Location.Types.LocationType>();
                if (input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.locType_ = (global::Pelnerix.OMG.Games.Common.Location.Types.LocationType) enumValue.Number;
                  result.hasLocType = true;
                } else if (unknown is int) {
                }
                break;
              }
              // Field 2, cell. A cell already read is merged with the new one, so x from one
              // occurrence and y from a later one combine. BuildPartial skips the required-field
              // check here; the outer IsInitialized checks Cell later.
              case 18: {
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCell) {
                  subBuilder.MergeFrom(Cell);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Cell = subBuilder.BuildPartial();
                break;
              }
              case 24: {
                // ReadInt32 writes straight into the field and its boolean result becomes the
                // presence flag.
                result.hasRowIndex = input.ReadInt32(ref result.rowIndex_);
                break;
              }
              case 32: {
                result.hasColumnIndex = input.ReadInt32(ref result.columnIndex_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasLocType {
          get { return result.hasLocType; }
        }
        public global::Pelnerix.OMG.Games.Common.Location.Types.LocationType LocType {
          get { return result.LocType; }
          set { SetLocType(value); }
        }
        /// <summary>
        /// Any member value is stored as given; it is not checked against LocationType.
        /// </summary>
        public Builder SetLocType(global::Pelnerix.OMG.Games.Common.Location.Types.LocationType value) {
          PrepareBuilder();
          result.hasLocType = true;
          result.locType_ = value;
          return this;
        }
        /// <summary>
        /// Restores the unset default as well as the flag, so LocType reads FIRST_PLAYER_GOD
        /// afterwards.
        /// </summary>
        public Builder ClearLocType() {
          PrepareBuilder();
          result.hasLocType = false;
          result.locType_ = global::Pelnerix.OMG.Games.Common.Location.Types.LocationType.FIRST_PLAYER_GOD;
          return this;
        }
        
        public bool HasCell {
          get { return result.hasCell; }
        }
        public global::Pelnerix.OMG.Games.Common.CellCoord Cell {
          get { return result.Cell; }
          set { SetCell(value); }
        }
        public Builder SetCell(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          // A null cell is rejected before PrepareBuilder, so a failed call leaves the Builder
          // untouched.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCell = true;
          result.cell_ = value;
          return this;
        }
        /// <summary>
        /// Builds the nested value now with Build, unlike the parse path, which uses BuildPartial.
        /// </summary>
        public Builder SetCell(global::Pelnerix.OMG.Games.Common.CellCoord.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasCell = true;
          result.cell_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges field by field into an existing non-default cell, otherwise takes value as is.
        /// Example: existing cell (x 1, y 2) merged with a value that has only y 5 gives (x 1, y
        /// 5).
        /// </summary>
        public Builder MergeCell(global::Pelnerix.OMG.Games.Common.CellCoord value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasCell &&
            result.cell_ != global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) {
            result.cell_ = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder(result.cell_).MergeFrom(value).BuildPartial();
          } else {
            result.cell_ = value;
          }
          result.hasCell = true;
          return this;
        }
        /// <summary>
        /// Nulls the field; Cell still returns the empty CellCoord afterwards.
        /// </summary>
        public Builder ClearCell() {
          PrepareBuilder();
          result.hasCell = false;
          result.cell_ = null;
          return this;
        }
        
        public bool HasRowIndex {
          get { return result.hasRowIndex; }
        }
        public int RowIndex {
          get { return result.RowIndex; }
          set { SetRowIndex(value); }
        }
        /// <summary>
        /// Any int is accepted, negative included. No range check is made against a board size
        /// here.
        /// </summary>
        public Builder SetRowIndex(int value) {
          PrepareBuilder();
          result.hasRowIndex = true;
          result.rowIndex_ = value;
          return this;
        }
        public Builder ClearRowIndex() {
          PrepareBuilder();
          result.hasRowIndex = false;
          result.rowIndex_ = 0;
          return this;
        }
        
        public bool HasColumnIndex {
          get { return result.hasColumnIndex; }
        }
        public int ColumnIndex {
          get { return result.ColumnIndex; }
          set { SetColumnIndex(value); }
        }
        public Builder SetColumnIndex(int value) {
          PrepareBuilder();
          result.hasColumnIndex = true;
          result.columnIndex_ = value;
          return this;
        }
        public Builder ClearColumnIndex() {
          PrepareBuilder();
          result.hasColumnIndex = false;
          result.columnIndex_ = 0;
          return this;
        }
      }
      
      /// <summary>
      /// Reading Descriptor forces Common's static constructor to run before Location is first
      /// used. The comparison result is discarded.
      /// </summary>
      static Location() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CellCoord : pb::GeneratedMessageLite<CellCoord, CellCoord.Builder> {
      /// <summary>
      /// Same pattern as Location: a private constructor plus a shared empty default instance.
      /// </summary>
      private CellCoord() { }
      private static readonly CellCoord defaultInstance = new CellCoord().MakeReadOnly();
      /// <summary>
      /// "x" sorts before "y", so the binary search works. The tags are x field 1 and y field 2,
      /// both varints: 1 &lt;&lt; 3 = 8 and 2 &lt;&lt; 3 = 16.
      /// </summary>
      private static readonly string[] _cellCoordFieldNames = new string[] { "x", "y" };
      private static readonly uint[] _cellCoordFieldTags = new uint[] { 8, 16 };
      
      public static CellCoord DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CellCoord DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CellCoord ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return null; }
      }
      
      public const int XFieldNumber = 1;
      private bool hasX;
      private int x_;
      public bool HasX {
        get { return hasX; }
      }
      public int X {
        get { return x_; }
      }
      
      public const int YFieldNumber = 2;
      private bool hasY;
      private int y_;
      public bool HasY {
        get { return hasY; }
      }
      public int Y {
        get { return y_; }
      }
      
      /// <summary>
      /// Both coordinates are required. A Location whose cell lacks either one is therefore not
      /// initialized either.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasX) return false;
          if (!hasY) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only present coordinates are written; a coordinate set to 0 is still written because its
      /// flag is set.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cellCoordFieldNames;
        if (hasX) {
          output.WriteInt32(1, field_names[0], X);
        }
        if (hasY) {
          output.WriteInt32(2, field_names[1], Y);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasX) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, X);
          }
          if (hasY) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Y);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Only present coordinates affect the hash, which keeps it in line with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasX) hash ^= X.GetHashCode();
        if (hasY) hash ^= Y.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Example: a CellCoord with x set to 0 and one with x unset both report X as 0 but are not
      /// equal, because hasX differs.
      /// </summary>
      public override bool Equals(object obj) {
        CellCoord other = obj as CellCoord;
        if (other == null) return false;
        if (hasX != other.hasX || (hasX && !X.Equals(other.X))) return false;
        if (hasY != other.hasY || (hasY && !Y.Equals(other.Y))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("x", hasX, x_, writer);
        PrintField("y", hasY, y_, writer);
      }
      
      public static CellCoord ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CellCoord ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CellCoord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CellCoord ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CellCoord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CellCoord ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CellCoord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CellCoord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Same instance returned; the Builder's flag alone guards against later changes.
      /// </summary>
      private CellCoord MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CellCoord prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CellCoord, Builder> {
        private bool resultIsReadOnly;
        private CellCoord result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(CellCoord cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The flag flips before MergeFrom(original), which calls back into PrepareBuilder through
        /// the X and Y setters.
        /// </summary>
        private CellCoord PrepareBuilder() {
          if (resultIsReadOnly) {
            CellCoord original = result;
            result = new CellCoord();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override CellCoord MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result with the clone, but copies a mutable one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CellCoord DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance;
          }
        }
        
        public override CellCoord BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CellCoord) {
            return MergeFrom((CellCoord) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Applies only the coordinates other has set, so merging {y 5} into {x 1, y 2} keeps x and
        /// gives {x 1, y 5}.
        /// </summary>
        public override Builder MergeFrom(CellCoord other) {
          if (other == global::Pelnerix.OMG.Games.Common.CellCoord.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasX) {
            X = other.X;
          }
          if (other.HasY) {
            Y = other.Y;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as Location's: resolve names to tags, reject tag 0, stop on end-group, and
        /// pass unknown tags on.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cellCoordFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cellCoordFieldTags[field_ordinal];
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
              case 8: {
                // Field 1 as a plain int32 varint, where a negative x takes ten bytes.
                result.hasX = input.ReadInt32(ref result.x_);
                break;
              }
              case 16: {
                result.hasY = input.ReadInt32(ref result.y_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasX {
          get { return result.hasX; }
        }
        public int X {
          get { return result.X; }
          set { SetX(value); }
        }
        public Builder SetX(int value) {
          PrepareBuilder();
          result.hasX = true;
          result.x_ = value;
          return this;
        }
        /// <summary>
        /// Zeroes the value as well as the flag, so X reads 0 and HasX is false.
        /// </summary>
        public Builder ClearX() {
          PrepareBuilder();
          result.hasX = false;
          result.x_ = 0;
          return this;
        }
        
        public bool HasY {
          get { return result.hasY; }
        }
        public int Y {
          get { return result.Y; }
          set { SetY(value); }
        }
        public Builder SetY(int value) {
          PrepareBuilder();
          result.hasY = true;
          result.y_ = value;
          return this;
        }
        public Builder ClearY() {
          PrepareBuilder();
          result.hasY = false;
          result.y_ = 0;
          return this;
        }
      }
      
      /// <summary>
      /// Touches Descriptor only to run Common's static constructor first.
      /// </summary>
      static CellCoord() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ValueModification : pb::GeneratedMessageLite<ValueModification, ValueModification.Builder> {
      private ValueModification() { }
      private static readonly ValueModification defaultInstance = new ValueModification().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally: "modification" &lt; "valueAfter" &lt; "valueBefore". The paired tags are
      /// field 2 varint (16), field 3 (24) and field 1 (8).
      /// </summary>
      private static readonly string[] _valueModificationFieldNames = new string[] { "modification", "valueAfter", "valueBefore" };
      private static readonly uint[] _valueModificationFieldTags = new uint[] { 16, 24, 8 };
      
      public static ValueModification DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ValueModification DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ValueModification ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return null; }
      }
      
      public const int ValueBeforeFieldNumber = 1;
      private bool hasValueBefore;
      private int valueBefore_;
      public bool HasValueBefore {
        get { return hasValueBefore; }
      }
      public int ValueBefore {
        get { return valueBefore_; }
      }
      
      public const int ModificationFieldNumber = 2;
      private bool hasModification;
      private int modification_;
      public bool HasModification {
        get { return hasModification; }
      }
      public int Modification {
        get { return modification_; }
      }
      
      public const int ValueAfterFieldNumber = 3;
      private bool hasValueAfter;
      private int valueAfter_;
      public bool HasValueAfter {
        get { return hasValueAfter; }
      }
      public int ValueAfter {
        get { return valueAfter_; }
      }
      
      /// <summary>
      /// All three values are required. Nothing here checks that ValueAfter equals ValueBefore plus
      /// Modification; they are stored independently.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasValueBefore) return false;
          if (!hasModification) return false;
          if (!hasValueAfter) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Modification is written as sint32 (zigzag) while the two values are plain int32. Peers
      /// must use the same encodings, or a negative change is misread.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _valueModificationFieldNames;
        if (hasValueBefore) {
          output.WriteInt32(1, field_names[2], ValueBefore);
        }
        if (hasModification) {
          output.WriteSInt32(2, field_names[0], Modification);
        }
        if (hasValueAfter) {
          output.WriteInt32(3, field_names[1], ValueAfter);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasValueBefore) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, ValueBefore);
          }
          if (hasModification) {
            // Zigzag maps -3 to 5, which fits one byte; as a plain int32, -3 would take ten.
            // Example: valueBefore 10, modification -3, valueAfter 7 gives 2 + 2 + 2 = 6 bytes.
            size += pb::CodedOutputStream.ComputeSInt32Size(2, Modification);
          }
          if (hasValueAfter) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, ValueAfter);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR of the present fields over the type hash, in step with the presence-aware Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasValueBefore) hash ^= ValueBefore.GetHashCode();
        if (hasModification) hash ^= Modification.GetHashCode();
        if (hasValueAfter) hash ^= ValueAfter.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ValueModification other = obj as ValueModification;
        if (other == null) return false;
        if (hasValueBefore != other.hasValueBefore || (hasValueBefore && !ValueBefore.Equals(other.ValueBefore))) return false;
        if (hasModification != other.hasModification || (hasModification && !Modification.Equals(other.Modification))) return false;
        if (hasValueAfter != other.hasValueAfter || (hasValueAfter && !ValueAfter.Equals(other.ValueAfter))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("valueBefore", hasValueBefore, valueBefore_, writer);
        PrintField("modification", hasModification, modification_, writer);
        PrintField("valueAfter", hasValueAfter, valueAfter_, writer);
      }
      
      public static ValueModification ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ValueModification ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ValueModification ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ValueModification ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ValueModification ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ValueModification ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ValueModification ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ValueModification ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ValueModification MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ValueModification prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ValueModification, Builder> {
        private bool resultIsReadOnly;
        private ValueModification result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ValueModification cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copies the shared instance on first change; clearing the flag first stops MergeFrom from
        /// re-entering the copy.
        /// </summary>
        private ValueModification PrepareBuilder() {
          if (resultIsReadOnly) {
            ValueModification original = result;
            result = new ValueModification();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValueModification MessageBeingBuilt {
          get { return PrepareBuilder(); }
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
        
        public override ValueModification DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance;
          }
        }
        
        /// <summary>
        /// Required fields are not checked; marking the result read-only makes the next setter work
        /// on a copy.
        /// </summary>
        public override ValueModification BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValueModification) {
            return MergeFrom((ValueModification) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Present fields of other overwrite the ones here. The empty default is skipped without
        /// copying.
        /// </summary>
        public override Builder MergeFrom(ValueModification other) {
          if (other == global::Pelnerix.OMG.Games.Common.ValueModification.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasValueBefore) {
            ValueBefore = other.ValueBefore;
          }
          if (other.HasModification) {
            Modification = other.Modification;
          }
          if (other.HasValueAfter) {
            ValueAfter = other.ValueAfter;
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
              int field_ordinal = global::System.Array.BinarySearch(_valueModificationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _valueModificationFieldTags[field_ordinal];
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
              case 8: {
                result.hasValueBefore = input.ReadInt32(ref result.valueBefore_);
                break;
              }
              case 16: {
                // Field 2 is read with zigzag decoding to match WriteSInt32; reading it as plain
                // int32 would turn -3 into 5.
                result.hasModification = input.ReadSInt32(ref result.modification_);
                break;
              }
              case 24: {
                result.hasValueAfter = input.ReadInt32(ref result.valueAfter_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasValueBefore {
          get { return result.hasValueBefore; }
        }
        public int ValueBefore {
          get { return result.ValueBefore; }
          set { SetValueBefore(value); }
        }
        public Builder SetValueBefore(int value) {
          PrepareBuilder();
          result.hasValueBefore = true;
          result.valueBefore_ = value;
          return this;
        }
        public Builder ClearValueBefore() {
          PrepareBuilder();
          result.hasValueBefore = false;
          result.valueBefore_ = 0;
          return this;
        }
        
        public bool HasModification {
          get { return result.hasModification; }
        }
        public int Modification {
          get { return result.Modification; }
          set { SetModification(value); }
        }
        /// <summary>
        /// Any int is stored, negative included; the zigzag encoding is applied only when writing.
        /// </summary>
        public Builder SetModification(int value) {
          PrepareBuilder();
          result.hasModification = true;
          result.modification_ = value;
          return this;
        }
        public Builder ClearModification() {
          PrepareBuilder();
          result.hasModification = false;
          result.modification_ = 0;
          return this;
        }
        
        public bool HasValueAfter {
          get { return result.hasValueAfter; }
        }
        public int ValueAfter {
          get { return result.ValueAfter; }
          set { SetValueAfter(value); }
        }
        public Builder SetValueAfter(int value) {
          PrepareBuilder();
          result.hasValueAfter = true;
          result.valueAfter_ = value;
          return this;
        }
        public Builder ClearValueAfter() {
          PrepareBuilder();
          result.hasValueAfter = false;
          result.valueAfter_ = 0;
          return this;
        }
      }
      
      /// <summary>
      /// Reading Descriptor runs Common's static constructor before ValueModification is first
      /// used.
      /// </summary>
      static ValueModification() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.Common.Descriptor, null);
      }
    }
    #endregion
  }
}

#endregion Designer generated code
