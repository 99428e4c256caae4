/*
 * Defines lite protocol-buffer messages for a shop protocol and the builders that make them:
 * BoosterItem with two optional unsigned values, the builder for a nine-field Item, OpenBoosterCmd
 * with one optional booster type, and ShopSpecialOffer with an optional 64-bit remaining time.
 * Messages expose only getters and a presence flag beside each value. All writes go through a
 * Builder, which first shares a read-only message and copies it into a private instance on the
 * first change (PrepareBuilder). Parsing runs from the static ParseFrom overloads into a fresh
 * Builder, whose MergeFrom loop decodes tags into that private message before BuildParsed hands it
 * back. Serialising runs the other way through SerializedSize and WriteTo, which emit only the
 * fields whose presence flag is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class ShopPublicProtocol {
    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      public static partial class Types {
        public sealed partial class BoosterItem : pb::GeneratedMessageLite<BoosterItem, BoosterItem.Builder> {
          /// <summary>
          /// Shared empty BoosterItem returned by DefaultInstance and DefaultInstanceForType.
          /// </summary>
          private static readonly BoosterItem defaultInstance;
          private BoosterItem() { }
          /// <summary>
          /// WriteTo reads entry 0 as the name of field 1 and entry 1 as the name of field 2, so
          /// the entries must stay in that order.
          /// </summary>
          private static readonly string[] _boosterItemFieldNames;
          private static readonly uint[] _boosterItemFieldTags;
          public static BoosterItem DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override BoosterItem DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override BoosterItem ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// Returns null, so BoosterItem carries no message id of its own, unlike OpenBoosterCmd,
          /// which returns a constant.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          public const int BoosterCountFieldNumber = 1;
          /// <summary>
          /// Presence is kept apart from the value, so a count explicitly set to 0 differs from one
          /// never set; WriteTo, Equals, GetHashCode and PrintTo all check this flag before using
          /// the value.
          /// </summary>
          private bool hasBoosterCount;
          private uint boosterCount_ = 0;
          public bool HasBoosterCount {
            get { return hasBoosterCount; }
          }
          [global::System.CLSCompliant(false)]
          public uint BoosterCount {
            get { return boosterCount_; }
          }
          
          public const int BoosterTypeFieldNumber = 2;
          private bool hasBoosterType;
          private uint boosterType_ = 0;
          public bool HasBoosterType {
            get { return hasBoosterType; }
          }
          [global::System.CLSCompliant(false)]
          public uint BoosterType {
            get { return boosterType_; }
          }
          
          /// <summary>
          /// There are no required fields, so every instance, including the empty default, counts
          /// as complete.
          /// </summary>
          public override bool IsInitialized {
            get {
              return true;
            }
          }
          
          /// <summary>
          /// Writes only the fields whose presence flag is set, in field-number order, and passes
          /// each field's name along for outputs that key fields by name; an instance with no set
          /// fields writes nothing.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _boosterItemFieldNames;
            if (hasBoosterCount) {
              output.WriteUInt32(1, field_names[0], BoosterCount);
            }
            if (hasBoosterType) {
              output.WriteUInt32(2, field_names[1], BoosterType);
            }
          }
          
          /// <summary>
          /// -1 marks "not yet computed", because 0 is a real size for a message with no fields
          /// set.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              // Worked example: with only BoosterCount = 300 set, the size is 1 byte of tag plus 2
              // varint bytes for 300 (which is at least 128 and below 16384), so 3; with nothing
              // set the result is 0, and that value is cached too.
              if (hasBoosterCount) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterCount);
              }
              if (hasBoosterType) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, BoosterType);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          public override int GetHashCode() {
            // Starts from the type's hash and XORs in each set field; UInt32.GetHashCode returns
            // the value itself, so a field set to 0 adds nothing, and count 5 with type 5 cancel
            // out to the bare type hash. Equal messages still always hash alike, which is the rule
            // that matters.
            int hash = GetType().GetHashCode();
            if (hasBoosterCount) hash ^= boosterCount_.GetHashCode();
            if (hasBoosterType) hash ^= boosterType_.GetHashCode();
            return hash;
          }
          
          public override bool Equals(object obj) {
            BoosterItem other = obj as BoosterItem;
            if (other == null) return false;
            // A field matches only if both sides agree on presence and, when present, on value; an
            // unset count and a count set to 0 are therefore unequal.
            if (hasBoosterCount != other.hasBoosterCount || (hasBoosterCount && !boosterCount_.Equals(other.boosterCount_))) return false;
            if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            // PrintField receives the presence flag as well, so it can tell which fields were set.
            PrintField("boosterCount", hasBoosterCount, boosterCount_, writer);
            PrintField("boosterType", hasBoosterType, boosterType_, writer);
          }
          
          /// <summary>
          /// Every ParseFrom overload follows the same path: new Builder, merge the input into it,
          /// then BuildParsed to get the message; the overloads differ only in the input type and
          /// whether an extension registry is supplied.
          /// </summary>
          public static BoosterItem ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static BoosterItem ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static BoosterItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static BoosterItem ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static BoosterItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited form reads a varint length prefix first and then only that many bytes,
          /// so several messages can follow one another on a single stream.
          /// </summary>
          public static BoosterItem ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
          }
          public static BoosterItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static BoosterItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// BoosterItem holds only scalar fields, so there is nothing to lock and the same
          /// instance is returned.
          /// </summary>
          private BoosterItem MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// ToBuilder starts a builder from this instance, while CreateBuilderForType always
          /// starts from the empty default.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(BoosterItem prototype) {
            return new Builder(prototype);
          }
          
        }
      }
    }

    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      public static partial class Types {
        public sealed partial class Item : pb::GeneratedMessageLite<Item, Item.Builder> {
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Item, Builder> {
            /// <summary>
            /// True while result may be shared (the default instance, a prototype, or a message
            /// already handed out by BuildPartial); any write must then copy it first through
            /// PrepareBuilder.
            /// </summary>
            private bool resultIsReadOnly;
            /// <summary>
            /// Message being assembled; it is replaced, never mutated in place, while
            /// resultIsReadOnly is true.
            /// </summary>
            private Item result;
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            public Builder() {
              // Starts out sharing the empty default, so no Item is allocated until the first
              // write.
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Shares the given message rather than copying it; the copy happens lazily on the
            /// first write.
            /// </summary>
            internal Builder(Item cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Copy-on-write step. If result is shared, a fresh Item is created, the flag is
            /// cleared, and the old contents are merged in; later calls just return result.
            /// Example: a builder made by ToBuilder from an item with Id 7 allocates a new Item
            /// with Id 7 on its first SetPrice, and the original item keeps its old price.
            /// </summary>
            private Item PrepareBuilder() {
              if (resultIsReadOnly) {
                Item original = result;
                result = new Item();
                // The flag must be cleared before the merge, because MergeFrom calls
                // PrepareBuilder again, and with the flag still set that call would start a second
                // copy.
                resultIsReadOnly = false;
                // When original is the default instance, MergeFrom returns at once and the new
                // Item stays empty, which gives the same result.
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Goes through PrepareBuilder, so base-class code that asks for the message always
            /// gets this builder's private, writable copy.
            /// </summary>
            protected override Item MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            public override Builder Clear() {
              // Resets to the shared default without allocating; the next write copies it again.
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A shared result can be shared by the clone too; a private one is copied by merging,
            /// so later edits to either builder do not reach the other.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override Item DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.DefaultInstance; }
            }
            
            /// <summary>
            /// Returns result and marks it shared again, so the next write on this builder copies
            /// it instead of changing the message the caller now holds.
            /// </summary>
            public override Item BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Messages of another type are passed to the base implementation; only an Item is
            /// merged field by field.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Item) {
                return MergeFrom((Item) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            public override Builder MergeFrom(Item other) {
              // Reference check against the default: merging the empty message changes nothing
              // and, thanks to the early return, does not force a copy.
              if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Item.DefaultInstance) return this;
              PrepareBuilder();
              // Singular fields in other overwrite this builder's value, but only when set there;
              // unset fields leave the current value alone.
              if (other.HasId) {
                Id = other.Id;
              }
              // Repeated fields are appended, not replaced: godIds [1, 2] merged with [3] gives
              // [1, 2, 3].
              if (other.boosters_.Count != 0) {
                result.boosters_.Add(other.boosters_);
              }
              if (other.wheelToken_.Count != 0) {
                result.wheelToken_.Add(other.wheelToken_);
              }
              if (other.HasCurrency) {
                Currency = other.Currency;
              }
              if (other.HasPrice) {
                Price = other.Price;
              }
              if (other.HasQuantity) {
                Quantity = other.Quantity;
              }
              if (other.HasPurchaseLimit) {
                PurchaseLimit = other.PurchaseLimit;
              }
              if (other.godIds_.Count != 0) {
                result.godIds_.Add(other.godIds_);
              }
              if (other.customisationIds_.Count != 0) {
                result.customisationIds_.Add(other.customisationIds_);
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              // Uses the empty registry, so extension fields are treated as unknown fields.
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              // Prepared once up front, because the cases below write straight into result's
              // fields and lists.
              PrepareBuilder();
              uint tag;
              string field_name;
              // ReadTag returns false at end of input, which ends the loop normally.
              while (input.ReadTag(out tag, out field_name)) {
                // Tag 0 with a field name means the input identifies fields by name; the name is
                // turned into its numeric tag so that the switch below can handle both kinds of
                // input.
                if(tag == 0 && field_name != null) {
                  // Binary search needs _itemFieldNames sorted in ordinal order, with
                  // _itemFieldTags in the same order.
                  int field_ordinal = global::System.Array.BinarySearch(_itemFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _itemFieldTags[field_ordinal];
                  else {
                    // A name that is not known is handed on as an unknown field and skipped.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // Tag 0 without a name is not a valid field tag, so parsing fails.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag closes the group that encloses this message, so merging
                    // stops here and leaves the rest of the stream to the caller.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // Tag 8 is field 1 as a varint (1 << 3 | 0); the read's return value becomes
                    // the presence flag.
                    result.hasId = input.ReadUInt32(ref result.id_);
                    break;
                  }
                  case 18: {
                    // Tag 18 is field 2, length-delimited (2 << 3 | 2); each BoosterItem read is
                    // added to the list.
                    input.ReadMessageArray(tag, field_name, result.boosters_, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.DefaultInstance, extensionRegistry);
                    break;
                  }
                  case 24: {
                    input.ReadUInt32Array(tag, field_name, result.wheelToken_);
                    break;
                  }
                  case 32: {
                    object unknown;
                    pb::IEnumLite enumValue = null;
                    // Only numbers the Currency map knows set the field and its flag; other
                    // numbers leave currency as it was.
                    if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency>())) {
                      result.currency_ = (global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency) enumValue.Number;
                      result.hasCurrency = true;
                    }
                    break;
                  }
                  case 40: {
                    // Tags 40, 48 and 56 are fields 5, 6 and 7 as varints, each read straight into
                    // result with the presence flag taken from the read.
                    result.hasPrice = input.ReadUInt32(ref result.price_);
                    break;
                  }
                  case 48: {
                    result.hasQuantity = input.ReadUInt32(ref result.quantity_);
                    break;
                  }
                  case 56: {
                    result.hasPurchaseLimit = input.ReadUInt32(ref result.purchaseLimit_);
                    break;
                  }
                  // Field 8 in either form: 64 is one varint per tag (8 << 3 | 0) and 66 is a
                  // packed, length-delimited run (8 << 3 | 2); both add to godIds_.
                  case 64:
                  case 66: {
                    input.ReadUInt32Array(tag, field_name, result.godIds_);
                    break;
                  }
                  // Field 9 in the same two forms: 72 for single varints and 74 for packed runs.
                  case 72:
                  case 74: {
                    input.ReadUInt32Array(tag, field_name, result.customisationIds_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            /// <summary>
            /// Reads go to result directly without copying it, because reading a shared message is
            /// harmless.
            /// </summary>
            public bool HasId {
              get { return result.hasId; }
            }
            [global::System.CLSCompliant(false)]
            public uint Id {
              get { return result.Id; }
              set { SetId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetId(uint value) {
              PrepareBuilder();
              result.hasId = true;
              result.id_ = value;
              return this;
            }
            public Builder ClearId() {
              PrepareBuilder();
              // Clearing drops the presence flag and resets the stored value to 0, so Id and HasId
              // read as unset.
              result.hasId = false;
              result.id_ = 0;
              return this;
            }
            
            public pbc::IPopsicleList<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> BoostersList {
              // Returns the private list, so calling the getter already forces the copy-on-write,
              // even if the caller only reads from the list.
              get { return PrepareBuilder().boosters_; }
            }
            public int BoostersCount {
              get { return result.BoostersCount; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem GetBoosters(int index) {
              return result.GetBoosters(index);
            }
            public Builder SetBoosters(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem value) {
              // A null element is rejected before the copy is made, so a failed call leaves the
              // builder as it was.
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.boosters_[index] = value;
              return this;
            }
            public Builder SetBoosters(int index, global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              // The given builder is built at call time; the list stores the message Build
              // returned then.
              result.boosters_[index] = builderForValue.Build();
              return this;
            }
            public Builder AddBoosters(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.boosters_.Add(value);
              return this;
            }
            public Builder AddBoosters(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.boosters_.Add(builderForValue.Build());
              return this;
            }
            public Builder AddRangeBoosters(scg::IEnumerable<global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.BoosterItem> values) {
              PrepareBuilder();
              // Appends every value from the sequence after the existing boosters.
              result.boosters_.Add(values);
              return this;
            }
            public Builder ClearBoosters() {
              PrepareBuilder();
              // Empties only the boosters list; other fields are unchanged.
              result.boosters_.Clear();
              return this;
            }
            
            [global::System.CLSCompliant(false)]
            public pbc::IPopsicleList<uint> WheelTokenList {
              // Same pattern as BoostersList: the getter prepares, so callers can edit the
              // returned list and change this builder.
              get { return PrepareBuilder().wheelToken_; }
            }
            public int WheelTokenCount {
              get { return result.WheelTokenCount; }
            }
            [global::System.CLSCompliant(false)]
            public uint GetWheelToken(int index) {
              return result.GetWheelToken(index);
            }
            [global::System.CLSCompliant(false)]
            public Builder SetWheelToken(int index, uint value) {
              PrepareBuilder();
              // Replaces the token at an existing index; use AddWheelToken to grow the list.
              result.wheelToken_[index] = value;
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddWheelToken(uint value) {
              PrepareBuilder();
              result.wheelToken_.Add(value);
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddRangeWheelToken(scg::IEnumerable<uint> values) {
              PrepareBuilder();
              // Appends the whole sequence in order after the existing tokens.
              result.wheelToken_.Add(values);
              return this;
            }
            public Builder ClearWheelToken() {
              PrepareBuilder();
              result.wheelToken_.Clear();
              return this;
            }
            
            public bool HasCurrency {
              get { return result.hasCurrency; }
            }
            public global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency Currency {
              get { return result.Currency; }
              set { SetCurrency(value); }
            }
            /// <summary>
            /// The enum is not checked here, so any Currency value passed in is stored and flagged
            /// as present.
            /// </summary>
            public Builder SetCurrency(global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency value) {
              PrepareBuilder();
              result.hasCurrency = true;
              result.currency_ = value;
              return this;
            }
            public Builder ClearCurrency() {
              PrepareBuilder();
              result.hasCurrency = false;
              // The flag is cleared and the stored value reset to KAMA, so the builder no longer
              // holds the old currency.
              result.currency_ = global::Pelnerix.OMG.Games.ShopPublicProtocol.ItemListEvent.Types.Currency.KAMA;
              return this;
            }
            
            public bool HasPrice {
              get { return result.hasPrice; }
            }
            [global::System.CLSCompliant(false)]
            public uint Price {
              get { return result.Price; }
              set { SetPrice(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetPrice(uint value) {
              PrepareBuilder();
              result.hasPrice = true;
              result.price_ = value;
              return this;
            }
            public Builder ClearPrice() {
              PrepareBuilder();
              result.hasPrice = false;
              result.price_ = 0;
              return this;
            }
            
            public bool HasQuantity {
              get { return result.hasQuantity; }
            }
            [global::System.CLSCompliant(false)]
            public uint Quantity {
              get { return result.Quantity; }
              set { SetQuantity(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetQuantity(uint value) {
              PrepareBuilder();
              result.hasQuantity = true;
              result.quantity_ = value;
              return this;
            }
            public Builder ClearQuantity() {
              PrepareBuilder();
              result.hasQuantity = false;
              result.quantity_ = 0;
              return this;
            }
            
            public bool HasPurchaseLimit {
              get { return result.hasPurchaseLimit; }
            }
            [global::System.CLSCompliant(false)]
            public uint PurchaseLimit {
              get { return result.PurchaseLimit; }
              set { SetPurchaseLimit(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetPurchaseLimit(uint value) {
              PrepareBuilder();
              result.hasPurchaseLimit = true;
              result.purchaseLimit_ = value;
              return this;
            }
            public Builder ClearPurchaseLimit() {
              PrepareBuilder();
              result.hasPurchaseLimit = false;
              result.purchaseLimit_ = 0;
              return this;
            }
            
            [global::System.CLSCompliant(false)]
            public pbc::IPopsicleList<uint> GodIdsList {
              // Same list semantics as WheelTokenList; godIds are read from tag 64 or the packed
              // tag 66.
              get { return PrepareBuilder().godIds_; }
            }
            public int GodIdsCount {
              get { return result.GodIdsCount; }
            }
            [global::System.CLSCompliant(false)]
            public uint GetGodIds(int index) {
              return result.GetGodIds(index);
            }
            [global::System.CLSCompliant(false)]
            public Builder SetGodIds(int index, uint value) {
              PrepareBuilder();
              result.godIds_[index] = value;
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddGodIds(uint value) {
              PrepareBuilder();
              result.godIds_.Add(value);
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddRangeGodIds(scg::IEnumerable<uint> values) {
              PrepareBuilder();
              result.godIds_.Add(values);
              return this;
            }
            public Builder ClearGodIds() {
              PrepareBuilder();
              result.godIds_.Clear();
              return this;
            }
            
            [global::System.CLSCompliant(false)]
            public pbc::IPopsicleList<uint> CustomisationIdsList {
              // Same list semantics as WheelTokenList; customisationIds are read from tag 72 or
              // the packed tag 74.
              get { return PrepareBuilder().customisationIds_; }
            }
            public int CustomisationIdsCount {
              get { return result.CustomisationIdsCount; }
            }
            [global::System.CLSCompliant(false)]
            public uint GetCustomisationIds(int index) {
              return result.GetCustomisationIds(index);
            }
            [global::System.CLSCompliant(false)]
            public Builder SetCustomisationIds(int index, uint value) {
              PrepareBuilder();
              result.customisationIds_[index] = value;
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddCustomisationIds(uint value) {
              PrepareBuilder();
              result.customisationIds_.Add(value);
              return this;
            }
            [global::System.CLSCompliant(false)]
            public Builder AddRangeCustomisationIds(scg::IEnumerable<uint> values) {
              PrepareBuilder();
              result.customisationIds_.Add(values);
              return this;
            }
            public Builder ClearCustomisationIds() {
              PrepareBuilder();
              result.customisationIds_.Clear();
              return this;
            }
            
          }
        }
      }
    }

    public sealed partial class ItemListEvent : pb::GeneratedMessageLite<ItemListEvent, ItemListEvent.Builder> {
      public static partial class Types {
        public sealed partial class Item : pb::GeneratedMessageLite<Item, Item.Builder> {
          static Item() {
            // The default instance is created first and made read-only, so builders created later
            // can share it.
            defaultInstance = new Item().MakeReadOnly();
            // Sorted in ordinal order for the binary search in MergeFrom, e.g. "currency" comes
            // before "customisationIds" because 'r' < 's'.
            _itemFieldNames = new string[] { "boosters", "currency", "customisationIds", "godIds", "id", "price", "purchaseLimit", "quantity", "wheelToken" };
            // Each tag sits at the same index as its name: "godIds" at index 3 maps to 66, so a
            // field keyed by name is always read through the packed branch.
            _itemFieldTags = new uint[] { 18, 32, 74, 66, 8, 40, 56, 48, 24 };
            // Reads the outer Descriptor only to make sure the outer class's static setup runs
            // before an Item is used; the comparison result is discarded.
            object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
          }
        }
      }
    }

    public sealed partial class OpenBoosterCmd : pb::GeneratedMessageLite<OpenBoosterCmd, OpenBoosterCmd.Builder> {
      /// <summary>
      /// Private, so instances come only from the default instance or from a Builder.
      /// </summary>
      private OpenBoosterCmd() { }
      /// <summary>
      /// Static field initialisers run before the static constructor body, so the default instance
      /// already exists when that body runs.
      /// </summary>
      private static readonly OpenBoosterCmd defaultInstance = new OpenBoosterCmd().MakeReadOnly();
      /// <summary>
      /// One name, and one tag at the same index: boosterType maps to 8, field 1 as a varint.
      /// </summary>
      private static readonly string[] _openBoosterCmdFieldNames = new string[] { "boosterType" };
      private static readonly uint[] _openBoosterCmdFieldTags = new uint[] { 8 };
      /// <summary>
      /// Constant returned by MessageId; it is used only as an opaque value.
      /// </summary>
      private const string _messageId = "7e3b9d05-c2a8-4f61-b4d7-1a9e6f0c8d23";
      public static OpenBoosterCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override OpenBoosterCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override OpenBoosterCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int BoosterTypeFieldNumber = 1;
      /// <summary>
      /// Presence flag for boosterType, so a type explicitly set to 0 can be told apart from one
      /// never set.
      /// </summary>
      private bool hasBoosterType;
      private uint boosterType_ = 0;
      public bool HasBoosterType {
        get { return hasBoosterType; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoosterType {
        get { return boosterType_; }
      }
      
      /// <summary>
      /// No required fields, so every instance counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1 only when its presence flag is set; an empty command writes nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _openBoosterCmdFieldNames;
        if (hasBoosterType) {
          output.WriteUInt32(1, field_names[0], BoosterType);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Cached after the first call, with -1 as the "not computed" sentinel. Example: BoosterType
      /// = 2 costs 1 tag byte plus 1 varint byte, giving 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasBoosterType) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterType);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // An unset type leaves the hash equal to the type's hash, the same as a type set to 0.
        if (hasBoosterType) hash ^= boosterType_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        OpenBoosterCmd other = obj as OpenBoosterCmd;
        if (other == null) return false;
        // Equal only when presence matches and, if present, the values match.
        if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterType", hasBoosterType, boosterType_, writer);
      }
      
      /// <summary>
      /// Each overload builds a fresh Builder, merges the input and returns the message from
      /// BuildParsed.
      /// </summary>
      public static OpenBoosterCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first, so consecutive commands on one stream can be parsed
      /// one at a time.
      /// </summary>
      public static OpenBoosterCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static OpenBoosterCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The only field is a scalar, so there is nothing to lock and the instance itself is
      /// returned.
      /// </summary>
      private OpenBoosterCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OpenBoosterCmd prototype) {
        return new Builder(prototype);
      }
      
      static OpenBoosterCmd() {
        // Touches the outer Descriptor so the outer class's static setup runs first; the
        // comparison result is ignored.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<OpenBoosterCmd, Builder> {
        /// <summary>
        /// Same sharing flag as in the Item builder: true means result must be copied before any
        /// write.
        /// </summary>
        private bool resultIsReadOnly;
        private OpenBoosterCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          // Starts out sharing the default command, with no allocation until the first write.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares the prototype; the copy is made by PrepareBuilder on the first write.
        /// </summary>
        internal Builder(OpenBoosterCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step, as in the Item builder: the flag is cleared before merging so the
        /// nested PrepareBuilder call inside MergeFrom does not copy again.
        /// </summary>
        private OpenBoosterCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            OpenBoosterCmd original = result;
            result = new OpenBoosterCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class access always goes through PrepareBuilder, so it always gets the builder's
        /// private copy.
        /// </summary>
        protected override OpenBoosterCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Goes back to sharing the default; nothing is allocated until the next write.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
      }
    }

    public sealed partial class ShopSpecialOffer : pb::GeneratedMessageLite<ShopSpecialOffer, ShopSpecialOffer.Builder> {
      /// <summary>
      /// Stream overloads follow the same path: fresh Builder, MergeFrom, then BuildParsed.
      /// </summary>
      public static ShopSpecialOffer ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Expects a varint length prefix before the message bytes.
      /// </summary>
      public static ShopSpecialOffer ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself, since the shown field is a scalar.
      /// </summary>
      private ShopSpecialOffer MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopSpecialOffer prototype) {
        return new Builder(prototype);
      }
      
      static ShopSpecialOffer() {
        // Forces the outer class's static setup through its Descriptor; the result of the
        // comparison is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopSpecialOffer, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before a write.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopSpecialOffer result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          // Begins by sharing the default offer without allocating.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ShopSpecialOffer cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step: the first write swaps in a new offer, clears the flag, then merges
        /// the old contents into it.
        /// </summary>
        private ShopSpecialOffer PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopSpecialOffer original = result;
            result = new ShopSpecialOffer();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ShopSpecialOffer MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          // A shared result can stay shared by the clone; a private one is copied by merging, so
          // the two builders stay independent.
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ShopSpecialOffer DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopSpecialOffer.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and marks it shared, so later edits copy it instead of changing the
        /// returned offer.
        /// </summary>
        public override ShopSpecialOffer BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopSpecialOffer) {
            return MergeFrom((ShopSpecialOffer) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(ShopSpecialOffer other) {
          // Merging the default instance is a no-op, and the early return also avoids a copy.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopSpecialOffer.DefaultInstance) return this;
          PrepareBuilder();
          // RemainingTime is overwritten only when set in other; an unset value keeps this
          // builder's value.
          if (other.HasRemainingTime) {
            RemainingTime = other.RemainingTime;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as Item's: tags keyed by name are mapped through the sorted
        /// _shopSpecialOfferFieldNames, tag 0 without a name throws, and an end-group tag stops the
        /// merge.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopSpecialOfferFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopSpecialOfferFieldTags[field_ordinal];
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
                // Tag 8 is field 1 as a varint read as a signed 64-bit value; the read's result
                // sets the presence flag.
                result.hasRemainingTime = input.ReadInt64(ref result.remainingTime_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasRemainingTime {
          // Reads the shared result directly, since reading needs no copy.
          get { return result.hasRemainingTime; }
        }
        public long RemainingTime {
          get { return result.RemainingTime; }
          set { SetRemainingTime(value); }
        }
        /// <summary>
        /// Prepares, then sets flag and value together; any long, including 0 and negatives, counts
        /// as present.
        /// </summary>
        public Builder SetRemainingTime(long value) {
          PrepareBuilder();
          result.hasRemainingTime = true;
          result.remainingTime_ = value;
          return this;
        }
        /// <summary>
        /// Clears the flag and resets the value to 0L, so the builder reads as having no remaining
        /// time.
        /// </summary>
        public Builder ClearRemainingTime() {
          PrepareBuilder();
          result.hasRemainingTime = false;
          result.remainingTime_ = 0L;
          return this;
        }
        
      }
    }
  }
}

#endregion Designer generated code
