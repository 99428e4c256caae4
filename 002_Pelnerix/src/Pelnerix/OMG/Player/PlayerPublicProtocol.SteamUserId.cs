/*
 * Defines two public message types for the player protocol: a command that carries a single 64-bit
 * Steam id, and a version-modification event that carries three packed lists of card numbers plus
 * version, incremental-flag and remaining-time scalars. A partial builder for a season-reward
 * event, holding a season id, a level and a nested reward message, is also here. Each message is
 * read-only once built and is changed only through its nested Builder, which copies the message
 * before its first write. Parsing reads tags from a coded input stream and fills the builder's
 * working message directly. Serialization writes the set fields in field-number order after
 * caching their byte sizes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SteamUserIdCmd : pb::GeneratedMessageLite<SteamUserIdCmd, SteamUserIdCmd.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the static default or from a
      /// Builder.
      /// </summary>
      private SteamUserIdCmd() { }
      
      /// <summary>
      /// Shared empty instance. Builders start from it, and MergeFrom skips it by reference, so it
      /// must never be mutated.
      /// </summary>
      private static readonly SteamUserIdCmd defaultInstance = new SteamUserIdCmd().MakeReadOnly();
      
      /// <summary>
      /// Field names are kept in ordinal sort order because MergeFrom finds a name with
      /// Array.BinarySearch. The tag array at the same index gives that name's wire tag.
      /// </summary>
      private static readonly string[] _steamUserIdCmdFieldNames = new string[] { "steamId" };
      /// <summary>
      /// 8 is field 1 shifted left by three with wire type 0 (varint), which is the same value the
      /// parse switch matches.
      /// </summary>
      private static readonly uint[] _steamUserIdCmdFieldTags = new uint[] { 8 };
      
      public const string _messageId = "cd773fa1-f267-4851-8437-424e0f52fac8";

      public static SteamUserIdCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SteamUserIdCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SteamUserIdCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Presence is tracked separately from the value, so an unset id and an id explicitly set to
      /// 0 can be told apart.
      /// </summary>
      public const int SteamIdFieldNumber = 1;
      private bool hasSteamId;
      private ulong steamId_;
      public bool HasSteamId {
        get { return hasSteamId; }
      }
      [global::System.CLSCompliant(false)]
      public ulong SteamId {
        get { return steamId_; }
      }
      
      /// <summary>
      /// The id is the only required field, so a message without it reports uninitialized, even
      /// though the stored value would still read as 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSteamId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only a set id is written, with field number 1. The name array supplies the label for
      /// outputs that write names.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills the size cache before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _steamUserIdCmdFieldNames;
        if (hasSteamId) {
          output.WriteUInt64(1, field_names[0], SteamId);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed. Any computed size is 0 or more, so it cannot be
      /// confused with the marker.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSteamId) {
            // This adds one tag byte plus the varint length of the value. For example, an id of
            // 300 needs two varint bytes, so the size is 3.
            size += pb::CodedOutputStream.ComputeUInt64Size(1, SteamId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The type's hash is XORed with the id's hash only when the id is set, so all unset
      /// instances hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSteamId) hash ^= steamId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        SteamUserIdCmd other = obj as SteamUserIdCmd;
        if (other == null) return false;
        // Presence must match. Values are compared only when both have the id, so an unset id
        // never compares equal to a set one.
        if (hasSteamId != other.hasSteamId || (hasSteamId && !steamId_.Equals(other.steamId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Writes the field under its protocol name, passing its presence flag along with the value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("steamId", hasSteamId, steamId_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload feeds its source into a fresh Builder's MergeFrom and finishes it
      /// with BuildParsed, which returns the built message.
      /// </summary>
      public static SteamUserIdCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a varint length prefix and then parse exactly that many
      /// bytes, so several messages can share one stream.
      /// </summary>
      public static SteamUserIdCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static SteamUserIdCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static SteamUserIdCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. A single id field needs no freezing step beyond the builder's
      /// read-only flag.
      /// </summary>
      private SteamUserIdCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SteamUserIdCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SteamUserIdCmd, Builder> {
        /// <summary>
        /// When this flag is true, result may be shared, either as the default instance, a
        /// prototype or an already-built message, and it must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private SteamUserIdCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Starts out sharing the default instance without copying it. The copy waits until the
        /// first mutation.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message as-is. PrepareBuilder later copies it, so the prototype stays
        /// unchanged.
        /// </summary>
        internal Builder(SteamUserIdCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// This is the copy-on-write step. It swaps in a new private message and copies the old
        /// one's set fields through MergeFrom. Every setter and merge calls it first.
        /// </summary>
        private SteamUserIdCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SteamUserIdCmd original = result;
            result = new SteamUserIdCmd();
            resultIsReadOnly = false;
            // resultIsReadOnly is cleared before this call, so the nested PrepareBuilder inside
            // MergeFrom sees a writable result and does not copy again.
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SteamUserIdCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Goes back to sharing the default instance instead of zeroing fields in place. This keeps
        /// any message already handed out by BuildPartial intact.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can simply be shared. A writable one is copied field by field, so the
        /// two builders never write to the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        public override SteamUserIdCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SteamUserIdCmd.DefaultInstance; }
        }
        /// <summary>
        /// Hands out the working message and marks it read-only. A later setter on this builder
        /// then copies it first, so the returned message does not change afterward.
        /// </summary>
        public override SteamUserIdCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of this exact type takes the typed merge. Any other message type goes to the
        /// base class handling.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SteamUserIdCmd) {
            return MergeFrom((SteamUserIdCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Set fields of other overwrite this builder's values. Unset fields leave them alone.
        /// </summary>
        public override Builder MergeFrom(SteamUserIdCmd other) {
          // A reference check for the empty default avoids copying the result when there is
          // nothing to merge.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SteamUserIdCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSteamId) {
            SteamId = other.SteamId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Loops until ReadTag reports no more input. Each field is read straight into the working
        /// message rather than through the setters.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Inputs that identify fields by name give tag 0 with a name. The name is turned back
            // into its wire tag here, so the switch below handles both forms.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_steamUserIdCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _steamUserIdCmdFieldTags[field_ordinal];
              else {
                // A name missing from the sorted list is passed on as an unknown field, and the
                // switch is skipped for it.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 with no name cannot be valid and ends parsing with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested inside a group, so parsing stops
                // here and control returns to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadUInt64 writes into the field by reference and returns whether a value was
                // read, and that result becomes the presence flag.
                result.hasSteamId = input.ReadUInt64(ref result.steamId_);
                break;
              }
            }
          }
          
          
          return this;
        }
        
        
        public bool HasSteamId {
          get { return result.hasSteamId; }
        }
        [global::System.CLSCompliant(false)]
        public ulong SteamId {
          get { return result.SteamId; }
          set { SetSteamId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSteamId(ulong value) {
          // PrepareBuilder must run before the write so a shared message is never changed.
          PrepareBuilder();
          result.hasSteamId = true;
          result.steamId_ = value;
          return this;
        }
        /// <summary>
        /// Clears both the flag and the value. The value goes back to 0, matching a freshly
        /// constructed message.
        /// </summary>
        public Builder ClearSteamId() {
          PrepareBuilder();
          result.hasSteamId = false;
          result.steamId_ = 0UL;
          return this;
        }
      }
      static SteamUserIdCmd() {
        // Touches the outer class's Descriptor so its static state is set up before this type is
        // used. The comparison's result is thrown away.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class VersionModificationEvent : pb::GeneratedMessageLite<VersionModificationEvent, VersionModificationEvent.Builder> {
      private VersionModificationEvent() { }
      
      /// <summary>
      /// Shared empty instance. It uses the class's MakeReadOnly, which freezes the list fields.
      /// </summary>
      private static readonly VersionModificationEvent defaultInstance = new VersionModificationEvent().MakeReadOnly();
      
      /// <summary>
      /// Names are in ordinal sort order for binary search, not in field order. This is why WriteTo
      /// looks up field 4's name at index 5 and field 5's at index 3.
      /// </summary>
      private static readonly string[] _versionModificationEventFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "currentVersionId", "incremental", "lastSeenVersionId", "remainingTime" };
      /// <summary>
      /// Each tag is the field number shifted left three bits plus the wire type. For example, 10
      /// is field 1 length-delimited (a packed list), and 32 is field 4 varint, at the same index
      /// as lastSeenVersionId.
      /// </summary>
      private static readonly uint[] _versionModificationEventFieldTags = new uint[] { 10, 18, 26, 40, 48, 32, 56 };
      
      public const string _messageId = "52adfd1f-7653-48c4-86dd-03b11a055db1";

      public static VersionModificationEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override VersionModificationEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override VersionModificationEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }

      public const int CardsWithQty1FieldNumber = 1;
      /// <summary>
      /// Holds the card numbers for field 1. The list can be frozen once the message is built, and
      /// its packed byte length is cached in the field below.
      /// </summary>
      private pbc::PopsicleList<uint> cardsWithQty1_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty1MemoizedSerializedSize;
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty1List {
        // Callers get a read-only wrapper, so they cannot change the list of a built message.
        get { return pbc::Lists.AsReadOnly(cardsWithQty1_); }
      }
      public int CardsWithQty1Count {
        get { return cardsWithQty1_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty1(int index) {
        // Indexes the list directly, so an out-of-range index fails in the list's own indexer.
        return cardsWithQty1_[index];
      }
      
      public const int CardsWithQty2FieldNumber = 2;
      private pbc::PopsicleList<uint> cardsWithQty2_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty2MemoizedSerializedSize;
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty2List {
        get { return pbc::Lists.AsReadOnly(cardsWithQty2_); }
      }
      public int CardsWithQty2Count {
        get { return cardsWithQty2_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty2(int index) {
        return cardsWithQty2_[index];
      }
      
      public const int CardsWithQty3FieldNumber = 3;
      private pbc::PopsicleList<uint> cardsWithQty3_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty3MemoizedSerializedSize;
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty3List {
        get { return pbc::Lists.AsReadOnly(cardsWithQty3_); }
      }
      public int CardsWithQty3Count {
        get { return cardsWithQty3_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty3(int index) {
        return cardsWithQty3_[index];
      }
      
      public const int LastSeenVersionIdFieldNumber = 4;
      private bool hasLastSeenVersionId;
      private uint lastSeenVersionId_;
      public bool HasLastSeenVersionId {
        get { return hasLastSeenVersionId; }
      }
      [global::System.CLSCompliant(false)]
      public uint LastSeenVersionId {
        get { return lastSeenVersionId_; }
      }
      
      public const int CurrentVersionIdFieldNumber = 5;
      private bool hasCurrentVersionId;
      private uint currentVersionId_;
      public bool HasCurrentVersionId {
        get { return hasCurrentVersionId; }
      }
      [global::System.CLSCompliant(false)]
      public uint CurrentVersionId {
        get { return currentVersionId_; }
      }
      
      public const int IncrementalFieldNumber = 6;
      private bool hasIncremental;
      /// <summary>
      /// Defaults to true even while HasIncremental is false, so reading Incremental on an unset
      /// message gives true, not false.
      /// </summary>
      private bool incremental_ = true;
      public bool HasIncremental {
        get { return hasIncremental; }
      }
      public bool Incremental {
        get { return incremental_; }
      }
      
      public const int RemainingTimeFieldNumber = 7;
      private bool hasRemainingTime;
      private ulong remainingTime_;
      public bool HasRemainingTime {
        get { return hasRemainingTime; }
      }
      [global::System.CLSCompliant(false)]
      public ulong RemainingTime {
        get { return remainingTime_; }
      }
      
      /// <summary>
      /// No field is required, so every instance, including an empty one, counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Fields go out in field-number order, 1 through 7. Empty lists and unset scalars are left
      /// out entirely.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize fills each list's memoized packed length, which
        // WritePackedUInt32Array then writes as the length prefix. Without this step the prefix
        // would be whatever was cached before.
        int size = SerializedSize;
        string[] field_names = _versionModificationEventFieldNames;
        if (cardsWithQty1_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], cardsWithQty1MemoizedSerializedSize, cardsWithQty1_);
        }
        if (cardsWithQty2_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[1], cardsWithQty2MemoizedSerializedSize, cardsWithQty2_);
        }
        if (cardsWithQty3_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[2], cardsWithQty3MemoizedSerializedSize, cardsWithQty3_);
        }
        if (hasLastSeenVersionId) {
          output.WriteUInt32(4, field_names[5], LastSeenVersionId);
        }
        if (hasCurrentVersionId) {
          output.WriteUInt32(5, field_names[3], CurrentVersionId);
        }
        if (hasIncremental) {
          output.WriteBool(6, field_names[4], Incremental);
        }
        if (hasRemainingTime) {
          output.WriteUInt64(7, field_names[6], RemainingTime);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computed once and cached. Each list block also stores its own payload size for WriteTo.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // The payload is the sum of the element varint sizes. For example, elements 1 and 300
            // take 1 and 2 bytes, so dataSize is 3.
            int dataSize = 0;
            foreach (uint element in CardsWithQty1List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // A non-empty list adds one tag byte and the varint size of its length. In the example
            // above, that adds 1 + 1, so the field takes 5 bytes. An empty list adds nothing.
            if (cardsWithQty1_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the list is empty. In that case the value is 0 and WriteTo skips
            // the list anyway.
            cardsWithQty1MemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in CardsWithQty2List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQty2_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardsWithQty2MemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in CardsWithQty3List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQty3_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardsWithQty3MemoizedSerializedSize = dataSize;
          }
          if (hasLastSeenVersionId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(4, LastSeenVersionId);
          }
          if (hasCurrentVersionId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(5, CurrentVersionId);
          }
          if (hasIncremental) {
            size += pb::CodedOutputStream.ComputeBoolSize(6, Incremental);
          }
          if (hasRemainingTime) {
            size += pb::CodedOutputStream.ComputeUInt64Size(7, RemainingTime);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
    }
    #endregion

      public sealed partial class RewardsForSeasonEvent : pb::GeneratedMessageLite<RewardsForSeasonEvent, RewardsForSeasonEvent.Builder> {
        public sealed partial class Builder : pb::GeneratedBuilderLite<RewardsForSeasonEvent, Builder> {

          /// <summary>
          /// Copies the set season id and level over this builder's values, and merges the nested
          /// reward rather than replacing it.
          /// </summary>
          public override Builder MergeFrom(RewardsForSeasonEvent other) {
            if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardsForSeasonEvent.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasSeasonId) {
              SeasonId = other.SeasonId;
            }
            if (other.HasLevel) {
              Level = other.Level;
            }
            // The reward goes through MergeReward, so its fields combine with any reward already
            // present.
            if (other.HasReward) {
              MergeReward(other.Reward);
            }
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads each field directly into the working message. Only the nested reward goes
          /// through a separate builder.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            // Declared outside the loop and replaced on each reward field. It never carries state
            // from one occurrence to the next.
            global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if (tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_rewardsForSeasonEventFieldNames, field_name, global::System.StringComparer.Ordinal);
                if (field_ordinal >= 0)
                  tag = _rewardsForSeasonEventFieldTags[field_ordinal];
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
                  result.hasSeasonId = input.ReadUInt32(ref result.seasonId_);
                  break;
                }
                // 16 is field 2 with wire type varint, for the level.
                case 16: {
                  result.hasLevel = input.ReadUInt32(ref result.level_);
                  break;
                }
                // 26 is field 3 length-delimited, for the nested reward message.
                case 26: {
                  subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                  // Seeding the sub-builder with the current reward means a repeated reward field
                  // in the input merges into the earlier one instead of replacing it.
                  if (result.hasReward) {
                    subBuilder.MergeFrom(Reward);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  // BuildPartial does not require the nested reward to be initialized. The setter
                  // then checks for null and prepares the builder before storing it.
                  Reward = subBuilder.BuildPartial();
                  break;
                }
              }
            }

            return this;
          }


          public bool HasSeasonId {
            get { return result.hasSeasonId; }
          }
          [global::System.CLSCompliant(false)]
          public uint SeasonId {
            get { return result.SeasonId; }
            set { SetSeasonId(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetSeasonId(uint value) {
            PrepareBuilder();
            result.hasSeasonId = true;
            result.seasonId_ = value;
            return this;
          }
          public Builder ClearSeasonId() {
            PrepareBuilder();
            result.hasSeasonId = false;
            result.seasonId_ = 0;
            return this;
          }

          public bool HasLevel {
            get { return result.hasLevel; }
          }
          [global::System.CLSCompliant(false)]
          public uint Level {
            get { return result.Level; }
            set { SetLevel(value); }
          }
          [global::System.CLSCompliant(false)]
          public Builder SetLevel(uint value) {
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

          public bool HasReward {
            get { return result.hasReward; }
          }
          public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
            get { return result.Reward; }
            set { SetReward(value); }
          }
          /// <summary>
          /// A null reward is rejected before anything changes. Otherwise the reward is stored and
          /// marked present.
          /// </summary>
          public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasReward = true;
            result.reward_ = value;
            return this;
          }
          /// <summary>
          /// Uses Build rather than BuildPartial on the given builder, so the nested message's
          /// IsInitialized check applies here.
          /// </summary>
          public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasReward = true;
            result.reward_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// With an existing non-default reward, the incoming fields are merged into a copy of it.
          /// For example, an existing reward with one field set and an incoming one with another
          /// ends up with both set. Otherwise the value is stored as-is.
          /// </summary>
          public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            // An empty default reward counts as absent, so it is replaced rather than merged into.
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
          /// Resets presence and drops the reference, so MergeReward afterwards simply takes the
          /// next value it is given.
          /// </summary>
          public Builder ClearReward() {
            PrepareBuilder();
            result.hasReward = false;
            result.reward_ = null;
            return this;
          }
        }
      }
  }
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
