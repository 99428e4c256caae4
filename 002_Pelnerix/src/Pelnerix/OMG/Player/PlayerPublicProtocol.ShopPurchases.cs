/*
 * Defines protocol-buffer messages for listing a player's shop purchases: a command whose parser
 * stores no fields, a ShopPurchaseInfo record with a required shop entry id and quantity, and a
 * ListShopPurchasesEvent carrying a repeated list of those records. A message cannot be changed
 * once it is built, and it is created or changed only through its nested Builder. The Builder
 * shares the current instance until its first write and then copies it. Parsing flows from the
 * static ParseFrom overloads into a fresh Builder, whose MergeFrom loop maps wire tags or field
 * names onto fields. Serialization writes only fields whose presence flags are set and caches the
 * computed byte size.
 */
#pragma warning disable 1591, 0612, 3021, 0419

#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class ListShopPurchasesCmd : pb::GeneratedMessageLite<ListShopPurchasesCmd, ListShopPurchasesCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListShopPurchasesCmd, Builder> {
        /// <summary>
        /// Reads until the stream ends or an end-group tag appears; the command has no known tags
        /// in its switch, so every other non-zero tag is handed to ParseUnknownField instead of
        /// being stored in a field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from input that identifies fields by name; the
            // name is looked up by ordinal binary search and replaced by its wire tag, while an
            // unmatched name is passed on as unknown and the loop continues.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listShopPurchasesCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listShopPurchasesCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A tag still zero here is invalid wire data and aborts the parse with an exception.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a nested group, so control
                // returns to the enclosing parser.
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
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopPurchaseInfo : pb::GeneratedMessageLite<ShopPurchaseInfo, ShopPurchaseInfo.Builder> {
      private ShopPurchaseInfo() { }
      /// <summary>
      /// Shared empty instance; builders start from it, and MergeFrom treats a reference to it as
      /// having nothing to copy.
      /// </summary>
      private static readonly ShopPurchaseInfo defaultInstance = new ShopPurchaseInfo().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal sorted order so Array.BinarySearch can find them, and each slot
      /// lines up with the tag at the same index in the tag array.
      /// </summary>
      private static readonly string[] _shopPurchaseInfoFieldNames = new string[] { "quantity", "shopEntryId" };
      /// <summary>
      /// Each tag is the field number times 8 plus wire type 0 for varints: quantity is field 2,
      /// giving 16, and shopEntryId is field 1, giving 8.
      /// </summary>
      private static readonly uint[] _shopPurchaseInfoFieldTags = new uint[] { 16, 8 };
      public static ShopPurchaseInfo DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopPurchaseInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopPurchaseInfo ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// This record reports no message identifier, unlike ListShopPurchasesEvent.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      
      /// <summary>
      /// Each field pairs its value with a presence flag, so an explicit zero and an absent value
      /// stay distinct.
      /// </summary>
      public const int ShopEntryIdFieldNumber = 1;
      private bool hasShopEntryId;
      private uint shopEntryId_;
      public bool HasShopEntryId {
        get { return hasShopEntryId; }
      }
      [global::System.CLSCompliant(false)]
      public uint ShopEntryId {
        get { return shopEntryId_; }
      }
      
      public const int QuantityFieldNumber = 2;
      private bool hasQuantity;
      private int quantity_;
      public bool HasQuantity {
        get { return hasQuantity; }
      }
      public int Quantity {
        get { return quantity_; }
      }
      
      /// <summary>
      /// Both fields are required; a record missing either is not initialized, and neither is any
      /// ListShopPurchasesEvent containing it.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasShopEntryId) return false;
          if (!hasQuantity) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order and only when present; because the names array is
      /// sorted alphabetically, shopEntryId sits at index 1 and quantity at index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopPurchaseInfoFieldNames;
        if (hasShopEntryId) {
          output.WriteUInt32(1, field_names[1], ShopEntryId);
        }
        if (hasQuantity) {
          output.WriteInt32(2, field_names[0], Quantity);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed; after the first computation the cached value is
      /// returned unchanged.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasShopEntryId) {
            // Each present field costs one tag byte plus its varint: ShopEntryId 300 takes 1 + 2 =
            // 3 bytes, and a negative Quantity is written as a ten-byte varint, taking 11.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, ShopEntryId);
          }
          if (hasQuantity) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Quantity);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Present values are combined with XOR, so ShopEntryId 5 and Quantity 5 cancel and hash the
      /// same as a record with neither field set; equal records still hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasShopEntryId) hash ^= shopEntryId_.GetHashCode();
        if (hasQuantity) hash ^= quantity_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Records are equal only when both presence flags match and, for each present field, the
      /// values match; values of absent fields are ignored.
      /// </summary>
      public override bool Equals(object obj) {
        ShopPurchaseInfo other = obj as ShopPurchaseInfo;
        if (other == null) return false;
        if (hasShopEntryId != other.hasShopEntryId || (hasShopEntryId && !shopEntryId_.Equals(other.shopEntryId_))) return false;
        if (hasQuantity != other.hasQuantity || (hasQuantity && !quantity_.Equals(other.quantity_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("shopEntryId", hasShopEntryId, shopEntryId_, writer);
        PrintField("quantity", hasQuantity, quantity_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload starts from an empty builder, merges the whole input and finishes
      /// with BuildParsed; they differ only in the source type and whether an extension registry is
      /// given.
      /// </summary>
      public static ShopPurchaseInfo ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// The delimited variants read a varint length prefix first, so several messages can follow
      /// one another on one stream.
      /// </summary>
      public static ShopPurchaseInfo ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }

      public static ShopPurchaseInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }

      public static ShopPurchaseInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// There are no collection fields to freeze, so nothing needs doing here.
      /// </summary>
      private ShopPurchaseInfo MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopPurchaseInfo prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Reading the outer Descriptor forces the outer class's static initialization to run before
      /// this type is used.
      /// </summary>
      static ShopPurchaseInfo() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopPurchaseInfo, Builder> {
        /// <summary>
        /// While true, result may be shared with the default instance, a prototype or a message
        /// already returned, so it must not be changed in place.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopPurchaseInfo result;
        
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = ShopPurchaseInfo.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Starts from an existing message without copying it; the copy is made on the first
        /// change.
        /// </summary>
        internal Builder(ShopPurchaseInfo cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step run before every mutation: a shared result is replaced by a new
        /// instance and the old field values are merged back in.
        /// </summary>
        private ShopPurchaseInfo PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopPurchaseInfo original = result;
            result = new ShopPurchaseInfo();
            // The flag is cleared before merging because MergeFrom calls PrepareBuilder itself;
            // left set, the copy would recurse without end.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ShopPurchaseInfo MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = ShopPurchaseInfo.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result can stay shared by the clone, but a private one is copied so the two
        /// builders cannot change each other's message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override ShopPurchaseInfo DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result as shared before returning it, so later changes through this builder go to
        /// a fresh copy and the returned message stays fixed; a second call without changes returns
        /// the same instance.
        /// </summary>
        public override ShopPurchaseInfo BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopPurchaseInfo) {
            return MergeFrom((ShopPurchaseInfo) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(ShopPurchaseInfo other) {
          // A reference to the field-less default instance is skipped; otherwise only fields
          // present in other overwrite this builder's values, and fields absent there are kept.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasShopEntryId) {
            ShopEntryId = other.ShopEntryId;
          }
          if (other.HasQuantity) {
            Quantity = other.Quantity;
          }
          return this;
        }
        #region Sync
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Fields are stored into result directly once PrepareBuilder has made it private; a field
        /// seen twice keeps the last value read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopPurchaseInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopPurchaseInfoFieldTags[field_ordinal];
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
              // The read's boolean return becomes the presence flag.
              case 8: {
                result.hasShopEntryId = input.ReadUInt32(ref result.shopEntryId_);
                break;
              }
              case 16: {
                result.hasQuantity = input.ReadInt32(ref result.quantity_);
                break;
              }
            }
          }
          
          
          return this;
        }
        #endregion
        
        
        public bool HasShopEntryId {
          get { return result.hasShopEntryId; }
        }
        [global::System.CLSCompliant(false)]
        public uint ShopEntryId {
          get { return result.ShopEntryId; }
          set { SetShopEntryId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetShopEntryId(uint value) {
          PrepareBuilder();
          result.hasShopEntryId = true;
          result.shopEntryId_ = value;
          return this;
        }
        /// <summary>
        /// Clearing drops the presence flag and resets the value to 0, so the field leaves writes,
        /// equality and hashing.
        /// </summary>
        public Builder ClearShopEntryId() {
          PrepareBuilder();
          result.hasShopEntryId = false;
          result.shopEntryId_ = 0;
          return this;
        }
        
        public bool HasQuantity {
          get { return result.hasQuantity; }
        }
        public int Quantity {
          get { return result.Quantity; }
          set { SetQuantity(value); }
        }
        public Builder SetQuantity(int value) {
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
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ListShopPurchasesEvent : pb::GeneratedMessageLite<ListShopPurchasesEvent, ListShopPurchasesEvent.Builder> {
      private ListShopPurchasesEvent() { }
      private static readonly ListShopPurchasesEvent defaultInstance = new ListShopPurchasesEvent().MakeReadOnly();
      private static readonly string[] _listShopPurchasesEventFieldNames = new string[] { "purchases" };
      /// <summary>
      /// Tag 10 is field 1 with wire type 2, length-delimited (1 * 8 + 2), since each purchase is
      /// written as an embedded message.
      /// </summary>
      private static readonly uint[] _listShopPurchasesEventFieldTags = new uint[] { 10 };
      public static ListShopPurchasesEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ListShopPurchasesEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ListShopPurchasesEvent ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Fixed identifier returned by MessageId; the code treats it as an opaque constant.
      /// </summary>
      public const string _messageId = "68322e34-cf71-434e-8310-191d63a8bc22";
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int PurchasesFieldNumber = 1;
      /// <summary>
      /// Created mutable so builders can fill it and frozen by MakeReadOnly; PurchasesList hands
      /// out this same list, not a copy.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> purchases_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo>();
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> PurchasesList {
        get { return purchases_; }
      }
      public int PurchasesCount {
        get { return purchases_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo GetPurchases(int index) {
        return purchases_[index];
      }
      
      /// <summary>
      /// An empty list counts as initialized; otherwise every purchase must have both required
      /// fields.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo element in PurchasesList) {
            if(!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Nothing is written for an empty list; otherwise each purchase goes out under field 1 in
      /// list order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _listShopPurchasesEventFieldNames;
        if (purchases_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], purchases_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each element adds a tag byte, a varint length and its own size: a purchase with
      /// ShopEntryId 1 and Quantity 2 has size 4, so it adds 1 + 1 + 4 = 6 bytes; an empty list
      /// gives 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo element in PurchasesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR ignores order and lets equal elements cancel, so a list holding the same purchase
      /// twice hashes like an empty list.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(object o in purchases_)
          hash ^= o.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Unlike the hash, equality depends on order: same length and equal elements at every index.
      /// </summary>
      public override bool Equals(object obj) {
        ListShopPurchasesEvent other = obj as ListShopPurchasesEvent;
        if (other == null) return false;
        if(purchases_.Count != other.purchases_.Count) return false;
        for(int ix=0; ix < purchases_.Count; ix++)
          if(!purchases_[ix].Equals(other.purchases_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("purchases", purchases_, writer);
      }

      public static ListShopPurchasesEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }

      public static ListShopPurchasesEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Freezing the list is what keeps a built event from changing; afterwards the list rejects
      /// edits.
      /// </summary>
      private ListShopPurchasesEvent MakeReadOnly() {
        purchases_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ListShopPurchasesEvent prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Forces the outer class's static initialization, as for ShopPurchaseInfo.
      /// </summary>
      static ListShopPurchasesEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListShopPurchasesEvent, Builder> {
        private bool resultIsReadOnly;
        private ListShopPurchasesEvent result;
        
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = ListShopPurchasesEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ListShopPurchasesEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The new instance comes with its own empty mutable list from the field initializer, so
        /// later edits land there and never in the original's frozen list.
        /// </summary>
        private ListShopPurchasesEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ListShopPurchasesEvent original = result;
            result = new ListShopPurchasesEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ListShopPurchasesEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = ListShopPurchasesEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// As with ShopPurchaseInfo, a shared result stays shared while a private one is copied,
        /// keeping the two builders independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
      }
    }

    #endregion
    
  }
}

#endregion Designer generated code
