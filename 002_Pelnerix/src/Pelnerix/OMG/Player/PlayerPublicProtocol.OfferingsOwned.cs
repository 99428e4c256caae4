/*
 * Defines two small message types for the player protocol, each holding two repeated lists of
 * unsigned 32-bit values: revealed and unrevealed for owned offerings, added and removed for
 * changes to them. A built message is frozen. Changes go through a nested Builder, which shares a
 * read-only message until its first edit, then copies it and edits the copy in place. The static
 * ParseFrom and ParseDelimitedFrom methods create a Builder, merge the input into it and freeze
 * the result with BuildParsed. The modification event also writes itself as packed arrays,
 * computing and caching its byte sizes before any write.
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

    public sealed partial class OfferingsOwnedEvent : pb::GeneratedMessageLite<OfferingsOwnedEvent, OfferingsOwnedEvent.Builder> {
      /// <summary>
      /// Every parse overload takes the same path: a fresh Builder merges the input, the cast
      /// brings the result back to this Builder type, and BuildParsed hands out the frozen message.
      /// </summary>
      public static OfferingsOwnedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      /// <summary>
      /// Same path as the overload above, with the extension registry passed on to the merge for
      /// any fields it does not know.
      /// </summary>
      public static OfferingsOwnedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingsOwnedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingsOwnedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix before the message, so several messages can be read one after
      /// another from one stream. The plain Stream overload reads the input until it ends.
      /// </summary>
      public static OfferingsOwnedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static OfferingsOwnedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads from a coded stream the caller has already positioned, for example while reading a
      /// larger message.
      /// </summary>
      public static OfferingsOwnedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingsOwnedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists so they stop accepting changes. The static initializer calls it for the
      /// default instance, and BuildPartial calls it when a builder hands its message out.
      /// </summary>
      private OfferingsOwnedEvent MakeReadOnly() {
        revealed_.MakeReadOnly();
        unrevealed_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message read-only, so nothing is copied until the builder is
      /// first changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OfferingsOwnedEvent prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Field names are kept in ordinal order (revealed before unrevealed) because the stream
      /// parser looks them up with Array.BinarySearch. The tag at the same position is 10 or 18:
      /// field 1 or 2 with wire type 2, length-delimited.
      /// </summary>
      static OfferingsOwnedEvent() {
        defaultInstance = new OfferingsOwnedEvent().MakeReadOnly();
        _offeringsOwnedEventFieldNames = new string[] { "revealed", "unrevealed" };
        _offeringsOwnedEventFieldTags = new uint[] { 10, 18 };
        // Reading Descriptor runs the outer class's static setup, and the comparison result is
        // discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsOwnedEvent, Builder> {

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default instance, flagged read-only so the first edit copies it
        /// instead of changing the default that every builder shares.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message, which stays untouched because the read-only flag forces a copy
        /// before any edit.
        /// </summary>
        internal Builder(OfferingsOwnedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// True while result must not be changed: it is the default, a prototype passed in, or a
        /// message already handed out by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private OfferingsOwnedEvent result;

        /// <summary>
        /// Copy-on-write step that every mutator calls first. When result is shared, it is replaced
        /// by a new empty message and the old contents are merged in. The flag is cleared before
        /// MergeFrom, so the merge's own PrepareBuilder call sees a writable result and does not
        /// copy again. Example: a builder made from a message with revealed {4,7} gets a fresh
        /// message holding {4,7}, and only that copy receives the next AddRevealed.
        /// </summary>
        private OfferingsOwnedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            OfferingsOwnedEvent original = result;
            result = new OfferingsOwnedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reads the current message directly, with no copy just to answer.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Base-class code edits the message through this property, so reading it triggers the
        /// copy-on-write step.
        /// </summary>
        protected override OfferingsOwnedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops any working copy and returns to the shared default, so the next edit starts from
        /// empty lists.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders. A writable one is merged into a new
        /// builder so the two never edit the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override OfferingsOwnedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsOwnedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the working message and marks it shared, so any later edit on this builder
        /// copies it first and the returned message does not change afterwards. Calling it twice
        /// without edits in between returns the same instance.
        /// </summary>
        public override OfferingsOwnedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Uses the typed merge when the other message is this type; any other message goes to the
        /// base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OfferingsOwnedEvent) {
            return MergeFrom((OfferingsOwnedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Appends the other message's entries after this builder's and replaces nothing. Example:
        /// merging revealed {1,2} into a builder holding {3} gives {3,1,2}. The default instance
        /// holds no entries, so it is skipped before any copy is made.
        /// </summary>
        public override Builder MergeFrom(OfferingsOwnedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsOwnedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.revealed_.Count != 0) {
            result.revealed_.Add(other.revealed_);
          }
          if (other.unrevealed_.Count != 0) {
            result.unrevealed_.Add(other.unrevealed_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until ReadTag reports the end of input. Each tag chooses the list that
        /// receives the values that follow.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 with a name comes from input that names its fields. The name is mapped to
            // its wire tag through the sorted name table, and unknown names are skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_offeringsOwnedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringsOwnedEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Tag 0 with no matching name is not a valid field, so parsing stops with an
              // exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is being read as a group inside
                // another message. Any other unknown tag is skipped.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 sent as single varints and tag 10 is field 1 packed. Both are
              // accepted, and both append to revealed_.
              case 8:
              case 10: {
                input.ReadUInt32Array(tag, field_name, result.revealed_);
                break;
              }
              // Tags 16 and 18 are field 2, unpacked and packed, and both append to unrevealed_.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.unrevealed_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Returns the builder's live list, so the caller's edits go straight into the message.
        /// Asking for the list already detaches the builder from any shared message.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> RevealedList {
          get {
            return PrepareBuilder().revealed_;
          }
        }
        /// <summary>
        /// Counts without copying, since nothing changes.
        /// </summary>
        public int RevealedCount {
          get { return result.RevealedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetRevealed(int index) {
          return result.GetRevealed(index);
        }
        /// <summary>
        /// Overwrites an existing position and does not grow the list.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetRevealed(int index, uint value) {
          PrepareBuilder();
          result.revealed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRevealed(uint value) {
          PrepareBuilder();
          result.revealed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeRevealed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.revealed_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only this builder's copy; a shared message it started from keeps its entries.
        /// </summary>
        public Builder ClearRevealed() {
          PrepareBuilder();
          result.revealed_.Clear();
          return this;
        }

        /// <summary>
        /// Live list of the working copy, like RevealedList.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> UnrevealedList {
          get {
            return PrepareBuilder().unrevealed_;
          }
        }
        public int UnrevealedCount {
          get { return result.UnrevealedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetUnrevealed(int index) {
          return result.GetUnrevealed(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetUnrevealed(int index, uint value) {
          PrepareBuilder();
          result.unrevealed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddUnrevealed(uint value) {
          PrepareBuilder();
          result.unrevealed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeUnrevealed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.unrevealed_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only the builder's own copy, so a shared source message keeps its entries.
        /// </summary>
        public Builder ClearUnrevealed() {
          PrepareBuilder();
          result.unrevealed_.Clear();
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OfferingsModificationEvent : pb::GeneratedMessageLite<OfferingsModificationEvent, OfferingsModificationEvent.Builder> {
      /// <summary>
      /// Returned by MessageId. The new modifier hides the inherited member of the same name.
      /// </summary>
      public new const string _messageId = "d91cb358-fdc4-42b8-819b-e8c2ff23f7db";
      private OfferingsModificationEvent() { }
      /// <summary>
      /// Static field initializers run in textual order, so the frozen default exists before the
      /// static constructor below runs.
      /// </summary>
      private static readonly OfferingsModificationEvent defaultInstance = new OfferingsModificationEvent().MakeReadOnly();
      /// <summary>
      /// Names stay in ordinal order for the parser's BinarySearch. Tags 18 and 26 are fields 2 and
      /// 3 with wire type 2.
      /// </summary>
      private static readonly string[] _offeringsModificationEventFieldNames = new string[] { "added", "removed" };
      private static readonly uint[] _offeringsModificationEventFieldTags = new uint[] { 18, 26 };
      public static OfferingsModificationEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override OfferingsModificationEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override OfferingsModificationEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Field numbers here are 2 and 3, matching the tags in the table above.
      /// </summary>
      public const int AddedFieldNumber = 2;
      private pbc::PopsicleList<uint> added_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> AddedList {
        // Read-only view, so callers of a built message cannot change its list.
        get { return pbc::Lists.AsReadOnly(added_); }
      }
      public int AddedCount {
        get { return added_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetAdded(int index) {
        return added_[index];
      }

      public const int RemovedFieldNumber = 3;
      private pbc::PopsicleList<uint> removed_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> RemovedList {
        get { return pbc::Lists.AsReadOnly(removed_); }
      }
      public int RemovedCount {
        get { return removed_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRemoved(int index) {
        return removed_[index];
      }
      /// <summary>
      /// Every field is a repeated list and none is required, so a message is always complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// SerializedSize is read first for its side effect. It fills addedMemoizedSerializedSize and
      /// removedMemoizedSerializedSize, the payload lengths that the packed writes put before the
      /// values. An empty list writes nothing at all.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _offeringsModificationEventFieldNames;
        if (added_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[0], addedMemoizedSerializedSize, added_);
        }
        if (removed_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[1], removedMemoizedSerializedSize, removed_);
        }
      }

      /// <summary>
      /// -1 means not yet computed. Once set, the value is returned on every later read.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each non-empty list costs one tag byte, a varint holding the payload length, and the
      /// varint bytes of its values. Example: added {1, 300} has a payload of 1 + 2 = 3 bytes, so
      /// it adds 3 + 1 + 1 = 5 to size.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in AddedList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // An empty list adds no tag or length, but its payload size of 0 is still cached for
            // WriteTo.
            if (added_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }addedMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in RemovedList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (removed_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }removedMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Packed payload sizes, set by SerializedSize and read by WriteTo.
      /// </summary>
      private int addedMemoizedSerializedSize;
      private int removedMemoizedSerializedSize;

      /// <summary>
      /// Combines the type's hash with every value by XOR. Order does not change the result, and a
      /// value present twice cancels out, so added {5,5} hashes like an empty list. Equal messages
      /// still hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(uint i in added_)
          hash ^= i.GetHashCode();
        foreach(uint i in removed_)
          hash ^= i.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal only when both lists match in length, order and values. Added {1,2}
      /// differs from {2,1} even though both give the same hash.
      /// </summary>
      public override bool Equals(object obj) {
        OfferingsModificationEvent other = obj as OfferingsModificationEvent;
        if (other == null) return false;
        if(added_.Count != other.added_.Count) return false;
        for (int ix = 0; ix < added_.Count; ix++) {
          if(!added_[ix].Equals(other.added_[ix])) return false;
        }
        if(removed_.Count != other.removed_.Count) return false;
        for (int ix = 0; ix < removed_.Count; ix++) {
          if(!removed_[ix].Equals(other.removed_[ix])) return false;
        }
        return true;
      }

      /// <summary>
      /// Writes both lists under their field names.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("added", added_, writer);
        PrintField("removed", removed_, writer);
      }
      public static OfferingsModificationEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OfferingsModificationEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists. Used for the default instance and by BuildPartial.
      /// </summary>
      private OfferingsModificationEvent MakeReadOnly() {
        added_.MakeReadOnly();
        removed_.MakeReadOnly();
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OfferingsModificationEvent prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Only forces the outer class's static setup; the default instance and tables come from the
      /// field initializers above.
      /// </summary>
      static OfferingsModificationEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OfferingsModificationEvent, Builder> {

        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Same copy-on-write scheme as the other builder: it starts on the shared default and
        /// copies it before the first edit.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the prototype until an edit forces a copy.
        /// </summary>
        internal Builder(OfferingsModificationEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private OfferingsModificationEvent result;

        /// <summary>
        /// Copies the shared message into a new one before the first edit. The flag is cleared
        /// first so the nested MergeFrom does not copy again.
        /// </summary>
        private OfferingsModificationEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            OfferingsModificationEvent original = result;
            result = new OfferingsModificationEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override OfferingsModificationEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; a writable one is merged into a new builder so the two
        /// builders keep separate lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override OfferingsModificationEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsModificationEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezes and shares the working message, so later edits on this builder copy it first.
        /// </summary>
        public override OfferingsModificationEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OfferingsModificationEvent) {
            return MergeFrom((OfferingsModificationEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Appends rather than replaces: removed {9} merged into a builder holding {2} gives {2,9}.
        /// The default instance is skipped since it is empty.
        /// </summary>
        public override Builder MergeFrom(OfferingsModificationEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.OfferingsModificationEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.added_.Count != 0) {
            result.added_.Add(other.added_);
          }
          if (other.removed_.Count != 0) {
            result.removed_.Add(other.removed_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same tag loop as the other message: named fields are looked up by binary search, tag 0
        /// throws, and an end-group tag returns.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_offeringsModificationEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _offeringsModificationEventFieldTags[field_ordinal];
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
              // Tag 16 is field 2 as single varints and tag 18 is field 2 packed; both append to
              // added_.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.added_);
                break;
              }
              // Tags 24 and 26 are field 3, unpacked and packed, and both append to removed_.
              case 24:
              case 26: {
                input.ReadUInt32Array(tag, field_name, result.removed_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Live list of the working copy. Fetching it runs the copy-on-write step.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> AddedList {
          get {
            return PrepareBuilder().added_;
          }
        }
        /// <summary>
        /// Counts without copying.
        /// </summary>
        public int AddedCount {
          get { return result.AddedCount; }
        }
      }
    }

    #endregion
  }

}

#endregion Designer generated code
