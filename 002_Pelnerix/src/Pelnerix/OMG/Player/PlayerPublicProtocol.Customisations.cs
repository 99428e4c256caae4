/*
 * Defines lightweight Protocol Buffers messages for player customisation and seasonal rank events,
 * each paired with a nested Builder and read-only once built. Every static ParseFrom or
 * ParseDelimitedFrom helper creates a fresh Builder, merges the input into it and calls
 * BuildParsed. A Builder shares its current result with a built message or the default instance
 * until the first mutation, when PrepareBuilder swaps in a writable copy. BuildPartial then
 * freezes that result and hands it out, so later edits trigger another copy. Stream merging maps
 * wire tags, or field names looked up in sorted name tables, to per-field handlers.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
    public sealed partial class CustomisationCollectionEvent : pb::GeneratedMessageLite<CustomisationCollectionEvent, CustomisationCollectionEvent.Builder> {

      /// <summary>
      /// Every parse overload follows the same path: a new empty Builder, a merge of the whole
      /// input, then BuildParsed to produce the message.
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The extension registry is passed through to the stream merge, where it goes to
      /// ParseUnknownField for tags this message does not declare.
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited variants read a length prefix first, so several messages can be read one after
      /// another from a single stream.
      /// </summary>
      public static CustomisationCollectionEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// This overload goes straight into the Builder's tag loop in MergeFrom(ICodedInputStream,
      /// ExtensionRegistry).
      /// </summary>
      public static CustomisationCollectionEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CustomisationCollectionEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both repeated lists so a built message cannot be altered through them;
      /// BuildPartial and the static constructor's default instance both go through here.
      /// </summary>
      private CustomisationCollectionEvent MakeReadOnly() {
        seen_.MakeReadOnly();
        new_.MakeReadOnly();
        return this;
      }

      /// <summary>
      /// CreateBuilder() starts from the shared default instance, while CreateBuilder(prototype)
      /// and ToBuilder start from an existing message; neither copies anything until the builder is
      /// first changed.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CustomisationCollectionEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CustomisationCollectionEvent, Builder> {
        /// <summary>
        /// True while result may be shared with a built message or the default instance; every
        /// mutator calls PrepareBuilder first so that shared object is not written.
        /// </summary>
        private bool resultIsReadOnly;
        private CustomisationCollectionEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Holds cloneFrom by reference; the read-only flag makes the first edit copy it, so the
        /// prototype passed to CreateBuilder is left unchanged.
        /// </summary>
        internal Builder(CustomisationCollectionEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write step: when result is shared, a new message replaces it and the old
        /// contents are merged in. A builder created from a message with seen [4, 9] gets a fresh
        /// message whose seen_ is [4, 9]; if the shared result was the default instance, MergeFrom
        /// returns at once and the copy stays empty.
        /// </summary>
        private CustomisationCollectionEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CustomisationCollectionEvent original = result;
            result = new CustomisationCollectionEvent();
            // Cleared before the merge because MergeFrom calls PrepareBuilder itself; with the
            // flag still set it would start yet another copy and recurse.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reads result directly, so checking initialisation never forces a copy.
        /// </summary>
        public override bool IsInitialized { get { return result.IsInitialized; } }

        /// <summary>
        /// The base builder reaches the message through this property, so any access from there
        /// also triggers the copy.
        /// </summary>
        protected override CustomisationCollectionEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Points back at the shared default instance instead of clearing lists in place, which
        /// leaves any message already built from this builder intact.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared by both builders since each copies before writing; a
        /// writable one is copied into the new builder by merging, so the two builders never share
        /// mutable lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CustomisationCollectionEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationCollectionEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the result and returns it without copying; the builder keeps the same reference
        /// but marks it read-only, so the next mutator copies instead of changing the returned
        /// message.
        /// </summary>
        public override CustomisationCollectionEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Other message types go to the base builder's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CustomisationCollectionEvent) {
            return MergeFrom((CustomisationCollectionEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Repeated fields are appended, not replaced: merging seen [3] into a builder holding seen
        /// [1, 2] gives [1, 2, 3]. The reference check against the default instance avoids a
        /// needless copy when there is nothing to add.
        /// </summary>
        public override Builder MergeFrom(CustomisationCollectionEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationCollectionEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.seen_.Count != 0) {
            result.seen_.Add(other.seen_);
          }
          if (other.new_.Count != 0) {
            result.new_.Add(other.new_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end of input, dispatching on the standard tag
        /// value, field number times 8 plus wire type.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identified the field by name; the name is
            // found in the sorted name table and swapped for its tag, e.g. "seen" sits at index 1
            // and becomes 10. Unknown names go to ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_customisationCollectionEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _customisationCollectionEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A tag still 0 here came with no name and is rejected.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is nested inside a group; any other
                // unrecognised tag is handed to ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1 is accepted both length-delimited (10, packed) and as a varint (8, one
              // value); either way the values are appended to seen_.
              case 10:
              case 8: {
                input.ReadUInt32Array(tag, field_name, result.seen_);
                break;
              }
              // Field 2 takes the same two encodings, 18 packed and 16 single varint, appending to
              // new_.
              case 18:
              case 16: {
                input.ReadUInt32Array(tag, field_name, result.new_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Calling PrepareBuilder hands out the builder's own writable list, so changes made
        /// through it go straight into the message being built.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> SeenList {
          get { return PrepareBuilder().seen_; }
        }
        /// <summary>
        /// Counts and single reads use result directly and never copy, so reading a builder that
        /// still shares its result costs nothing extra.
        /// </summary>
        public int SeenCount {
          get { return result.SeenCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetSeen(int index) {
          return result.GetSeen(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSeen(int index, uint value) {
          PrepareBuilder();
          result.seen_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddSeen(uint value) {
          PrepareBuilder();
          result.seen_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeSeen(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.seen_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties the list only after copy-on-write, so a shared original keeps its elements.
        /// </summary>
        public Builder ClearSeen() {
          PrepareBuilder();
          result.seen_.Clear();
          return this;
        }

        /// <summary>
        /// The new_ accessors mirror the seen_ ones: reads go to result, writes call PrepareBuilder
        /// first.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> NewList {
          get { return PrepareBuilder().new_; }
        }
        public int NewCount {
          get { return result.NewCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetNew(int index) {
          return result.GetNew(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetNew(int index, uint value) {
          PrepareBuilder();
          result.new_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddNew(uint value) {
          PrepareBuilder();
          result.new_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeNew(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.new_.Add(values);
          return this;
        }
        public Builder ClearNew() {
          PrepareBuilder();
          result.new_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Builds and freezes the default instance and fills the parallel name and tag tables. The
      /// names must stay in ordinal order because parsing uses Array.BinarySearch on them, and each
      /// tag sits at its name's index: "new" maps to 18, "seen" to 10.
      /// </summary>
      static CustomisationCollectionEvent() {
        defaultInstance = new CustomisationCollectionEvent().MakeReadOnly();
        _customisationCollectionEventFieldNames = new string[] { "new", "seen" };
        _customisationCollectionEventFieldTags = new uint[] { 18, 10 };
        // Reading the outer Descriptor property forces PlayerPublicProtocol's static
        // initialisation to run first; the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CustomisationUnlockedEvent : pb::GeneratedMessageLite<CustomisationUnlockedEvent, CustomisationUnlockedEvent.Builder> {
      /// <summary>
      /// Private constructor: instances come only from the default instance or a Builder.
      /// </summary>
      private CustomisationUnlockedEvent() { }
      private static readonly CustomisationUnlockedEvent defaultInstance = new CustomisationUnlockedEvent().MakeReadOnly();

      /// <summary>
      /// Opaque identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "6ef9d3d3-a305-4a9f-99ff-5906f3f192fa";
      public const int CustomisationIdFieldNumber = 1;
      /// <summary>
      /// Single-entry name and tag tables for name-based parsing: "customisationId" maps to tag 8,
      /// field 1 as a varint.
      /// </summary>
      private static readonly string[] _customisationUnlockedEventFieldNames = new string[] { "customisationId" };
      private static readonly uint[] _customisationUnlockedEventFieldTags = new uint[] { 8 };

      /// <summary>
      /// Presence flag kept apart from the value, so an explicit 0 and an absent id can be told
      /// apart.
      /// </summary>
      private bool hasCustomisationId;
      private uint customisationId_;

      public static CustomisationUnlockedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override CustomisationUnlockedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CustomisationUnlockedEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public bool HasCustomisationId {
        get { return hasCustomisationId; }
      }
      [global::System.CLSCompliant(false)]
      public uint CustomisationId {
        get { return customisationId_; }
      }

      public static CustomisationUnlockedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CustomisationUnlockedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing to freeze since the only field is a scalar; it still returns this so BuildPartial
      /// and the default instance can chain it.
      /// </summary>
      private CustomisationUnlockedEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CustomisationUnlockedEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CustomisationUnlockedEvent, Builder> {
        private bool resultIsReadOnly;
        private CustomisationUnlockedEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CustomisationUnlockedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Same copy-on-write as the collection builder; here the merge copies only the id and its
        /// presence flag.
        /// </summary>
        private CustomisationUnlockedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CustomisationUnlockedEvent original = result;
            result = new CustomisationUnlockedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized { get { return result.IsInitialized; } }

        protected override CustomisationUnlockedEvent MessageBeingBuilt {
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

        public override CustomisationUnlockedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationUnlockedEvent.DefaultInstance; }
        }

        public override CustomisationUnlockedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CustomisationUnlockedEvent) {
            return MergeFrom((CustomisationUnlockedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Only a present id overwrites the builder's value; a source without one leaves the
        /// current id as it is. Assigning through the CustomisationId setter calls PrepareBuilder
        /// again, which does nothing after the line above.
        /// </summary>
        public override Builder MergeFrom(CustomisationUnlockedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CustomisationUnlockedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasCustomisationId) {
            CustomisationId = other.CustomisationId;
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
            // Name-based input resolves "customisationId" to tag 8; any other name is handed to
            // ParseUnknownField.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_customisationUnlockedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _customisationUnlockedEventFieldTags[field_ordinal];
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
                // ReadUInt32 writes the value into the field by reference, and its return value
                // becomes the presence flag.
                result.hasCustomisationId = input.ReadUInt32(ref result.customisationId_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Reads the flag from result without copying.
        /// </summary>
        public bool HasCustomisationId {
          get { return result.hasCustomisationId; }
        }
        [global::System.CLSCompliant(false)]
        public uint CustomisationId {
          get { return result.CustomisationId; }
          set { SetCustomisationId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCustomisationId(uint value) {
          PrepareBuilder();
          result.hasCustomisationId = true;
          result.customisationId_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 as well as the flag, so the getter reports 0 for an absent id.
        /// </summary>
        public Builder ClearCustomisationId() {
          PrepareBuilder();
          result.hasCustomisationId = false;
          result.customisationId_ = 0;
          return this;
        }
      }
      static CustomisationUnlockedEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      /// <summary>
      /// Two messages are equal when both lack the id or both carry the same id; the stored value
      /// is ignored while the flag is false.
      /// </summary>
      public override bool Equals(object obj) {
        CustomisationUnlockedEvent other = obj as CustomisationUnlockedEvent;
        if (other == null) return false;
        if (hasCustomisationId != other.hasCustomisationId || (hasCustomisationId && !customisationId_.Equals(other.customisationId_))) return false;
        return true;
      }

      /// <summary>
      /// Starts from the type's hash and mixes in the id only when present, matching Equals so
      /// equal messages hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCustomisationId) hash ^= customisationId_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Text output passes the presence flag along with the value under the field's name.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("customisationId", hasCustomisationId, customisationId_, writer);
      }
      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize fills it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;

      /// <summary>
      /// Writes field 1 only when present, passing the field name from the table for streams that
      /// key by name. Reading SerializedSize first fills the memoized size.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _customisationUnlockedEventFieldNames;
        if (hasCustomisationId) {
          output.WriteUInt32(1, field_names[0], CustomisationId);
        }
      }

      /// <summary>
      /// Cached after the first call. For id 5 the size is 1 tag byte plus 1 varint byte, 2 in all;
      /// for id 300 it is 1 + 2 = 3; with no id it is 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasCustomisationId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, CustomisationId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// The id is required: a message without it reports not initialized, and the builder's
      /// IsInitialized forwards this.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasCustomisationId) return false;
          return true;
        }
      }

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerSeasonalRankUpdateEvent : pb::GeneratedMessageLite<PlayerSeasonalRankUpdateEvent, PlayerSeasonalRankUpdateEvent.Builder> {
      /// <summary>
      /// Private constructor: instances come only from the default instance or a Builder.
      /// </summary>
      private PlayerSeasonalRankUpdateEvent() { }
      private static readonly PlayerSeasonalRankUpdateEvent defaultInstance = new PlayerSeasonalRankUpdateEvent().MakeReadOnly();
      private static readonly string[] _playerSeasonalRankUpdateEventFieldNames;
      private static readonly uint[] _playerSeasonalRankUpdateEventFieldTags;

      /// <summary>
      /// Opaque identifier returned by MessageId.
      /// </summary>
      public const string _messageId = "57f0b25b-3595-4ed3-b9db-b65cc2b01192";
      public const int NewRankFieldNumber = 1;
      /// <summary>
      /// Each of the four fields keeps a presence flag next to its value, with field numbers 1 to 4
      /// given by the public constants.
      /// </summary>
      private bool hasNewRank;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo newRank_;
      public const int ModificationsFieldNumber = 2;
      private bool hasModifications;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification modifications_;
      public const int PreviousRankFieldNumber = 3;
      private bool hasPreviousRank;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo previousRank_;
      public const int NewBestRankFieldNumber = 4;
      private bool hasNewBestRank;
      private bool newBestRank_;
      /// <summary>
      /// -1 marks the size as not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;

      public static PlayerSeasonalRankUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerSeasonalRankUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerSeasonalRankUpdateEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public bool HasNewRank {
        get { return hasNewRank; }
      }
      /// <summary>
      /// Returns the default PlayerRankInfo instead of null when no rank was stored, so nested
      /// values can be read without a null check; HasNewRank tells absence apart.
      /// </summary>
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo NewRank {
        get { return newRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
      }

      public bool HasModifications {
        get { return hasModifications; }
      }
      /// <summary>
      /// Same fallback for modifications: the XpModification default instance stands in when none
      /// was stored.
      /// </summary>
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification Modifications {
        get { return modifications_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance; }
      }

      /// <summary>
      /// Presence of the previous rank is tracked by its own flag, separate from the new rank's.
      /// </summary>
      public bool HasPreviousRank {
        get { return hasPreviousRank; }
      }
    }

  }
  #endregion

}
