/*
 * Defines protocol buffer lite message types: a builder that collects shop purchase records, and
 * an event that carries a required flag, a list of per-card xp entries and a packed list of
 * unsigned ids. Builders take in data in two ways: by merging another message, or by reading tags
 * from a coded input stream, where a named field that arrives with tag zero is first mapped to its
 * numeric tag through sorted parallel name and tag arrays. Message instances expose no setters,
 * and each one computes its serialized size once and memoizes it. WriteTo relies on that
 * computation to fill in the packed list length before it writes. Each static ParseFrom overload
 * runs a fresh builder through MergeFrom and then BuildParsed.
 */
#pragma warning disable 1591
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class ListShopPurchasesEvent : pb::GeneratedMessageLite<ListShopPurchasesEvent, ListShopPurchasesEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListShopPurchasesEvent, Builder> {
        public override ListShopPurchasesEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent.DefaultInstance; }
        }
        /// <summary>
        /// Freezes the accumulated result and returns that same instance. The resultIsReadOnly flag
        /// makes a later call return the already frozen object instead of freezing it a second
        /// time. No IsInitialized check is made here.
        /// </summary>
        public override global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent BuildPartial() {
          if (resultIsReadOnly) return result;
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Dispatches on runtime type: another ListShopPurchasesEvent goes to the typed merge, and
        /// any other message falls back to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListShopPurchasesEvent) {
            return MergeFrom((ListShopPurchasesEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends the other message's purchases to this builder's list, so merging the same
        /// message twice duplicates entries rather than replacing them. The reference check against
        /// DefaultInstance skips the empty prototype without calling PrepareBuilder.
        /// </summary>
        public override Builder MergeFrom(ListShopPurchasesEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.purchases_.Count != 0) {
            result.purchases_.Add(other.purchases_);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry, so any extension fields are treated as unknown.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Consumes tags until the stream reports no more, or until an end-group tag, which returns
        /// early so that an enclosing group parse can continue. PrepareBuilder runs before the loop
        /// because the repeated field is filled in place.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {

            // A zero tag that comes with a field name is resolved by name. The name is
            // binary-searched with ordinal comparison, so the name array must stay sorted in that
            // order and stay aligned with the tag array. Names that are not found go to
            // ParseUnknownField and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_listShopPurchasesEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _listShopPurchasesEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }

            switch (tag) {
              // A zero tag that was not resolved by name is rejected as invalid.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Unknown numeric tags are handed to ParseUnknownField rather than rejected.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2). Each
              // occurrence adds ShopPurchaseInfo elements to the list, so repeated occurrences
              // accumulate.
              case 10: {
                input.ReadMessageArray(tag, field_name, result.purchases_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Calls PrepareBuilder before returning the list. The count and indexer below read result
        /// directly without that call.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> PurchasesList {
          get { return PrepareBuilder().purchases_; }
        }
        public int PurchasesCount {
          get { return result.PurchasesCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo GetPurchases(int index) {
          return result.GetPurchases(index);
        }
        /// <summary>
        /// Replaces an existing element at index and does not grow the list. A null value is
        /// rejected before PrepareBuilder runs.
        /// </summary>
        public Builder SetPurchases(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.purchases_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the message that builderForValue builds at the moment of this call.
        /// </summary>
        public Builder SetPurchases(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.purchases_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddPurchases(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.purchases_.Add(value);
          return this;
        }
        public Builder AddPurchases(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.purchases_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends each value in enumeration order after any existing purchases.
        /// </summary>
        public Builder AddRangePurchases(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ShopPurchaseInfo> values) {
          PrepareBuilder();
          result.purchases_.Add(values);
          return this;
        }
        public Builder ClearPurchases() {
          PrepareBuilder();
          result.purchases_.Clear();
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EvolutiveCardsXpEvent : pb::GeneratedMessageLite<EvolutiveCardsXpEvent, EvolutiveCardsXpEvent.Builder> {
      /// <summary>
      /// Identifier returned by MessageId for this event type; the nested entry type returns null
      /// instead.
      /// </summary>
      public const string _messageId = "6b3a91f5-25d0-4b80-86b8-8e14890d8b94";
      /// <summary>
      /// Shared empty instance with both lists frozen by MakeReadOnly; DefaultInstance returns it.
      /// </summary>
      private static readonly EvolutiveCardsXpEvent defaultInstance = new EvolutiveCardsXpEvent().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sorted order, parallel to the tag array below. cardXp is tag 18
      /// (field 2, length-delimited), initial is tag 8 (field 1, varint) and tradingCardsUsed is
      /// tag 26 (field 3, packed and therefore length-delimited). WriteTo indexes this array by
      /// sorted position, not by field number.
      /// </summary>
      private static readonly string[] _evolutiveCardsXpEventFieldNames = new string[] { "cardXp", "initial", "tradingCardsUsed" };
      private static readonly uint[] _evolutiveCardsXpEventFieldTags = new uint[] { 18, 8, 26 };
      
      /// <summary>
      /// Reading PlayerPublicProtocol.Descriptor forces the outer class's static initialization
      /// before this type is used. The comparison result itself is discarded.
      /// </summary>
      static EvolutiveCardsXpEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// The constructor is private, so outside code gets instances through DefaultInstance, the
      /// builders or ParseFrom.
      /// </summary>
      private EvolutiveCardsXpEvent() { }
      
      public static EvolutiveCardsXpEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EvolutiveCardsXpEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EvolutiveCardsXpEvent ThisMessage {
        get { return this; }
      }
      public override string MessageId {
        get { return _messageId; }
      }
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class EvolutiveCardXp : pb::GeneratedMessageLite<EvolutiveCardXp, EvolutiveCardXp.Builder> {
          private static readonly EvolutiveCardXp defaultInstance = new EvolutiveCardXp().MakeReadOnly();
          /// <summary>
          /// Sorted names with tags 8 (field 1) and 16 (field 2), both using the varint wire type.
          /// </summary>
          private static readonly string[] _evolutiveCardXpFieldNames = new string[] { "evolutiveCardId", "xp" };
          private static readonly uint[] _evolutiveCardXpFieldTags = new uint[] { 8, 16 };
          
          private EvolutiveCardXp() { }
          
          public static EvolutiveCardXp DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override EvolutiveCardXp DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override EvolutiveCardXp ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// The nested entry type has no message id.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          public const int EvolutiveCardIdFieldNumber = 1;
          /// <summary>
          /// The has flag distinguishes an unset id from an id explicitly set to zero;
          /// serialization, equality and hashing all consult it.
          /// </summary>
          private bool hasEvolutiveCardId;
          private uint evolutiveCardId_;
          public bool HasEvolutiveCardId {
            get { return hasEvolutiveCardId; }
          }
          [global::System.CLSCompliant(false)]
          public uint EvolutiveCardId {
            get { return evolutiveCardId_; }
          }
          
          public const int XpFieldNumber = 2;
          private bool hasXp;
          private uint xp_;
          public bool HasXp {
            get { return hasXp; }
          }
          [global::System.CLSCompliant(false)]
          public uint Xp {
            get { return xp_; }
          }
          
          /// <summary>
          /// No field is required, so every instance reports as initialized.
          /// </summary>
          public override bool IsInitialized {
            get {
              return true;
            }
          }
          
          /// <summary>
          /// Writes only the fields whose has flag is set, in field-number order. Absent fields
          /// cost no bytes.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _evolutiveCardXpFieldNames;
            if (hasEvolutiveCardId) {
              output.WriteUInt32(1, field_names[0], EvolutiveCardId);
            }
            if (hasXp) {
              output.WriteUInt32(2, field_names[1], Xp);
            }
          }
          
          /// <summary>
          /// -1 marks the size as not yet computed. Caching is sound because the message exposes no
          /// setters.
          /// </summary>
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Example: with evolutiveCardId 5 and xp 300 set, the id takes 1 tag byte plus 1 value
          /// byte, and xp takes 1 tag byte plus 2 value bytes because 300 is at least 128. The
          /// total is 5.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasEvolutiveCardId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, EvolutiveCardId);
              }
              if (hasXp) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, Xp);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Starts from the type hash and XORs in only the fields that are set, so unset fields
          /// contribute nothing.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasEvolutiveCardId) hash ^= evolutiveCardId_.GetHashCode();
            if (hasXp) hash ^= xp_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Both the has flags and the values must match, so an unset field and a field set to
          /// zero compare unequal.
          /// </summary>
          public override bool Equals(object obj) {
            EvolutiveCardXp other = obj as EvolutiveCardXp;
            if (other == null) return false;
            if (hasEvolutiveCardId != other.hasEvolutiveCardId || (hasEvolutiveCardId && !evolutiveCardId_.Equals(other.evolutiveCardId_))) return false;
            if (hasXp != other.hasXp || (hasXp && !xp_.Equals(other.xp_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("evolutiveCardId", hasEvolutiveCardId, evolutiveCardId_, writer);
            PrintField("xp", hasXp, xp_, writer);
          }
          #region MessageLite methods
          
          /// <summary>
          /// Each overload creates a new builder, merges the input and finishes with BuildParsed.
          /// </summary>
          public static EvolutiveCardXp ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Reads a length prefix first, then exactly that many bytes as one message.
          /// </summary>
          public static EvolutiveCardXp ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
          }
          public static EvolutiveCardXp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static EvolutiveCardXp ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          #endregion
        }
        
      }
      #endregion
      
      /// <summary>
      /// The only required field; IsInitialized reports false until it is set.
      /// </summary>
      public const int InitialFieldNumber = 1;
      private bool hasInitial;
      private bool initial_;
      public bool HasInitial {
        get { return hasInitial; }
      }
      /// <summary>
      /// Returns false when the field is unset; use HasInitial to tell the two cases apart.
      /// </summary>
      public bool Initial {
        get { return initial_; }
      }
      
      public const int CardXpFieldNumber = 2;
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> cardXp_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp>();
      /// <summary>
      /// Returns the underlying list rather than a wrapper, unlike TradingCardsUsedList. Whether
      /// writes through it succeed depends on whether MakeReadOnly has frozen the list.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> CardXpList {
        get { return cardXp_; }
      }
      public int CardXpCount {
        get { return cardXp_.Count; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp GetCardXp(int index) {
        return cardXp_[index];
      }
      
      public const int TradingCardsUsedFieldNumber = 3;
      private pbc::PopsicleList<uint> tradingCardsUsed_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardsUsedList {
        // Wraps the ids in a read-only view.
        get { return pbc::Lists.AsReadOnly(tradingCardsUsed_); }
      }
      public int TradingCardsUsedCount {
        get { return tradingCardsUsed_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCardsUsed(int index) {
        return tradingCardsUsed_[index];
      }
      public override bool IsInitialized {
        get {
          if (!hasInitial) return false;
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize must be read first. Besides memoizing the total, it stores
      /// tradingCardsUsedMemoizedSerializedSize, the packed payload length that
      /// WritePackedUInt32Array needs. Fields are written in field-number order, even though their
      /// names are looked up by sorted index.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _evolutiveCardsXpEventFieldNames;
        if (hasInitial) {
          output.WriteBool(1, field_names[1], Initial);
        }
        // Empty lists write nothing at all.
        if (cardXp_.Count > 0) {
          output.WriteMessageArray(2, field_names[0], cardXp_);
        }
        if (tradingCardsUsed_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[2], tradingCardsUsedMemoizedSerializedSize, tradingCardsUsed_);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Example: with initial set, one entry of 5 bytes and ids 1 and 200, the total is 2 for the
      /// bool, plus 1 tag + 1 length + 5 = 7 for the entry, plus 5 for the packed ids, giving 14.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasInitial) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Initial);
          }
          // Each entry costs one tag byte, a length prefix and the entry's own size.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp element in CardXpList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          {
            // Packed ids share one tag and one length prefix; dataSize sums only the varint bytes
            // of the values.
            int dataSize = 0;
            foreach (uint element in TradingCardsUsedList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // The tag byte and length prefix are added only when the list is non-empty, matching
            // WriteTo, which skips empty lists. With ids 1 and 200, dataSize is 1 + 2 = 3, and the
            // block adds 3 + 1 + 1 = 5 bytes.
            if (tradingCardsUsed_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when it is zero, so WriteTo never reads a value left from an earlier
            // computation.
            tradingCardsUsedMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Holds a meaningful value only after SerializedSize has run.
      /// </summary>
      private int tradingCardsUsedMemoizedSerializedSize;
      
      /// <summary>
      /// XOR makes list contributions order-independent, and two equal elements cancel each other
      /// out. Equals still compares lists in order, so equal messages always hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasInitial) hash ^= initial_.GetHashCode();
        foreach(EvolutiveCardsXpEvent.Types.EvolutiveCardXp i in cardXp_)
          hash ^= i.GetHashCode();
        foreach(uint i in tradingCardsUsed_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Lists must have the same count and equal elements at every position; the same elements in
      /// a different order compare unequal.
      /// </summary>
      public override bool Equals(object obj) {
        EvolutiveCardsXpEvent other = obj as EvolutiveCardsXpEvent;
        if (other == null) return false;
        if (hasInitial != other.hasInitial || (hasInitial && !initial_.Equals(other.initial_))) return false;
        if(cardXp_.Count != other.cardXp_.Count) return false;
        for(int ix=0; ix < cardXp_.Count; ix++)
          if(!cardXp_[ix].Equals(other.cardXp_[ix])) return false;
        if(tradingCardsUsed_.Count != other.tradingCardsUsed_.Count) return false;
        for(int ix=0; ix < tradingCardsUsed_.Count; ix++)
          if(!tradingCardsUsed_[ix].Equals(other.tradingCardsUsed_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Prints fields under their names as they appear in the name array.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("initial", hasInitial, initial_, writer);
        PrintField("cardXp", cardXp_, writer);
        PrintField("tradingCardsUsed", tradingCardsUsed_, writer);
      }
      #region MessageLite methods
      
      /// <summary>
      /// Each overload creates a new builder, merges the input and finishes with BuildParsed.
      /// </summary>
      public static EvolutiveCardsXpEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first, then exactly that many bytes as one message.
      /// </summary>
      public static EvolutiveCardsXpEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EvolutiveCardsXpEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes both lists and returns this instance; the default instance's initializer relies on
      /// it.
      /// </summary>
      private EvolutiveCardsXpEvent MakeReadOnly() {
        cardXp_.MakeReadOnly();
        tradingCardsUsed_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Creates a builder seeded with this message as its prototype.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EvolutiveCardsXpEvent prototype) {
        return new Builder(prototype);
      }
      #endregion
      
    }
    #endregion
    
  }
}
#pragma warning restore 1591
