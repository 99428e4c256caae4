/*
 * Defines protocol buffer lite messages for a player protocol. The first part adds list accessors
 * to the OfferingsModificationEvent builder. OfferingsSheetsEvent holds two packed lists of
 * unsigned ids, and RewardOfferingsSheetCmd holds one required unsigned sheet id. Built messages
 * are frozen, and each builder edits its message copy-on-write: PrepareBuilder clones before the
 * first change, so shared default or prototype instances stay untouched. Parsing runs from a
 * static ParseFrom through a fresh builder's MergeFrom into BuildParsed, while writing relies on
 * SerializedSize having cached the packed payload lengths that WriteTo puts on the wire.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
  #region Messages
    public sealed partial class OfferingsModificationEvent : pb::GeneratedMessageLite<OfferingsModificationEvent, OfferingsModificationEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsModificationEvent, Builder> {
        /// <summary>
        /// Reads go straight to the current message without PrepareBuilder, so querying an
        /// untouched builder never forces a copy.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public uint GetAdded(int index) {
          return result.GetAdded(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetAdded(int index, uint value) {
          // Every mutator first calls PrepareBuilder so the edit lands on a private copy rather
          // than on a frozen instance shared with other builders or messages.
          PrepareBuilder();
          // The index must already exist in the list; setting replaces one element and does not
          // grow the list.
          result.added_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddAdded(uint value) {
          PrepareBuilder();
          // Appends at the end, so duplicates are kept in insertion order.
          result.added_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeAdded(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends every value in the sequence after the existing ones; it does not replace the
          // list.
          result.added_.Add(values);
          return this;
        }
        public Builder ClearAdded() {
          PrepareBuilder();
          // Empties the list in the private copy only; messages already built from this builder
          // keep their values.
          result.added_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> RemovedList {
          // Hands out the live list of the builder's message, so edits made through it change the
          // builder directly without going through the Set/Add methods.
          get { return PrepareBuilder().removed_; }
        }
        public int RemovedCount {
          // Counts come from the current result with no copy, so they are correct whether the
          // result is still shared or already private.
          get { return result.RemovedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetRemoved(int index) {
          return result.GetRemoved(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetRemoved(int index, uint value) {
          PrepareBuilder();
          // Same rule as for the added list: the index must already exist and the list does not
          // grow.
          result.removed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRemoved(uint value) {
          PrepareBuilder();
          result.removed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeRemoved(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.removed_.Add(values);
          return this;
        }
        public Builder ClearRemoved() {
          PrepareBuilder();
          result.removed_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OfferingsSheetsEvent : pb::GeneratedMessageLite<OfferingsSheetsEvent, OfferingsSheetsEvent.Builder> {
      /// <summary>
      /// Private constructor, so outside code obtains instances only through the default instance,
      /// a builder or parsing.
      /// </summary>
      private OfferingsSheetsEvent() { }
      /// <summary>
      /// Shared empty message frozen when the type loads; new builders start from it, and MergeFrom
      /// compares against it by reference.
      /// </summary>
      private static readonly OfferingsSheetsEvent defaultInstance = new OfferingsSheetsEvent().MakeReadOnly();
      
      /// <summary>
      /// Fixed identifier string returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "ef7360b5-c525-4afb-8b30-36bd17eb40ef";
      /// <summary>
      /// Names are kept in ordinal sorted order because MergeFrom finds them by binary search; each
      /// name's wire tag sits at the same index in the tag array.
      /// </summary>
      private static readonly string[] _offeringsSheetsEventFieldNames = new string[] { "doneIds", "rewardedIds" };
      /// <summary>
      /// 10 is field 1 and 18 is field 2, each as (field number &lt;&lt; 3) | 2, the
      /// length-delimited wire type used for packed lists.
      /// </summary>
      private static readonly uint[] _offeringsSheetsEventFieldTags = new uint[] { 10, 18 };
      
      public static OfferingsSheetsEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override OfferingsSheetsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override OfferingsSheetsEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int DoneIdsFieldNumber = 1;
      /// <summary>
      /// Byte length of the packed doneIds payload without its tag and length prefix;
      /// SerializedSize fills it and WriteTo passes it on as the length prefix.
      /// </summary>
      private int doneIdsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> doneIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> DoneIdsList {
        // Returns a read-only view, so holders of a built message cannot change its ids through
        // this property.
        get { return pbc::Lists.AsReadOnly(doneIds_); }
      }
      public int DoneIdsCount {
        get { return doneIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDoneIds(int index) {
        // The index must lie in 0..DoneIdsCount-1.
        return doneIds_[index];
      }
      
      public const int RewardedIdsFieldNumber = 2;
      private int rewardedIdsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> rewardedIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> RewardedIdsList {
        get { return pbc::Lists.AsReadOnly(rewardedIds_); }
      }
      public int RewardedIdsCount {
        get { return rewardedIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRewardedIds(int index) {
        return rewardedIds_[index];
      }
      
      /// <summary>
      /// No field is required, so any instance, including an empty one, counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills the memoized payload lengths used below; without it, a
        // write before any size query would pass a zero length prefix.
        int size = SerializedSize;
        string[] field_names = _offeringsSheetsEventFieldNames;
        // An empty list writes nothing, so the field is absent from the output rather than encoded
        // as an empty packed run.
        if (doneIds_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], doneIdsMemoizedSerializedSize, doneIds_);
        }
        if (rewardedIds_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[1], rewardedIdsMemoizedSerializedSize, rewardedIds_);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed, since 0 is a valid size for an empty message;
      /// caching holds because built messages are frozen.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in DoneIdsList) {
              // Each value costs its varint length: 1 byte below 128, 2 bytes up to 16383, and up
              // to 5 bytes for the largest uint.
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // Example: doneIds [1, 300] gives dataSize 1 + 2 = 3, then 1 byte of tag and 1 byte of
            // length prefix for 3, so the field adds 5; an empty list adds 0.
            if (doneIds_.Count != 0) {
              // The single byte is the tag, which fits in one byte for field numbers 1 and 2.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            doneIdsMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in RewardedIdsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (rewardedIds_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            rewardedIdsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // Mixes the type's hash with every id by XOR, so order does not matter and two equal ids
        // cancel: doneIds [5, 5] hashes the same as an empty list. Equal messages still always get
        // equal hashes.
        int hash = GetType().GetHashCode();
        foreach (uint i in doneIds_)
          hash ^= i.GetHashCode();
        foreach (uint i in rewardedIds_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        OfferingsSheetsEvent other = obj as OfferingsSheetsEvent;
        if (other == null) return false;
        // Lists must match in length and element by element in order, so [1, 2] and [2, 1] are
        // unequal even though they hash alike.
        if(doneIds_.Count != other.doneIds_.Count) return false;
        for(int ix=0; ix < doneIds_.Count; ix++) {
          if(!doneIds_[ix].Equals(other.doneIds_[ix])) return false;
        }
        if(rewardedIds_.Count != other.rewardedIds_.Count) return false;
        for(int ix=0; ix < rewardedIds_.Count; ix++) {
          if(!rewardedIds_[ix].Equals(other.rewardedIds_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Prints both lists under their field names, in field-number order.
        PrintField("doneIds", doneIds_, writer);
        PrintField("rewardedIds", rewardedIds_, writer);
      }
      #region Static Methods
      public static OfferingsSheetsEvent ParseFrom(pb::ByteString data) {
        // Each overload merges into a fresh builder and finishes with BuildParsed, so the result
        // is a frozen message; the registry variants pass the extension registry through to
        // MergeFrom.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        // Delimited variants first read a length prefix and then only that many bytes, which lets
        // several messages follow one another in a single stream.
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static OfferingsSheetsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      #endregion
      /// <summary>
      /// Freezes both lists so the instance can be shared; this runs once for the default instance
      /// and again from BuildPartial.
      /// </summary>
      private OfferingsSheetsEvent MakeReadOnly() {
        doneIds_.MakeReadOnly();
        rewardedIds_.MakeReadOnly();
        return this;
      }
      
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder starts a builder on this message without copying it; the copy happens only on
      /// the builder's first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
      public static Builder CreateBuilder(OfferingsSheetsEvent prototype) {
        return new Builder(prototype);
      }
      
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsSheetsEvent, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype or an already built
        /// message) and must therefore be copied before any change.
        /// </summary>
        private bool resultIsReadOnly;
        private OfferingsSheetsEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          // Starts on the shared default instance, so nothing is allocated until a mutator runs.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(OfferingsSheetsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step: the flag is cleared before MergeFrom(original) so the nested
        /// PrepareBuilder inside MergeFrom does nothing instead of recursing. If original is the
        /// default instance, MergeFrom returns at once and the new copy stays empty.
        /// </summary>
        private OfferingsSheetsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            OfferingsSheetsEvent original = result;
            result = new OfferingsSheetsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override OfferingsSheetsEvent MessageBeingBuilt {
          // Returns the prepared copy, so anything reading this property gets a mutable, unshared
          // instance.
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Resets by pointing back at the shared default instance instead of emptying lists, so
          // messages built earlier are unaffected.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          // A read-only result can be shared by both builders; a mutable one is copied through
          // MergeFrom so the two builders do not see each other's edits.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override OfferingsSheetsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsSheetsEvent.DefaultInstance; }
        }
        
        public override OfferingsSheetsEvent BuildPartial() {
          // Repeated calls on an unchanged builder return the same instance without freezing it
          // again.
          if (resultIsReadOnly) {
            return result;
          }
          // After this the next mutator copies again, so the returned message never changes under
          // whoever holds it.
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          // A message of this type takes the typed merge below; any other message type goes to the
          // base class handling.
          if (other is OfferingsSheetsEvent) {
            return MergeFrom((OfferingsSheetsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(OfferingsSheetsEvent other) {
          // Reference check: merging the empty default changes nothing, so it returns without
          // preparing a copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsSheetsEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Appends the other message's ids after the current ones; merging [1] into a builder
          // holding [2] gives [2, 1], not a replacement.
          if (other.doneIds_.Count != 0) {
            result.doneIds_.Add(other.doneIds_);
          }
          if (other.rewardedIds_.Count != 0) {
            result.rewardedIds_.Add(other.rewardedIds_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Copies before reading so parsed values never land in a shared instance.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a field name comes from a reader that reports names instead of numbers;
            // the name is mapped to its wire tag, and names not in the table are passed on as
            // unknown fields.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_offeringsSheetsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringsSheetsEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 without a name is not a valid field, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group, so the merge
                // returns at that point.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Fields this message does not define go to ParseUnknownField instead of failing
                // the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Both tags fill the same list: 8 is a single unpacked varint element and 10 a
              // packed run, so either encoding of field 1 is accepted and appended.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.doneIds_);
                break;
              }
              // Likewise 16 (unpacked) and 18 (packed) for field 2.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.rewardedIds_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> DoneIdsList {
          // Live list of the prepared copy; edits made through it change the builder directly.
          get { return PrepareBuilder().doneIds_; }
        }
        public int DoneIdsCount {
          get { return result.DoneIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetDoneIds(int index) {
          return result.GetDoneIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetDoneIds(int index, uint value) {
          PrepareBuilder();
          // The index must already exist; this replaces one element and does not grow the list.
          result.doneIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddDoneIds(uint value) {
          PrepareBuilder();
          result.doneIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeDoneIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.doneIds_.Add(values);
          return this;
        }
        public Builder ClearDoneIds() {
          PrepareBuilder();
          result.doneIds_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> RewardedIdsList {
          get { return PrepareBuilder().rewardedIds_; }
        }
        public int RewardedIdsCount {
          get { return result.RewardedIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetRewardedIds(int index) {
          return result.GetRewardedIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetRewardedIds(int index, uint value) {
          PrepareBuilder();
          result.rewardedIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRewardedIds(uint value) {
          PrepareBuilder();
          result.rewardedIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeRewardedIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.rewardedIds_.Add(values);
          return this;
        }
        public Builder ClearRewardedIds() {
          PrepareBuilder();
          result.rewardedIds_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Reading PlayerPublicProtocol.Descriptor forces that class's static initialization before
      /// this type is first used; the comparison result itself is discarded.
      /// </summary>
      static OfferingsSheetsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RewardOfferingsSheetCmd : pb::GeneratedMessageLite<RewardOfferingsSheetCmd, RewardOfferingsSheetCmd.Builder> {
      private RewardOfferingsSheetCmd() { }
      /// <summary>
      /// Frozen shared empty command with no sheet id set.
      /// </summary>
      private static readonly RewardOfferingsSheetCmd defaultInstance = new RewardOfferingsSheetCmd().MakeReadOnly();
      
      /// <summary>
      /// Fixed identifier string returned by MessageId for this type.
      /// </summary>
      public const string _messageId = "007e160d-c957-4165-b290-efa7089b93e0";
      /// <summary>
      /// A single entry, sheetId, mapped to tag 8, which is field 1 with wire type 0 (varint).
      /// </summary>
      private static readonly string[] _rewardOfferingsSheetCmdFieldNames = new string[] { "sheetId" };
      private static readonly uint[] _rewardOfferingsSheetCmdFieldTags = new uint[] { 8 };
      
      public static RewardOfferingsSheetCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RewardOfferingsSheetCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RewardOfferingsSheetCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int SheetIdFieldNumber = 1;
      /// <summary>
      /// The presence flag is kept apart from the value, so a sheet id explicitly set to 0 differs
      /// from one never set.
      /// </summary>
      private bool hasSheetId;
      private uint sheetId_;
      public bool HasSheetId {
        get { return hasSheetId; }
      }
      [global::System.CLSCompliant(false)]
      public uint SheetId {
        get { return sheetId_; }
      }
      
      public override bool IsInitialized {
        get {
          // sheetId is required, so a command without it reports itself incomplete.
          if (!hasSheetId) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rewardOfferingsSheetCmdFieldNames;
        // Written only when set; a set value of 0 is still written.
        if (hasSheetId) {
          output.WriteUInt32(1, field_names[0], SheetId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSheetId) {
            // Tag plus varint value: sheetId 300 costs 1 + 2 = 3 bytes, sheetId 0 costs 1 + 1 = 2
            // bytes, and an unset id costs nothing.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SheetId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // The value joins the hash only when present, matching Equals, which compares values only
        // when both sides have them.
        if (hasSheetId) hash ^= sheetId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        RewardOfferingsSheetCmd other = obj as RewardOfferingsSheetCmd;
        if (other == null) return false;
        // Unequal when presence differs, or when both have an id and the ids differ; two commands
        // without an id are equal.
        if (hasSheetId != other.hasSheetId || (hasSheetId && !sheetId_.Equals(other.sheetId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("sheetId", hasSheetId, sheetId_, writer);
      }
      #region Static Methods
      public static RewardOfferingsSheetCmd ParseFrom(pb::ByteString data) {
        // Same parse path as the event: a fresh builder, a merge, then BuildParsed into a frozen
        // command.
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardOfferingsSheetCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
    }
    #endregion
    
  }
}
#endregion Messages
