/*
 * Defines the wire form, comparison and construction of a player event that carries an optional
 * flag and five lists of unsigned integers, using Protocol Buffers. On the message side,
 * SerializedSize computes and caches the total size and each list's packed byte count. WriteTo
 * then reuses those cached counts. Every static ParseFrom overload creates a nested Builder,
 * merges the input into it and calls BuildParsed. The builder holds a copy-on-write reference to a
 * message and copies it only on the first change. BuildPartial freezes the lists, so a returned
 * message stays fixed while the builder copies again on any later change.
 */
#pragma warning disable CS1591, CS0612, CS3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
    #region Nested types
    public sealed partial class ListCollectionCardsEvent : pb::GeneratedMessageLite<ListCollectionCardsEvent, ListCollectionCardsEvent.Builder> {
      /// <summary>
      /// No bounds check happens here; the index goes straight to the backing list, so valid values
      /// run from 0 to CardsWithQty2Count minus one.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty2(int index) {
        return cardsWithQty2_[index];
      }
      
      /// <summary>
      /// Hands out a read-only wrapper over the backing list, so callers can enumerate the values
      /// but cannot add or change them; SerializedSize enumerates this same wrapper.
      /// </summary>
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
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQtyAfterList {
        get { return pbc::Lists.AsReadOnly(cardsWithQtyAfter_); }
      }
      public int CardsWithQtyAfterCount {
        get { return cardsWithQtyAfter_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQtyAfter(int index) {
        return cardsWithQtyAfter_[index];
      }
      
      /// <summary>
      /// These values travel as field 6, the last one WriteTo emits.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> NewCardsList {
        get { return pbc::Lists.AsReadOnly(newCards_); }
      }
      public int NewCardsCount {
        get { return newCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetNewCards(int index) {
        return newCards_[index];
      }
      
      /// <summary>
      /// Returns true unconditionally, so the message counts as complete whatever is set, including
      /// an empty one.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes present fields in field-number order: the flag as field 1, then each non-empty list
      /// as one packed field, numbered 2 through 6; an unset flag and empty lists produce no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize is needed before any write even though size is unused: it fills
        // the per-list memoized byte counts that each WritePackedUInt32Array call uses as its
        // length prefix, and without that step the prefixes could disagree with the bytes written.
        int size = SerializedSize;
        // The names array is in ordinal sorted order, which is why the flag sits at index 4, the
        // last list at index 5 and the four Qty lists at indices 0 to 3.
        string[] field_names = _listCollectionCardsEventFieldNames;
        if (hasIncremental) {
          output.WriteBool(1, field_names[4], Incremental);
        }
        if (cardsWithQty1_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[0], cardsWithQty1MemoizedSerializedSize, cardsWithQty1_);
        }
        if (cardsWithQty2_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[1], cardsWithQty2MemoizedSerializedSize, cardsWithQty2_);
        }
        if (cardsWithQty3_.Count > 0) {
          output.WritePackedUInt32Array(4, field_names[2], cardsWithQty3MemoizedSerializedSize, cardsWithQty3_);
        }
        if (cardsWithQtyAfter_.Count > 0) {
          output.WritePackedUInt32Array(5, field_names[3], cardsWithQtyAfterMemoizedSerializedSize, cardsWithQtyAfter_);
        }
        if (newCards_.Count > 0) {
          output.WritePackedUInt32Array(6, field_names[5], newCardsMemoizedSerializedSize, newCards_);
        }
      }
      
      public override int SerializedSize {
        get {
          // A value of -1 means the size is not yet computed; any other value is returned without
          // walking the lists again.
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // A bool field costs one tag byte plus one value byte, so a set flag adds 2 whether it
          // is true or false.
          if (hasIncremental) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Incremental);
          }
          {
            // Packed size is the sum of each value's varint length, plus one tag byte and the
            // varint of that sum when the list is non-empty; for example, [1, 300] gives dataSize
            // 1 + 2 = 3, then adds 1 tag byte and 1 length byte, for 5 in all.
            int dataSize = 0;
            foreach (uint element in CardsWithQty1List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQty1_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // WriteTo must emit exactly this number as the length prefix of field 2.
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
          {
            int dataSize = 0;
            foreach (uint element in CardsWithQtyAfterList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQtyAfter_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardsWithQtyAfterMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in NewCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (newCards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            newCardsMemoizedSerializedSize = dataSize;
          }
          // Cached together with the five per-list counts, so later calls and WriteTo see a
          // consistent set.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash, then XORs in the flag only when it is set, and every list
      /// element; XOR ignores order and which list holds a value, so Equals is what decides exact
      /// equality.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasIncremental) hash ^= incremental_.GetHashCode();
        foreach(uint i in cardsWithQty1_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty2_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty3_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQtyAfter_)
          hash ^= i.GetHashCode();
        foreach(uint i in newCards_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Anything that is not this message type, including null, gives false.
      /// </summary>
      public override bool Equals(object obj) {
        ListCollectionCardsEvent other = obj as ListCollectionCardsEvent;
        if (other == null) return false;
        // The flag matches when both sides leave it unset or both set it to the same value; a set
        // false and an unset flag differ.
        if (hasIncremental != other.hasIncremental || (hasIncremental && !incremental_.Equals(other.incremental_))) return false;
        // Lists must match in length and element by element in order, so [1,2] and [2,1] are
        // unequal.
        if(cardsWithQty1_.Count != other.cardsWithQty1_.Count) return false;
        for(int ix=0; ix < cardsWithQty1_.Count; ix++) {
          if(!cardsWithQty1_[ix].Equals(other.cardsWithQty1_[ix])) return false;
        }
        if(cardsWithQty2_.Count != other.cardsWithQty2_.Count) return false;
        for(int ix=0; ix < cardsWithQty2_.Count; ix++) {
          if(!cardsWithQty2_[ix].Equals(other.cardsWithQty2_[ix])) return false;
        }
        if(cardsWithQty3_.Count != other.cardsWithQty3_.Count) return false;
        for(int ix=0; ix < cardsWithQty3_.Count; ix++) {
          if(!cardsWithQty3_[ix].Equals(other.cardsWithQty3_[ix])) return false;
        }
        if(cardsWithQtyAfter_.Count != other.cardsWithQtyAfter_.Count) return false;
        for(int ix=0; ix < cardsWithQtyAfter_.Count; ix++) {
          if(!cardsWithQtyAfter_[ix].Equals(other.cardsWithQtyAfter_[ix])) return false;
        }
        if(newCards_.Count != other.newCards_.Count) return false;
        for(int ix=0; ix < newCards_.Count; ix++) {
          if(!newCards_[ix].Equals(other.newCards_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Output follows field-number order, not the sorted name order used for the names array.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("incremental", hasIncremental, incremental_, writer);
        PrintField("cardsWithQty1", cardsWithQty1_, writer);
        PrintField("cardsWithQty2", cardsWithQty2_, writer);
        PrintField("cardsWithQty3", cardsWithQty3_, writer);
        PrintField("cardsWithQtyAfter", cardsWithQtyAfter_, writer);
        PrintField("newCards", newCards_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload starts from a fresh builder, merges the whole input and then calls
      /// BuildParsed.
      /// </summary>
      public static ListCollectionCardsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The registry is passed down to the stream merge, where it reaches ParseUnknownField for
      /// tags this message does not define.
      /// </summary>
      public static ListCollectionCardsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a varint length prefix first and reads just that many bytes, so several messages
      /// can follow one another in a stream.
      /// </summary>
      public static ListCollectionCardsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ListCollectionCardsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the five lists in place and returns the same instance, so BuildPartial can hand it
      /// out directly.
      /// </summary>
      private ListCollectionCardsEvent MakeReadOnly() {
        cardsWithQty1_.MakeReadOnly();
        cardsWithQty2_.MakeReadOnly();
        cardsWithQty3_.MakeReadOnly();
        cardsWithQtyAfter_.MakeReadOnly();
        newCards_.MakeReadOnly();
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// Shares the prototype instead of copying it; the copy happens only when the builder is
      /// first changed.
      /// </summary>
      public static Builder CreateBuilder(ListCollectionCardsEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListCollectionCardsEvent, Builder> {
        /// <summary>
        /// When true, result may be shared (the default instance, a prototype or an already built
        /// message) and must not be changed in place.
        /// </summary>
        private bool resultIsReadOnly;
        private ListCollectionCardsEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts from the shared default instance; nothing is allocated until a setter, an adder
        /// or a merge calls PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ListCollectionCardsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// This is the copy-on-write step. A shared result is replaced by a new empty message and
        /// marked writable before the old contents are merged in. The flag must be cleared first,
        /// because MergeFrom itself calls PrepareBuilder and would otherwise recurse without end.
        /// When the original is the default instance, the merge returns at once and leaves the new
        /// message empty.
        /// </summary>
        private ListCollectionCardsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ListCollectionCardsEvent original = result;
            result = new ListCollectionCardsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ListCollectionCardsEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops pending changes by pointing back at the shared default instance rather than
        /// emptying lists, so a message earlier returned from BuildPartial is untouched.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A shared result can be shared again by the clone; a writable one is copied into a fresh
        /// builder, so the two builders never change the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ListCollectionCardsEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListCollectionCardsEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the current message without checks and marks it shared, so the next change
        /// through this builder copies it first instead of altering the returned message; two calls
        /// with no change in between return the same instance.
        /// </summary>
        public override ListCollectionCardsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type go to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListCollectionCardsEvent) {
            return MergeFrom((ListCollectionCardsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance does nothing and does not even trigger the copy. Otherwise
        /// the flag is overwritten only when other sets it, and lists are appended rather than
        /// replaced, so merging [3] into a builder holding [1,2] gives [1,2,3].
        /// </summary>
        public override Builder MergeFrom(ListCollectionCardsEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListCollectionCardsEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasIncremental) {
            Incremental = other.Incremental;
          }
          if (other.cardsWithQty1_.Count != 0) {
            result.cardsWithQty1_.Add(other.cardsWithQty1_);
          }
          if (other.cardsWithQty2_.Count != 0) {
            result.cardsWithQty2_.Add(other.cardsWithQty2_);
          }
          if (other.cardsWithQty3_.Count != 0) {
            result.cardsWithQty3_.Add(other.cardsWithQty3_);
          }
          if (other.cardsWithQtyAfter_.Count != 0) {
            result.cardsWithQtyAfter_.Add(other.cardsWithQtyAfter_);
          }
          if (other.newCards_.Count != 0) {
            result.newCards_.Add(other.newCards_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag after tag until ReadTag reports the end of input. A tag is the field number
        /// times 8 plus the wire type, so 8 is field 1 as a varint. Each list accepts both its
        /// packed form (field 2 gives 18) and its one-value-per-tag form (field 2 gives 16), so
        /// either encoding fills the same list.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is name-keyed input. The name is found by binary
          // search in the sorted names array and swapped for the matching entry of the parallel
          // tags array; an unknown name is skipped as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_listCollectionCardsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _listCollectionCardsEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real zero tag cannot occur in valid binary input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group; any other
              // unrecognised tag goes to ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadBool writes into incremental_ by reference, and its return value becomes the
              // presence flag.
              result.hasIncremental = input.ReadBool(ref result.incremental_);
              break;
            }
            case 18:
            case 16: {
              // Values are appended to what the list already holds, so repeated occurrences of the
              // field accumulate.
              input.ReadUInt32Array(tag, field_name, result.cardsWithQty1_);
              break;
            }
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.cardsWithQty2_);
              break;
            }
            case 34:
            case 32: {
              input.ReadUInt32Array(tag, field_name, result.cardsWithQty3_);
              break;
            }
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.cardsWithQtyAfter_);
              break;
            }
            case 50:
            case 48: {
              input.ReadUInt32Array(tag, field_name, result.newCards_);
              break;
            }
          }
          }
          
          
          return this;
        }
        
        /// <summary>
        /// Reads through result without PrepareBuilder, so queries never force a copy.
        /// </summary>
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
        /// Clears presence and puts the stored value back to true.
        /// </summary>
        public Builder ClearIncremental() {
          PrepareBuilder();
          result.hasIncremental = false;
          result.incremental_ = true;
          return this;
        }
        
        /// <summary>
        /// Unlike the message's read-only view, this returns the builder's own live list after the
        /// copy-on-write step, so edits through it change what BuildPartial returns next.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty1List {
          get { return PrepareBuilder().cardsWithQty1_; }
        }
        /// <summary>
        /// Count and Get read result directly and never copy, even while it is still shared.
        /// </summary>
        public int CardsWithQty1Count {
          get { return result.CardsWithQty1Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty1(int index) {
          return result.GetCardsWithQty1(index);
        }
        /// <summary>
        /// Replaces an existing element without growing the list, so the index must name a position
        /// that already exists.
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
        /// <summary>
        /// Empties only this builder's copy; a message already built keeps its values because
        /// PrepareBuilder copied first.
        /// </summary>
        public Builder ClearCardsWithQty1() {
          PrepareBuilder();
          result.cardsWithQty1_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty2List {
          // The same copy-on-write rule as the first list applies to this one and the lists below.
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
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty3List {
          // Holding this list across a BuildPartial call is risky: the built message now owns it
          // and it has been frozen.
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
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQtyAfterList {
          // Each edit here lands in field 5 the next time the built message is written.
          get { return PrepareBuilder().cardsWithQtyAfter_; }
        }
        public int CardsWithQtyAfterCount {
          get { return result.CardsWithQtyAfterCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQtyAfter(int index) {
          return result.GetCardsWithQtyAfter(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardsWithQtyAfter(int index, uint value) {
          PrepareBuilder();
          result.cardsWithQtyAfter_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardsWithQtyAfter(uint value) {
          PrepareBuilder();
          result.cardsWithQtyAfter_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardsWithQtyAfter(scg::IEnumerable<uint> values) {
          // Appends all values after any already present, including values merged in from a
          // prototype or a stream.
          PrepareBuilder();
          result.cardsWithQtyAfter_.Add(values);
          return this;
        }
      }
      /// <summary>
      /// Reading the outer class's Descriptor forces the outer class's static initialisation before
      /// this type is first used; the comparison result itself is discarded.
      /// </summary>
      static ListCollectionCardsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
