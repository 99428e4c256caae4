/*
 * Defines protocol-buffer lite messages for a shop item list event: a BoosterItem holding two
 * unsigned values, and an Item holding an id, price, currency, quantity, purchase limit and
 * several lists, including boosters. Messages do not change once built. Each Builder shares its
 * result read-only until the first edit, when PrepareBuilder copies it, so edits never reach a
 * built message. Parsing runs from ParseFrom through a new builder's MergeFrom into BuildParsed.
 * Writing reads SerializedSize first so the packed list lengths are cached before WriteTo emits
 * them.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class ShopPublicProtocol {
    #region Message ItemListEvent
    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      #region Nested types
      public static partial class Types {
        #region Message BoosterItem
        public sealed partial class BoosterItem : pb::GeneratedMessageLite<BoosterItem, BoosterItem.Builder> {
          #region Extensions
          #endregion
          
          #region Indexes
          /// <summary>
          /// Builds the shared empty default instance and a name-to-tag lookup for input that
          /// reports fields by name; the two arrays are parallel, so name i maps to tag i.
          /// </summary>
          static BoosterItem() {
            defaultInstance = new BoosterItem().MakeReadOnly();
            // Names must stay in ordinal sort order because MergeFrom looks them up with
            // Array.BinarySearch; "boosterCount" sorts before "boosterType" since 'C' precedes
            // 'T'.
            _boosterItemFieldNames = new string[] { "boosterCount", "boosterType" };
            // Each tag is the field number shifted left three bits with wire type 0 (varint):
            // field 1 gives 8 and field 2 gives 16, matching the case labels in MergeFrom.
            _boosterItemFieldTags = new uint[] { 8, 16 };
            // Reading the outer class's Descriptor makes that class's static initialization run
            // before this message is used; the comparison result itself is discarded.
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
          #endregion
          #region Constructors
          #endregion
          #region Builder
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<BoosterItem, Builder> {
            /// <summary>
            /// True while result may be shared (the default instance, a clone source, or a message
            /// already returned by BuildPartial), so it must be copied before any write.
            /// </summary>
            private bool resultIsReadOnly;
            private BoosterItem result;
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Starts on the shared default instance and copies only on the first change, so a
            /// builder that is never modified allocates no message.
            /// </summary>
            public Builder() {
              result = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Starts from an existing message without copying it; the read-only flag makes the
            /// first setter copy it first.
            /// </summary>
            internal Builder(BoosterItem cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Copy-on-write step: a shared result is replaced by a new empty BoosterItem and the
            /// old values are merged in. The flag is cleared before MergeFrom because MergeFrom
            /// calls PrepareBuilder itself and would otherwise recurse without end.
            /// </summary>
            private BoosterItem PrepareBuilder() {
              if (resultIsReadOnly) {
                var original = result;
                result = new BoosterItem();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Base-class code that reaches the message through this property always goes through
            /// PrepareBuilder, so it gets a private copy.
            /// </summary>
            protected override BoosterItem MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Returns to the default instance without allocating; the next setter copies that
            /// empty default.
            /// </summary>
            public override Builder Clear() {
              result = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            /// <summary>
            /// A read-only result can be shared by both builders; a writable one is copied through
            /// MergeFrom so later edits on either builder stay apart.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            public override BoosterItem DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance; }
            }
            
            /// <summary>
            /// Freezes and returns the current result. Setting the flag makes any later edit on
            /// this builder copy first, so the returned message stays unchanged. No required-field
            /// check happens here.
            /// </summary>
            public override BoosterItem BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Typed path when other is a BoosterItem; any other lite message goes to the base
            /// class's generic merge.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is BoosterItem) {
                return MergeFrom((BoosterItem) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Copies only the fields other has set, so a value set here survives when other leaves
            /// that field unset. The default instance sets nothing and is skipped before any copy
            /// is made.
            /// </summary>
            public override Builder MergeFrom(BoosterItem other) {
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasBoosterCount) {
                BoosterCount = other.BoosterCount;
              }
              if (other.HasBoosterType) {
                BoosterType = other.BoosterType;
              }
              return this;
            }
            
            /// <summary>
            /// Parses with an empty extension registry, so extension fields reach ParseUnknownField
            /// like any other unknown field.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            /// <summary>
            /// Reads tags until ReadTag reports the end of input and merges into the current
            /// values. A scalar field that appears twice simply overwrites, so the last value read
            /// wins.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              // ReadTag fills field_name as well as tag; readers that identify fields by name
              // report tag 0 with the name set.
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  // Looks the name up in the sorted names array; a hit replaces tag with the
                  // matching number, so "boosterType" at index 1 becomes tag 16.
                  int field_ordinal = global::System.Array.BinarySearch(_boosterItemFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _boosterItemFieldTags[field_ordinal];
                  else {
                    // An unrecognised name is handed on, and the loop moves to the next field
                    // without reaching the switch.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag with no matching name is not a valid field, so the parse stops with
                  // an exception.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is nested as a group, leaving the
                    // rest of the stream for the caller's loop.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  // Tag 8 is field 1 as a varint; ReadUInt32 writes into the field by ref, and its
                  // return value becomes the presence flag.
                  case 8: {
                    result.hasBoosterCount = input.ReadUInt32(ref result.boosterCount_);
                    break;
                  }
                  // Tag 16 is field 2 as a varint, read the same way as boosterCount.
                  case 16: {
                    result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                    break;
                  }
                }
              }
              
              return this;
            }
            #region boosterCount
            
            /// <summary>
            /// Presence is tracked apart from the value, so an explicitly set 0 differs from an
            /// unset field here and in MergeFrom.
            /// </summary>
            public bool HasBoosterCount {
              get { return result.hasBoosterCount; }
            }
            [global::System.CLSCompliant(false)]
            public uint BoosterCount {
              get { return result.BoosterCount; }
              set { SetBoosterCount(value); }
            }
            /// <summary>
            /// Runs PrepareBuilder first so a shared result is copied before the write, then marks
            /// the field present.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public Builder SetBoosterCount(uint value) {
              PrepareBuilder();
              result.hasBoosterCount = true;
              result.boosterCount_ = value;
              return this;
            }
            /// <summary>
            /// Resets both the flag and the value, so BoosterCount then reads 0 exactly as if it
            /// had never been set.
            /// </summary>
            public Builder ClearBoosterCount() {
              PrepareBuilder();
              result.hasBoosterCount = false;
              result.boosterCount_ = 0;
              return this;
            }
            #endregion
            #region boosterType
            
            /// <summary>
            /// Same presence rule as boosterCount: a type set to 0 is not the same as an unset one.
            /// </summary>
            public bool HasBoosterType {
              get { return result.hasBoosterType; }
            }
            [global::System.CLSCompliant(false)]
            public uint BoosterType {
              get { return result.BoosterType; }
              set { SetBoosterType(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetBoosterType(uint value) {
              PrepareBuilder();
              result.hasBoosterType = true;
              result.boosterType_ = value;
              return this;
            }
            /// <summary>
            /// Resets boosterType to 0 and unset, copying a shared result first as the setters do.
            /// </summary>
            public Builder ClearBoosterType() {
              PrepareBuilder();
              result.hasBoosterType = false;
              result.boosterType_ = 0;
              return this;
            }
            #endregion
          }
          #endregion
        }
        #endregion
        #region Message Item
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Item : pb::GeneratedMessageLite<Item, Item.Builder> {
          #region Extensions
          #endregion
          
          #region Static variables
          /// <summary>
          /// Shared empty Item returned by DefaultInstance and DefaultInstanceForType.
          /// </summary>
          private static readonly Item defaultInstance;
          /// <summary>
          /// WriteTo reads names from this array at fixed positions (boosters 0, currency 1,
          /// customisationIds 2, godIds 3, id 4, price 5, purchaseLimit 6, quantity 7, wheelToken
          /// 8); those positions and this array's order must agree.
          /// </summary>
          private static readonly string[] _itemFieldNames;
          private static readonly uint[] _itemFieldTags;
          #endregion
          #region Indexes
          #region Fields
          /// <summary>
          /// Field numbers identify fields on the wire; changing one stops data written with the
          /// old number from being read into this field.
          /// </summary>
          public const int IdFieldNumber = 1;
          private bool hasId;
          private uint id_;
          
          public const int BoostersFieldNumber = 2;
          /// <summary>
          /// Repeated message field; PopsicleList can be frozen by MakeReadOnly so a built Item
          /// cannot be changed through it.
          /// </summary>
          private pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> boosters_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem>();
          
          public const int WheelTokenFieldNumber = 3;
          /// <summary>
          /// Repeated uint32 written unpacked, with one tag per element (see SerializedSize).
          /// </summary>
          private pbc::PopsicleList<uint> wheelToken_ = new pbc::PopsicleList<uint>();
          
          public const int CurrencyFieldNumber = 4;
          private bool hasCurrency;
          /// <summary>
          /// An unset currency reads as KAMA, but HasCurrency stays false and WriteTo leaves the
          /// field out.
          /// </summary>
          private global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency currency_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA;
          
          public const int PriceFieldNumber = 5;
          private bool hasPrice;
          private uint price_;
          
          public const int QuantityFieldNumber = 6;
          private bool hasQuantity;
          private uint quantity_;
          
          public const int PurchaseLimitFieldNumber = 7;
          private bool hasPurchaseLimit;
          private uint purchaseLimit_;
          
          public const int GodIdsFieldNumber = 8;
          /// <summary>
          /// Byte length of the packed godIds payload; SerializedSize stores it and WriteTo reads
          /// it to write the length prefix.
          /// </summary>
          private int godIdsMemoizedSerializedSize;
          private pbc::PopsicleList<uint> godIds_ = new pbc::PopsicleList<uint>();
          
          public const int CustomisationIdsFieldNumber = 9;
          /// <summary>
          /// Cached packed payload length for customisationIds, handled the same way as godIds.
          /// </summary>
          private int customisationIdsMemoizedSerializedSize;
          private pbc::PopsicleList<uint> customisationIds_ = new pbc::PopsicleList<uint>();
          
          /// <summary>
          /// -1 means the size has not been computed yet; once computed it is reused, since a built
          /// Item does not change.
          /// </summary>
          private int memoizedSerializedSize = -1;
          #endregion
          #endregion
          #region Constructors
          /// <summary>
          /// Private, so instances come only from the class's own static members and builders.
          /// </summary>
          private Item() { }
          #endregion
          
          #region Singleton methods and fields
          public static Item DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Item DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Item ThisMessage {
            get { return this; }
          }

          /// <summary>
          /// Returns null: this message exposes no identifier of its own.
          /// </summary>
          public override string MessageId { get { return null; } }

          #endregion
          
          public bool HasId {
            get { return hasId; }
          }
          [global::System.CLSCompliant(false)]
          public uint Id {
            get { return id_; }
          }
          
          /// <summary>
          /// Returns the backing list itself rather than a read-only wrapper as the uint lists do;
          /// edits are blocked once MakeReadOnly has frozen it.
          /// </summary>
          public scg::IList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> BoostersList {
            get { return boosters_; }
          }
          public int BoostersCount {
            get { return boosters_.Count; }
          }
          /// <summary>
          /// index must lie in 0..BoostersCount-1; any other value throws from the list indexer.
          /// </summary>
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem GetBoosters(int index) {
            return boosters_[index];
          }
          
          [global::System.CLSCompliant(false)]
          public scg::IList<uint> WheelTokenList {
            // Wraps the list in a read-only view so callers cannot edit it through this property.
            get { return pbc::Lists.AsReadOnly(wheelToken_); }
          }
          public int WheelTokenCount {
            get { return wheelToken_.Count; }
          }
          [global::System.CLSCompliant(false)]
          public uint GetWheelToken(int index) {
            return wheelToken_[index];
          }
          
          public bool HasCurrency {
            get { return hasCurrency; }
          }
          /// <summary>
          /// Reads KAMA when unset; check HasCurrency to tell an unset currency from an explicit
          /// KAMA.
          /// </summary>
          public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency Currency {
            get { return currency_; }
          }
          
          public bool HasPrice {
            get { return hasPrice; }
          }
          [global::System.CLSCompliant(false)]
          public uint Price {
            get { return price_; }
          }
          
          public bool HasQuantity {
            get { return hasQuantity; }
          }
          [global::System.CLSCompliant(false)]
          public uint Quantity {
            get { return quantity_; }
          }
          
          public bool HasPurchaseLimit {
            get { return hasPurchaseLimit; }
          }
          [global::System.CLSCompliant(false)]
          public uint PurchaseLimit {
            get { return purchaseLimit_; }
          }
          
          [global::System.CLSCompliant(false)]
          public scg::IList<uint> GodIdsList {
            get { return pbc::Lists.AsReadOnly(godIds_); }
          }
          public int GodIdsCount {
            get { return godIds_.Count; }
          }
          [global::System.CLSCompliant(false)]
          public uint GetGodIds(int index) {
            return godIds_[index];
          }
          
          [global::System.CLSCompliant(false)]
          public scg::IList<uint> CustomisationIdsList {
            get { return pbc::Lists.AsReadOnly(customisationIds_); }
          }
          public int CustomisationIdsCount {
            get { return customisationIds_.Count; }
          }
          [global::System.CLSCompliant(false)]
          public uint GetCustomisationIds(int index) {
            return customisationIds_[index];
          }
          
          /// <summary>
          /// id, currency, price, quantity and purchaseLimit must all be set, and every BoosterItem
          /// must itself be initialized. wheelToken, godIds and customisationIds may be empty.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasId) return false;
              if (!hasCurrency) return false;
              if (!hasPrice) return false;
              if (!hasQuantity) return false;
              if (!hasPurchaseLimit) return false;
              foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem element in BoostersList) {
                if (!element.IsInitialized) return false;
              }
              return true;
            }
          }
          
          /// <summary>
          /// SerializedSize is read first for its side effect: it fills
          /// godIdsMemoizedSerializedSize and customisationIdsMemoizedSerializedSize before the
          /// packed writes use them. Fields are written in field-number order.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _itemFieldNames;
            if (hasId) {
              output.WriteUInt32(1, field_names[4], Id);
            }
            // Empty repeated fields are skipped entirely.
            if (boosters_.Count > 0) {
              output.WriteMessageArray(2, field_names[0], boosters_);
            }
            if (wheelToken_.Count > 0) {
              // wheelToken is written unpacked, so each value carries its own tag 3.
              output.WriteUInt32Array(3, field_names[8], wheelToken_);
            }
            if (hasCurrency) {
              output.WriteEnum(4, field_names[1], (int) Currency, Currency);
            }
            if (hasPrice) {
              output.WriteUInt32(5, field_names[5], Price);
            }
            if (hasQuantity) {
              output.WriteUInt32(6, field_names[7], Quantity);
            }
            if (hasPurchaseLimit) {
              output.WriteUInt32(7, field_names[6], PurchaseLimit);
            }
            if (godIds_.Count > 0) {
              // Packed form: one tag, then the cached byte length, then all values back to back.
              output.WritePackedUInt32Array(8, field_names[3], godIdsMemoizedSerializedSize, godIds_);
            }
            if (customisationIds_.Count > 0) {
              output.WritePackedUInt32Array(9, field_names[2], customisationIdsMemoizedSerializedSize, customisationIds_);
            }
          }
          
          /// <summary>
          /// Adds up the tagged size of each set field and each list element; empty lists add
          /// nothing. The total is cached in memoizedSerializedSize.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, Id);
              }
              foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem element in BoostersList) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
              {
                int dataSize = 0;
                foreach (uint element in WheelTokenList) {
                  dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
                }
                size += dataSize;
                // Adds one tag byte per element for unpacked field 3; tokens [5, 200] cost 1+2
                // data bytes plus 2 tag bytes, 5 in all.
                size += wheelToken_.Count;
              }
              if (hasCurrency) {
                size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Currency);
              }
              if (hasPrice) {
                size += pb::CodedOutputStream.ComputeUInt32Size(5, Price);
              }
              if (hasQuantity) {
                size += pb::CodedOutputStream.ComputeUInt32Size(6, Quantity);
              }
              if (hasPurchaseLimit) {
                size += pb::CodedOutputStream.ComputeUInt32Size(7, PurchaseLimit);
              }
              {
                int dataSize = 0;
                foreach (uint element in GodIdsList) {
                  dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
                }
                size += dataSize;
                // A packed field costs one tag byte plus a varint length prefix, and only when it
                // is non-empty; godIds [1, 300] have 1+2 = 3 payload bytes, so 1+1+3 = 5 in all.
                if (godIds_.Count != 0) {
                  size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
                }
                // Stored even when 0, so WriteTo always sees the length from this pass.
                godIdsMemoizedSerializedSize = dataSize;
              }
              {
                int dataSize = 0;
                foreach (uint element in CustomisationIdsList) {
                  dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
                }
                size += dataSize;
                if (customisationIds_.Count != 0) {
                  // Same packed-size rule as godIds, applied to field 9.
                  size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
                }
                customisationIdsMemoizedSerializedSize = dataSize;
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// XORs the type's hash with each set field and every list element. Unset fields add
          /// nothing, in line with Equals treating them as absent. Element order within a list does
          /// not change the result, while Equals compares elements in order.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasId) {
              hash ^= id_.GetHashCode();
            }
            foreach (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem i in boosters_)
              hash ^= i.GetHashCode();
            foreach (uint i in wheelToken_)
              hash ^= i.GetHashCode();
            if (hasCurrency) {
              hash ^= currency_.GetHashCode();
            }
            if (hasPrice) {
              hash ^= price_.GetHashCode();
            }
            if (hasQuantity) {
              hash ^= quantity_.GetHashCode();
            }
            if (hasPurchaseLimit) {
              hash ^= purchaseLimit_.GetHashCode();
            }
            foreach (uint i in godIds_)
              hash ^= i.GetHashCode();
            foreach (uint i in customisationIds_)
              hash ^= i.GetHashCode();
            return hash;
          }
          
          public override bool Equals(object obj) {
            Item other = obj as Item;
            if (other == null) return false;
            // Presence must match, and values are compared only when both are set, so two unset
            // ids are equal whatever they store.
            if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
            // Lists must have equal length and equal elements in the same positions.
            if (boosters_.Count != other.boosters_.Count) return false;
            for (int ix = 0; ix < boosters_.Count; ix++) {
              if (!boosters_[ix].Equals(other.boosters_[ix])) return false;
            }
            if (wheelToken_.Count != other.wheelToken_.Count) return false;
            for (int ix = 0; ix < wheelToken_.Count; ix++) {
              if(!wheelToken_[ix].Equals(other.wheelToken_[ix])) return false;
            }
            if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
            if (hasPrice != other.hasPrice || (hasPrice && !price_.Equals(other.price_))) return false;
            if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
            if (hasPurchaseLimit != other.hasPurchaseLimit || (hasPurchaseLimit && !purchaseLimit_.Equals(other.purchaseLimit_))) return false;
            if (godIds_.Count != other.godIds_.Count) return false;
            for (int ix = 0; ix < godIds_.Count; ix++) {
              if(!godIds_[ix].Equals(other.godIds_[ix])) return false;
            }
            if (customisationIds_.Count != other.customisationIds_.Count) return false;
            for (int ix = 0; ix < customisationIds_.Count; ix++) {
              if(!customisationIds_[ix].Equals(other.customisationIds_[ix])) return false;
            }
            return true;
          }
          
          /// <summary>
          /// Prints fields in field-number order, passing each singular field's presence flag along
          /// with its value.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("id", hasId, id_, writer);
            PrintField("boosters", boosters_, writer);
            PrintField("wheelToken", wheelToken_, writer);
            PrintField("currency", hasCurrency, currency_, writer);
            PrintField("price", hasPrice, price_, writer);
            PrintField("quantity", hasQuantity, quantity_, writer);
            PrintField("purchaseLimit", hasPurchaseLimit, purchaseLimit_, writer);
            PrintField("godIds", godIds_, writer);
            PrintField("customisationIds", customisationIds_, writer);
          }
          #region MessageStreaming
          
          /// <summary>
          /// Each ParseFrom overload makes a new builder, merges the input into it and ends with
          /// BuildParsed, so parsing never changes an existing message.
          /// </summary>
          public static Item ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Item ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Item ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Item ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited form reads a length prefix first, so several messages can follow each
          /// other in one stream.
          /// </summary>
          public static Item ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Item ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Item ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Item ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          #endregion
          
          /// <summary>
          /// Freezes all four lists so a built Item cannot be changed through them; returns this so
          /// callers can chain.
          /// </summary>
          private Item MakeReadOnly() {
            boosters_.MakeReadOnly();
            wheelToken_.MakeReadOnly();
            godIds_.MakeReadOnly();
            customisationIds_.MakeReadOnly();
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// ToBuilder starts a builder from this message's values; CreateBuilderForType starts
          /// from an empty one.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Item prototype) {
            return new Builder(prototype);
          }
          
        }
        #endregion
        
      }
      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}
