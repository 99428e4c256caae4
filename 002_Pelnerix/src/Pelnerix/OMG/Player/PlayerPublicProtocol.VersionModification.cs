/*
 * Defines two lite protocol-buffer message types nested in PlayerPublicProtocol:
 * VersionModificationEvent, which holds three repeated uint lists and four optional scalars, and
 * MarkVersionAsSeen, which has no fields. Reading starts at a static ParseFrom or
 * ParseDelimitedFrom, which creates a Builder, merges the input into it and calls BuildParsed.
 * Each Builder holds a result reference plus a read-only flag and copies on write, so a shared or
 * already-built message is never changed in place. The static default instance and the parallel
 * name and tag arrays are shared by all instances. The name and tag arrays are used when the input
 * reports fields by name rather than by tag.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages

  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class VersionModificationEvent : pb::GeneratedMessageLite<VersionModificationEvent, VersionModificationEvent.Builder> {
			/// <summary>
			/// Freezes the three repeated lists in place and returns the same instance. The scalar
			/// fields have no freeze of their own; they stay unchanged because builders copy a
			/// read-only message before writing to it.
			/// </summary>
			private VersionModificationEvent MakeReadOnly() {
				cardsWithQty1_.MakeReadOnly();
				cardsWithQty2_.MakeReadOnly();
				cardsWithQty3_.MakeReadOnly();
				return this;
      }

      /// <summary>
      /// Starts from the type's hash and XORs in every list element and every present scalar, so
      /// messages that are equal under Equals always hash alike. XOR ignores order and cancels
      /// pairs: a list of [5, 5] contributes the same as an empty list.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Absent scalars are skipped below, so a cleared field adds nothing to the hash, whatever
        // value is stored behind it.
        foreach (uint i in cardsWithQty1_)
          hash ^= i.GetHashCode();
        foreach (uint i in cardsWithQty2_)
          hash ^= i.GetHashCode();
        foreach (uint i in cardsWithQty3_)
          hash ^= i.GetHashCode();
        if (hasLastSeenVersionId)
          hash ^= lastSeenVersionId_.GetHashCode();
        if (hasCurrentVersionId)
          hash ^= currentVersionId_.GetHashCode();
        if (hasIncremental)
          hash ^= incremental_.GetHashCode();
        if (hasRemainingTime)
          hash ^= remainingTime_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Lists must match element by element, in the same order. Each scalar must have the same
      /// presence flag on both sides, and its value is compared only when both have it.
      /// </summary>
      public override bool Equals(object obj) {
        VersionModificationEvent other = obj as VersionModificationEvent;
        if (other == null) return false;
        if (cardsWithQty1_.Count != other.cardsWithQty1_.Count) return false;
        for (int ix=0; ix < cardsWithQty1_.Count; ix++) {
          if (!cardsWithQty1_[ix].Equals(other.cardsWithQty1_[ix])) return false;
        }
        if (cardsWithQty2_.Count != other.cardsWithQty2_.Count) return false;
        for (int ix=0; ix < cardsWithQty2_.Count; ix++) {
          if (!cardsWithQty2_[ix].Equals(other.cardsWithQty2_[ix])) return false;
        }
        if (cardsWithQty3_.Count != other.cardsWithQty3_.Count) return false;
        for (int ix=0; ix < cardsWithQty3_.Count; ix++) {
          if (!cardsWithQty3_[ix].Equals(other.cardsWithQty3_[ix])) return false;
        }
        // If both sides lack the field, the stored values are not compared, so leftover values
        // behind a cleared flag never make two messages unequal.
        if (hasLastSeenVersionId != other.hasLastSeenVersionId ||
            (hasLastSeenVersionId && !lastSeenVersionId_.Equals(other.lastSeenVersionId_))) return false;
        if (hasCurrentVersionId != other.hasCurrentVersionId ||
            (hasCurrentVersionId && !currentVersionId_.Equals(other.currentVersionId_))) return false;
        if (hasIncremental != other.hasIncremental ||
            (hasIncremental && !incremental_.Equals(other.incremental_))) return false;
        if (hasRemainingTime != other.hasRemainingTime ||
            (hasRemainingTime && !remainingTime_.Equals(other.remainingTime_))) return false;
        return true;
      }

      /// <summary>
      /// Repeated fields are passed without a presence flag. The optional scalars pass their
      /// has-flag, so PrintField can tell whether the field was set.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardsWithQty1", cardsWithQty1_, writer);
        PrintField("cardsWithQty2", cardsWithQty2_, writer);
        PrintField("cardsWithQty3", cardsWithQty3_, writer);
        PrintField("lastSeenVersionId", hasLastSeenVersionId, lastSeenVersionId_, writer);
        PrintField("currentVersionId", hasCurrentVersionId, currentVersionId_, writer);
        PrintField("incremental", hasIncremental, incremental_, writer);
        PrintField("remainingTime", hasRemainingTime, remainingTime_, writer);
      }

      /// <summary>
      /// Each ParseFrom overload follows the same three steps: make an empty builder, merge the
      /// input, then BuildParsed. The cast is needed because the inherited MergeFrom overloads
      /// return the base builder type.
      /// </summary>
      public static VersionModificationEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static VersionModificationEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static VersionModificationEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static VersionModificationEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }

      /// <summary>
      /// CreateBuilder and CreateBuilderForType start from the default instance. ToBuilder and
      /// CreateBuilder(prototype) start from the given message, which is shared until the first
      /// write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(VersionModificationEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<VersionModificationEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Points at the shared default instance with the read-only flag set, so nothing is
        /// allocated until the first mutation calls PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom rather than copying it. The read-only flag makes PrepareBuilder copy it
        /// before any write, so the caller's message is never changed.
        /// </summary>
        internal Builder(VersionModificationEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// When true, result may be shared with other builders or callers, and it must be copied
        /// before any write. When false, this builder owns result outright.
        /// </summary>
        private bool resultIsReadOnly;
        private VersionModificationEvent result;
        
        /// <summary>
        /// Copy-on-write step called by every mutator. The first write replaces a shared result
        /// with a fresh instance and merges the old contents into it; later calls return the owned
        /// instance without copying.
        /// </summary>
        private VersionModificationEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            VersionModificationEvent original = result;
            result = new VersionModificationEvent();
            // The flag must be cleared before MergeFrom runs. MergeFrom calls PrepareBuilder
            // itself, and with the flag still set it would copy again and recurse. If original is
            // the default instance, MergeFrom returns at once and leaves the fresh instance empty.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized { get { return result.IsInitialized; } }
        
        protected override VersionModificationEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the reference to the current result instead of clearing its lists. Any message
        /// already returned by BuildPartial keeps its contents.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result can be shared safely by the new builder. An owned result is still
        /// mutable, so its contents are merged into a separate builder to keep the two independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override VersionModificationEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.VersionModificationEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the owned result and marks it read-only, so a later write through this builder
        /// copies it first. Because of this, the returned message does not change afterwards.
        /// Calling it again without writing in between returns the same instance.
        /// </summary>
        public override VersionModificationEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this exact type take the field-by-field merge below. Any other lite message
        /// is handed to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is VersionModificationEvent) {
            return MergeFrom((VersionModificationEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Repeated fields are appended: merging [1, 2] into [3] gives [3, 1, 2]. A scalar is
        /// overwritten only when other has it set; if other lacks LastSeenVersionId, a value of 3
        /// already here stays 3.
        /// </summary>
        public override Builder MergeFrom(VersionModificationEvent other) {
          // This is a reference comparison with the shared default. Merging the empty default is a
          // no-op, and skipping it also avoids an unneeded copy-on-write.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.VersionModificationEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.cardsWithQty1_.Count != 0) {
            result.cardsWithQty1_.Add(other.cardsWithQty1_);
          }
          if (other.cardsWithQty2_.Count != 0) {
            result.cardsWithQty2_.Add(other.cardsWithQty2_);
          }
          if (other.cardsWithQty3_.Count != 0) {
            result.cardsWithQty3_.Add(other.cardsWithQty3_);
          }
          // The setters below go through PrepareBuilder again, which does nothing here because the
          // builder already owns result.
          if (other.HasLastSeenVersionId) {
            LastSeenVersionId = other.LastSeenVersionId;
          }
          if (other.HasCurrentVersionId) {
            CurrentVersionId = other.CurrentVersionId;
          }
          if (other.HasIncremental) {
            Incremental = other.Incremental;
          }
          if (other.HasRemainingTime) {
            RemainingTime = other.RemainingTime;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag/value pairs until the input ends or an end-group tag appears, and adds them to
        /// the owned result. Repeated fields accumulate across the whole input. A scalar that
        /// appears more than once keeps the last value read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          // ReadTag can report a field by name with a tag of 0. In that case the name has to be
          // turned into a numeric tag before the switch.
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // BinarySearch only works because the name array is sorted by ordinal comparison and
              // kept in step with the tag array. Adding a field needs both arrays updated together
              // and in sorted order.
              int field_ordinal = global::System.Array.BinarySearch(_versionModificationEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _versionModificationEventFieldTags[field_ordinal];
              else {
                // A name this type does not know is kept as an unknown field rather than rejected.
                // Reading then continues with the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag that came with no name is not a valid field, so the message is
              // rejected.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is embedded as a group. Control goes
                // back to the caller without consuming more input.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // A protobuf tag is the field number shifted left by three, plus the wire type. 8 is
              // field 1 sent as a varint and 10 is field 1 sent packed, so both wire forms of the
              // list are accepted; 16/18 and 24/26 do the same for fields 2 and 3.
              case 10:
              case 8: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty1_);
                break;
              }
              case 18:
              case 16: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty2_);
                break;
              }
              case 26:
              case 24: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty3_);
                break;
              }
              // 32, 40, 48 and 56 are fields 4 to 7 in varint form. The Read call fills the field
              // through ref and returns whether it succeeded, and that result is stored as the
              // presence flag.
              case 32: {
                result.hasLastSeenVersionId = input.ReadUInt32(ref result.lastSeenVersionId_);
                break;
              }
              case 40: {
                result.hasCurrentVersionId = input.ReadUInt32(ref result.currentVersionId_);
                break;
              }
              case 48: {
                result.hasIncremental = input.ReadBool(ref result.incremental_);
                break;
              }
              case 56: {
                result.hasRemainingTime = input.ReadUInt64(ref result.remainingTime_);
                break;
              }
            }
          }
          
          
          return this;
        }
        
        
        /// <summary>
        /// Returns the live list after making result owned, so changes through this reference go
        /// straight into the message being built. Call it again after Build, because a frozen
        /// result will be copied first.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty1List {
          get { return PrepareBuilder().cardsWithQty1_; }
        }
        /// <summary>
        /// Reads go to result without PrepareBuilder, so checking counts or elements never triggers
        /// a copy.
        /// </summary>
        public int CardsWithQty1Count {
          get { return result.CardsWithQty1Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty1(int index) {
          return result.GetCardsWithQty1(index);
        }
        /// <summary>
        /// Every mutator calls PrepareBuilder before touching result, so a message shared with a
        /// caller or the default instance is never written.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty1(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty1_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty1(uint value) {
          PrepareBuilder();
          result.cardsWithQty1_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty1(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty1_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty1() {
          PrepareBuilder();
          result.cardsWithQty1_.Clear();
          return this;
        }
        /// <summary>
        /// Same copy-then-expose behaviour as the list for field 1.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty2List {
          get { return PrepareBuilder().cardsWithQty2_; }
        }
        public int CardsWithQty2Count {
          get { return result.CardsWithQty2Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty2(int index) {
          return result.GetCardsWithQty2(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty2(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty2_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty2(uint value) {
          PrepareBuilder();
          result.cardsWithQty2_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty2(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty2_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty2() {
          PrepareBuilder();
          result.cardsWithQty2_.Clear();
          return this;
        }
        /// <summary>
        /// Same copy-then-expose behaviour as the list for field 1.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty3List {
          get { return PrepareBuilder().cardsWithQty3_; }
        }
        public int CardsWithQty3Count {
          get { return result.CardsWithQty3Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty3(int index) {
          return result.GetCardsWithQty3(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQty3(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQty3_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQty3(uint value) {
          PrepareBuilder();
          result.cardsWithQty3_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQty3(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardsWithQty3_.Add(values);
          return this;
        }
        public Builder ClearCardsWithQty3() {
          PrepareBuilder();
          result.cardsWithQty3_.Clear();
          return this;
        }
        
        /// <summary>
        /// Reports the presence flag and not the value, which tells a field set to 0 apart from one
        /// never set.
        /// </summary>
        public bool HasLastSeenVersionId {
          get { return result.hasLastSeenVersionId; }
        }
        [global::System.CLSCompliant(false)]
        public uint LastSeenVersionId {
          get { return result.LastSeenVersionId; }
          set { SetLastSeenVersionId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetLastSeenVersionId(uint value) {
          PrepareBuilder();
          result.hasLastSeenVersionId = true;
          result.lastSeenVersionId_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and zeroes the stored value. Equals and GetHashCode ignore the value of
        /// a cleared field anyway.
        /// </summary>
        public Builder ClearLastSeenVersionId() {
          PrepareBuilder();
          result.hasLastSeenVersionId = false;
          result.lastSeenVersionId_ = 0u;
          return this;
        }
        
        public bool HasCurrentVersionId {
          get { return result.hasCurrentVersionId; }
        }
        [global::System.CLSCompliant(false)]
        public uint CurrentVersionId {
          get { return result.CurrentVersionId; }
          set { SetCurrentVersionId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCurrentVersionId(uint value) {
          PrepareBuilder();
          result.hasCurrentVersionId = true;
          result.currentVersionId_ = value;
          return this;
        }
        public Builder ClearCurrentVersionId() {
          PrepareBuilder();
          result.hasCurrentVersionId = false;
          result.currentVersionId_ = 0u;
          return this;
        }
        
        public bool HasIncremental {
          get { return result.hasIncremental; }
        }
        public bool Incremental {
          get { return result.Incremental; }
          set { SetIncremental(value); }
        }
        public Builder SetIncremental(bool value) {
          PrepareBuilder();
          result.hasIncremental = true;
          result.incremental_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag but stores true rather than false, so the leftover value differs from
        /// the other cleared scalars.
        /// </summary>
        public Builder ClearIncremental() {
          PrepareBuilder();
          result.hasIncremental = false;
          result.incremental_ = true;
          return this;
        }
        
        public bool HasRemainingTime {
          get { return result.hasRemainingTime; }
        }
        [global::System.CLSCompliant(false)]
        public ulong RemainingTime {
          get { return result.RemainingTime; }
          set { SetRemainingTime(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetRemainingTime(ulong value) {
          PrepareBuilder();
          result.hasRemainingTime = true;
          result.remainingTime_ = value;
          return this;
        }
        /// <summary>
        /// Zeroes the 64-bit value along with its flag.
        /// </summary>
        public Builder ClearRemainingTime() {
          PrepareBuilder();
          result.hasRemainingTime = false;
          result.remainingTime_ = 0UL;
          return this;
        }
      }
      /// <summary>
      /// Runs once before any member of the type is used. It sets up the frozen default instance
      /// that Builder(), Clear() and the MergeFrom shortcut compare against by reference.
      /// </summary>
      static VersionModificationEvent() {
        defaultInstance = new VersionModificationEvent().MakeReadOnly();
        // Names are stored in ordinal order for the binary search, not in field-number order. Each
        // tag at the same index belongs to that name, so lastSeenVersionId (field 4) maps to 32
        // even though it comes after incremental.
        _versionModificationEventFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "currentVersionId", "incremental", "lastSeenVersionId", "remainingTime" };
        _versionModificationEventFieldTags = new uint[] { 10, 18, 26, 40, 48, 32, 56 };
        // Reads the outer Descriptor property only to force the outer class's static setup to run.
        // The result of the comparison is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class MarkVersionAsSeen : pb::GeneratedMessageLite<MarkVersionAsSeen, MarkVersionAsSeen.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the default instance and the
      /// builder.
      /// </summary>
      private MarkVersionAsSeen() { }
      
      /// <summary>
      /// With no fields to fill in, this single instance stands for every empty message of this
      /// type.
      /// </summary>
      private static readonly MarkVersionAsSeen defaultInstance = new MarkVersionAsSeen();
      
      public const string _messageId = "d40dc69f-36ad-4d51-a460-30c7c18bd3cd";
      
      private static readonly string[] _markVersionAsSeenFieldNames = new string[] { };
      private static readonly uint[] _markVersionAsSeenFieldTags = new uint[] { };
      
      /// <summary>
      /// -1 means the size has not been computed yet. The getter replaces it with the real size the
      /// first time it is read.
      /// </summary>
      private int memoizedSerializedSize = -1;

      public static MarkVersionAsSeen DefaultInstance {
        get {
          return defaultInstance;
        }
      }
      
      public override MarkVersionAsSeen DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override MarkVersionAsSeen ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Always true: with no fields, there is no required field that could be missing.
      /// </summary>
      public override bool IsInitialized {
        get {
          
          return true;
        }
      }
      
      /// <summary>
      /// Only reads SerializedSize and writes no bytes, which matches the empty field list and the
      /// size of 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// Caches the size after the first read. With no fields it is always 0.
      /// </summary>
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
      /// Every instance hashes to its type's hash, which agrees with Equals treating all instances
      /// as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any non-null MarkVersionAsSeen is equal to any other, since there are no fields to
      /// compare. Null and other types give false.
      /// </summary>
      public override bool Equals(object obj) {
        MarkVersionAsSeen other = obj as MarkVersionAsSeen;
        if (other == null) return false;
        return true;
      }
      
      /// <summary>
      /// Prints nothing, because there are no fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      /// <summary>
      /// The ParseFrom overloads below follow the same create-merge-BuildParsed steps as the event
      /// message, through this type's Builder.
      /// </summary>
      public static MarkVersionAsSeen ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static MarkVersionAsSeen ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
    }
    #endregion
    
  }
  #endregion
}
