#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {

  public static partial class PlayerPublicProtocol {
    public sealed partial class BuyCardCmd : pb::GeneratedMessageLite<BuyCardCmd, BuyCardCmd.Builder> {
      /// <summary>
      /// The constructor is private, so outside code gets instances only through DefaultInstance,
      /// the parse methods or a Builder.
      /// </summary>
      private BuyCardCmd() { }
      /// <summary>
      /// A shared empty instance created once when the type is initialized. MakeReadOnly has no
      /// lists to freeze here and returns the same object. Builders in this document start from
      /// such a default and compare against it by reference to skip merges that would change
      /// nothing.
      /// </summary>
      private static readonly BuyCardCmd defaultInstance = new BuyCardCmd().MakeReadOnly();
      /// <summary>
      /// Field names are kept in ordinal order for Array.BinarySearch, with the wire tag at the
      /// same index in the tag array. Tag 8 is field number 1 shifted left by three bits with wire
      /// type 0 (varint).
      /// </summary>
      private static readonly string[] _buyCardCmdFieldNames = new string[] { "tradingCardId" };
      private static readonly uint[] _buyCardCmdFieldTags = new uint[] { 8 };
      /// <summary>
      /// A fixed identifier string returned by MessageId; each message type in this document
      /// carries its own.
      /// </summary>
      private const string _messageId = "0b5d8e2f-4a71-4c9e-b3d6-8f2a1e7c5d94";
      public static BuyCardCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BuyCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override BuyCardCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int TradingCardIdFieldNumber = 1;
      /// <summary>
      /// Presence is stored apart from the value, so an explicit card id of 0 can be told apart
      /// from an unset field. HasTradingCardId becomes true only when a value is assigned or
      /// parsed.
      /// </summary>
      private bool hasTradingCardId;
      private uint tradingCardId_ = 0;
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      /// <summary>
      /// Marked non-CLS-compliant because uint is not a CLS type.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      /// <summary>
      /// A BuyCardCmd is complete only when field 1 is present. Input that lacks the card id
      /// therefore fails the completeness check made on parsing, rather than yielding id 0.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here computes and caches the size before any output is written.
        int size = SerializedSize;
        string[] field_names = _buyCardCmdFieldNames;
        if (hasTradingCardId) {
          // The field name from the sorted name array is passed along with the number for output
          // streams that write names. Only a set field is emitted, so an unset id writes no bytes
          // at all.
          output.WriteUInt32(1, field_names[0], TradingCardId);
        }
      }
      
      /// <summary>
      /// -1 means not yet computed. A real size is never negative, so any other value is returned
      /// at once. The cache holds only because a built message no longer changes.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            // The size is a tag plus a varint. For id 150 this is 1 tag byte and 2 value bytes, 3
            // in all; ids 0 to 127 take 2 bytes.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // The hash starts from the type's own hash, so messages of different types with the same
        // field values still tend to differ. An unset field adds nothing.
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        BuyCardCmd other = obj as BuyCardCmd;
        if (other == null) return false;
        // Two messages are equal when their presence flags match and, where the field is present,
        // their ids match. The stored value of an unset field is ignored.
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload takes one path: new Builder, merge the input, then BuildParsed,
      /// which returns the built message after the completeness check. The overloads differ only in
      /// the input type and in whether an extension registry is supplied.
      /// </summary>
      public static BuyCardCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a length prefix before the message body, so several messages can
      /// be read one after another from the same stream.
      /// </summary>
      public static BuyCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static BuyCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static BuyCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is nothing to freeze, because the message holds only a scalar field; the same
      /// instance is returned.
      /// </summary>
      private BuyCardCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// ToBuilder passes this message as the builder's prototype, while CreateBuilder and
      /// CreateBuilderForType start from the empty default.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      
    }

    public sealed partial class CheatingAddCardToCollectionCmd : pb::GeneratedMessageLite<CheatingAddCardToCollectionCmd, CheatingAddCardToCollectionCmd.Builder> {
      /// <summary>
      /// Has the same single-field shape as BuyCardCmd: field 1 is an unsigned card id, and
      /// IsInitialized requires it.
      /// </summary>
      private CheatingAddCardToCollectionCmd() { }
      /// <summary>
      /// Built at type initialization. The builders' Clear and default constructor point back at
      /// this object instead of allocating.
      /// </summary>
      private static readonly CheatingAddCardToCollectionCmd defaultInstance = new CheatingAddCardToCollectionCmd().MakeReadOnly();
      private static readonly string[] _cheatingAddCardToCollectionCmdFieldNames = new string[] { "tradingCardId" };
      private static readonly uint[] _cheatingAddCardToCollectionCmdFieldTags = new uint[] { 8 };
      private const string _messageId = "a93c6e14-2d8b-4f57-9b0e-c5f1d7a3e826";
      public static CheatingAddCardToCollectionCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CheatingAddCardToCollectionCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CheatingAddCardToCollectionCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      private uint tradingCardId_ = 0;
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      /// <summary>
      /// Without field 1 the message is incomplete. Builder.IsInitialized forwards to this check on
      /// the message being built.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize first means the size cache is always filled once a write has
        // happened.
        int size = SerializedSize;
        string[] field_names = _cheatingAddCardToCollectionCmdFieldNames;
        if (hasTradingCardId) {
          // The field number is 1 and index 0 picks the only name in the array.
          output.WriteUInt32(1, field_names[0], TradingCardId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            // For card id 1000 this adds 1 tag byte and 2 varint bytes.
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XOR makes the result independent of field order. With one field the hash is the type
        // hash XOR the id hash, or the type hash alone when the id is unset.
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        CheatingAddCardToCollectionCmd other = obj as CheatingAddCardToCollectionCmd;
        if (other == null) return false;
        // An instance of another message type, or null, fails the cast and compares unequal.
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
      }
      
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CheatingAddCardToCollectionCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private CheatingAddCardToCollectionCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The builder keeps a reference to the prototype and copies it only on the first change, so
      /// creating one allocates no message.
      /// </summary>
      public static Builder CreateBuilder(CheatingAddCardToCollectionCmd prototype) {
        return new Builder(prototype);
      }
      
      static CheatingAddCardToCollectionCmd() {
        // The comparison result is discarded. Reading Descriptor makes PlayerPublicProtocol's
        // static initialization run before this message type is first used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingAddCardToCollectionCmd, Builder> {
        /// <summary>
        /// True while result is shared (the default, a prototype or an already built message); any
        /// write must first go through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private CheatingAddCardToCollectionCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          // Starts from the shared default without allocating; the first change allocates.
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(CheatingAddCardToCollectionCmd cloneFrom) {
          // Shares the given message rather than copying it; the read-only flag makes the first
          // change copy it.
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        private CheatingAddCardToCollectionCmd PrepareBuilder() {
          // Copy-on-write: on the first mutation a fresh message replaces the shared one, and the
          // old values are merged into it. Later calls find the flag cleared and return the same
          // private instance.
          if (resultIsReadOnly) {
            CheatingAddCardToCollectionCmd original = result;
            result = new CheatingAddCardToCollectionCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override CheatingAddCardToCollectionCmd MessageBeingBuilt {
          // Reading this property forces the private copy, so base-class code that writes into the
          // message never writes into a shared instance.
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Drops any private copy and points back at the shared default. The old copy's values
          // are discarded, not reset in place.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
      }
    }

    public sealed partial class DeckInfo : pb::GeneratedMessageLite<DeckInfo, DeckInfo.Builder> {
      /// <summary>
      /// Writes the fields in field-number order, 1 to 6. field_names is indexed by position in the
      /// sorted name array, not by field number, so uuid (field 1) takes index 5 and the three card
      /// lists take indexes 0 to 2.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // This read is required: WritePackedUInt32Array below needs each list's payload byte
        // count, and only SerializedSize stores those counts in the cardsWithQty memoized fields.
        int size = SerializedSize;
        string[] field_names = _deckInfoFieldNames;
        if (hasUuid) {
          // Uuid goes out as a nested length-delimited message under field 1.
          output.WriteMessage(1, field_names[5], Uuid);
        }
        if (hasGodId) {
          output.WriteInt32(2, field_names[3], GodId);
        }
        if (hasName) {
          output.WriteString(3, field_names[4], Name);
        }
        // An empty list writes nothing. A non-empty list becomes one packed record: the tag, the
        // payload byte length, then the varints back to back.
        if (cardsWithQty1_.Count > 0) {
          // cardsWithQty1MemoizedSerializedSize must already hold this list's varint byte count,
          // set by the SerializedSize read above. Without that read, the length prefix written
          // here would not match the bytes that follow.
          output.WritePackedUInt32Array(4, field_names[0], cardsWithQty1MemoizedSerializedSize, cardsWithQty1_);
        }
        if (cardsWithQty2_.Count > 0) {
          output.WritePackedUInt32Array(5, field_names[1], cardsWithQty2MemoizedSerializedSize, cardsWithQty2_);
        }
        if (cardsWithQty3_.Count > 0) {
          output.WritePackedUInt32Array(6, field_names[2], cardsWithQty3MemoizedSerializedSize, cardsWithQty3_);
        }
      }
      
      /// <summary>
      /// Sums every present field and every packed list. As a side effect it stores each list's
      /// payload size for WriteTo.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUuid) {
            // A nested message costs a tag, a length varint and its own serialized body.
            size += pb::CodedOutputStream.ComputeMessageSize(1, Uuid);
          }
          if (hasGodId) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, GodId);
          }
          if (hasName) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Name);
          }
          {
            // dataSize counts only the varint payload of list 1. The tag and the length prefix are
            // added below, and only when the list has elements.
            int dataSize = 0;
            foreach (uint element in CardsWithQty1List) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardsWithQty1_.Count != 0) {
              // Worked case: the values 5 and 300 take 1 and 2 varint bytes, so dataSize is 3; 1
              // tag byte and 1 length byte bring the total to 5. One tag byte is enough because
              // the packed tags 34, 42 and 50 each fit in a single varint byte.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when 0, so WriteTo always finds a value for each list.
            cardsWithQty1MemoizedSerializedSize = dataSize;
          }
          {
            // The same computation for list 2, packed under field 5 (tag 42).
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
            // The same computation for list 3, packed under field 6 (tag 50).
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
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The hash XORs the elements one by one, so order does not count and equal pairs cancel. The
      /// lists {1,2} and {2,1} hash alike, and {7,7} hashes like an empty list; Equals still tells
      /// all of these apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUuid) hash ^= uuid_.GetHashCode();
        if (hasGodId) hash ^= godId_.GetHashCode();
        if (hasName) hash ^= name_.GetHashCode();
        foreach(uint i in cardsWithQty1_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty2_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardsWithQty3_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Scalar fields are compared first under their presence flags; the card lists follow.
      /// </summary>
      public override bool Equals(object obj) {
        DeckInfo other = obj as DeckInfo;
        if (other == null) return false;
        if (hasUuid != other.hasUuid || (hasUuid && !uuid_.Equals(other.uuid_))) return false;
        if (hasGodId != other.hasGodId || (hasGodId && !godId_.Equals(other.godId_))) return false;
        if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
        // Each list is compared by count and then element by element in order, so {1,2} and {2,1}
        // are unequal.
        if(cardsWithQty1_.Count != other.cardsWithQty1_.Count) return false;
        for(int ix=0; ix < cardsWithQty1_.Count; ix++)
          if(!cardsWithQty1_[ix].Equals(other.cardsWithQty1_[ix])) return false;
        if(cardsWithQty2_.Count != other.cardsWithQty2_.Count) return false;
        for(int ix=0; ix < cardsWithQty2_.Count; ix++)
          if(!cardsWithQty2_[ix].Equals(other.cardsWithQty2_[ix])) return false;
        if(cardsWithQty3_.Count != other.cardsWithQty3_.Count) return false;
        for(int ix=0; ix < cardsWithQty3_.Count; ix++)
          if(!cardsWithQty3_[ix].Equals(other.cardsWithQty3_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Each scalar field is printed with its presence flag, and each list as a whole.
        PrintField("uuid", hasUuid, uuid_, writer);
        PrintField("godId", hasGodId, godId_, writer);
        PrintField("name", hasName, name_, writer);
        PrintField("cardsWithQty1", cardsWithQty1_, writer);
        PrintField("cardsWithQty2", cardsWithQty2_, writer);
        PrintField("cardsWithQty3", cardsWithQty3_, writer);
      }
      
      public static DeckInfo ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static DeckInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DeckInfo ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static DeckInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DeckInfo ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static DeckInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static DeckInfo ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static DeckInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static DeckInfo ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static DeckInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes all three PopsicleLists so a built DeckInfo cannot be changed through them.
      /// BuildPartial calls this when it hands out the builder's private instance.
      /// </summary>
      private DeckInfo MakeReadOnly() {
        cardsWithQty1_.MakeReadOnly();
        cardsWithQty2_.MakeReadOnly();
        cardsWithQty3_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DeckInfo prototype) {
        return new Builder(prototype);
      }
      
      static DeckInfo() {
        // The discarded comparison only makes PlayerPublicProtocol initialize before DeckInfo is
        // used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DeckInfo, Builder> {
        /// <summary>
        /// The flag and the message form the builder's copy-on-write state, kept in step by
        /// PrepareBuilder, Clear and BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private DeckInfo result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(DeckInfo cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// On the first change, a new DeckInfo replaces the shared one and the old values are
        /// merged in. The flag is cleared before MergeFrom because MergeFrom itself calls
        /// PrepareBuilder; cleared first, that inner call returns at once instead of starting the
        /// copy again. When the original is the default instance, MergeFrom returns at its
        /// reference check, so the copy costs only the allocation.
        /// </summary>
        private DeckInfo PrepareBuilder() {
          if (resultIsReadOnly) {
            DeckInfo original = result;
            result = new DeckInfo();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          // Reports the completeness of the message being built, without forcing a copy.
          get { return result.IsInitialized; }
        }
        
        protected override DeckInfo MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default. Any lists handed out earlier by CardsWithQty1List and the
        /// like stay tied to the discarded copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared again by the clone. A private result is copied by merging
        /// it into a new builder, so the two builders never write into the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override DeckInfo DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result itself, not a copy, after freezing its lists. Because the flag is set
        /// again, the next change through this builder copies first, so the returned message stays
        /// unchanged.
        /// </summary>
        public override DeckInfo BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Goes to the typed merge when the argument is a DeckInfo; any other message type is
        /// handed to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DeckInfo) {
            return MergeFrom((DeckInfo) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merge rules: a scalar present in other overwrites the builder's value, Uuid is merged
        /// field by field through MergeUuid, and the card lists are appended, so merging {1} into
        /// {2} gives {2,1}. The reference check skips all work for the shared default.
        /// </summary>
        public override Builder MergeFrom(DeckInfo other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUuid) {
            MergeUuid(other.Uuid);
          }
          if (other.HasGodId) {
            GodId = other.GodId;
          }
          if (other.HasName) {
            Name = other.Name;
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
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Parses with the empty extension registry.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag returns false at the end of input, or until an end-group tag
        /// closes a nested group. Values already in the builder remain unless a field in the input
        /// overwrites them, so parsing merges into the current state.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Some input streams report a field by name with tag 0. The name is looked up by
            // binary search in the sorted name array and swapped for its tag, so the godId name
            // leads to tag 16. A name that is not found is skipped as an unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_deckInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _deckInfoFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Field numbers start at 1, so a real tag is never 0; a 0 that was not resolved by
                // name means the input is invalid.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside another and its
                // end has been reached; control returns to the enclosing parse.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // A tag that no case handles goes to ParseUnknownField rather than stopping the
                // parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 with wire type 2 (length-delimited). An existing Uuid is merged
              // with the new bytes, so a repeated field 1 in the input combines with the earlier
              // value rather than replacing it.
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasUuid) {
                  subBuilder.MergeFrom(Uuid);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // The Uuid setter goes through SetUuid, which also sets hasUuid.
                Uuid = subBuilder.BuildPartial();
                break;
              }
              // Tag 16 is field 2 as a varint. ReadInt32 writes straight into the field, and its
              // return value becomes the presence flag.
              case 16: {
                result.hasGodId = input.ReadInt32(ref result.godId_);
                break;
              }
              // Tag 26 is field 3, a length-delimited string.
              case 26: {
                result.hasName = input.ReadString(ref result.name_);
                break;
              }
              // Each card list accepts both encodings: 32 is field 4 as separate varints, and 34
              // is the same field packed. ReadUInt32Array appends either form to the list, after
              // any values already there.
              case 32:
              case 34: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty1_);
                break;
              }
              // Tags 40 and 42 are field 5 in its unpacked and packed forms.
              case 40:
              case 42: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty2_);
                break;
              }
              // Tags 48 and 50 are field 6 in its unpacked and packed forms.
              case 48:
              case 50: {
                input.ReadUInt32Array(tag, field_name, result.cardsWithQty3_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasUuid {
          get { return result.hasUuid; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid Uuid {
          // Reads result directly, so a getter never forces a copy.
          get { return result.Uuid; }
          set { SetUuid(value); }
        }
        /// <summary>
        /// The null check comes before PrepareBuilder, so a failed call leaves the builder as it
        /// was.
        /// </summary>
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUuid = true;
          result.uuid_ = value;
          return this;
        }
        /// <summary>
        /// Stores what builderForValue.Build() returns at the time of the call.
        /// </summary>
        public Builder SetUuid(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasUuid = true;
          result.uuid_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default Uuid is already set, value's fields are merged into it through a new
        /// Uuid builder. Otherwise, or when the current value is the shared default, value is
        /// stored as is.
        /// </summary>
        public Builder MergeUuid(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasUuid &&
              result.uuid_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.uuid_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.uuid_).MergeFrom(value).BuildPartial();
          } else {
            result.uuid_ = value;
          }
          result.hasUuid = true;
          return this;
        }
        /// <summary>
        /// Clearing stores null. WriteTo, Equals and GetHashCode test hasUuid first, so they never
        /// touch the null.
        /// </summary>
        public Builder ClearUuid() {
          PrepareBuilder();
          result.hasUuid = false;
          result.uuid_ = null;
          return this;
        }
        
        public bool HasGodId {
          get { return result.hasGodId; }
        }
        public int GodId {
          get { return result.GodId; }
          set { SetGodId(value); }
        }
        /// <summary>
        /// No null check is needed for an int. 0 counts as a set value, because hasGodId records
        /// presence.
        /// </summary>
        public Builder SetGodId(int value) {
          PrepareBuilder();
          result.hasGodId = true;
          result.godId_ = value;
          return this;
        }
        public Builder ClearGodId() {
          PrepareBuilder();
          result.hasGodId = false;
          result.godId_ = 0;
          return this;
        }
        
        public bool HasName {
          get { return result.hasName; }
        }
        public string Name {
          get { return result.Name; }
          set { SetName(value); }
        }
        /// <summary>
        /// Null is refused. An unset name is expressed through ClearName and the presence flag, not
        /// through null.
        /// </summary>
        public Builder SetName(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasName = true;
          result.name_ = value;
          return this;
        }
        /// <summary>
        /// Clears the presence flag and resets the stored text, so WriteTo and Equals treat the
        /// name as absent.
        /// </summary>
        public Builder ClearName() {
          PrepareBuilder();
          result.hasName = false;
          result.name_ = "";
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty1List {
          // Returns the builder's own writable list after forcing the copy, so changes made
          // through it land in the message being built. After BuildPartial that list is frozen by
          // MakeReadOnly.
          get { return PrepareBuilder().cardsWithQty1_; }
        }
        public int CardsWithQty1Count {
          // Counting reads result without copying, so it never allocates.
          get { return result.CardsWithQty1Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty1(int index) {
          return result.GetCardsWithQty1(index);
        }
        /// <summary>
        /// index must lie within 0 to CardsWithQty1Count - 1; the list indexer enforces the range.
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
          // Empties list 1 only; the other fields and lists keep their values.
          PrepareBuilder();
          result.cardsWithQty1_.Clear();
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardsWithQty2List {
          // The same writable access for list 2, which is encoded under field 5.
          get { return PrepareBuilder().cardsWithQty2_; }
        }
        public int CardsWithQty2Count {
          get { return result.CardsWithQty2Count; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardsWithQty2(int index) {
          return result.GetCardsWithQty2(index);
        }
        /// <summary>
        /// Overwrites one position in list 2; the other elements keep their order.
        /// </summary>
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
          // The same writable access for list 3, which is encoded under field 6.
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
        /// <summary>
        /// Appends all given ids to list 3 in order.
        /// </summary>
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
        
      }
    }

    public sealed partial class ListCollectionCardsEvent : pb::GeneratedMessageLite<ListCollectionCardsEvent, ListCollectionCardsEvent.Builder> {
      private ListCollectionCardsEvent() { }
      /// <summary>
      /// The shared default built at type initialization; its MakeReadOnly freezes the repeated
      /// lists.
      /// </summary>
      private static readonly ListCollectionCardsEvent defaultInstance = new ListCollectionCardsEvent().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal order with the tags at the same index. Tag 8 is field 1 as a
      /// varint; 18 to 50 are fields 2 to 6 as length-delimited, which is the packed form of the
      /// repeated id lists.
      /// </summary>
      private static readonly string[] _listCollectionCardsEventFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "cardsWithQtyAfter", "incremental", "newCards" };
      private static readonly uint[] _listCollectionCardsEventFieldTags = new uint[] { 18, 26, 34, 42, 8, 50 };
      private const string _messageId = "e2f81b4c-6d3a-4e97-a5c0-9b7d2f4e1a38";
      public static ListCollectionCardsEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ListCollectionCardsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ListCollectionCardsEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// -1 means the total size has not been computed yet.
      /// </summary>
      private int memoizedSerializedSize = -1;
    }

    public sealed partial class ListCollectionCardsEvent : pb::GeneratedMessageLite<ListCollectionCardsEvent, ListCollectionCardsEvent.Builder> {
      public const int IncrementalFieldNumber = 1;
      private bool hasIncremental;
      /// <summary>
      /// Defaults to true, so an event that never sets field 1 still reads Incremental as true.
      /// Only HasIncremental tells the two cases apart.
      /// </summary>
      private bool incremental_ = true;
      public bool HasIncremental {
        get { return hasIncremental; }
      }
      public bool Incremental {
        get { return incremental_; }
      }
      
      public const int CardsWithQty1FieldNumber = 2;
      /// <summary>
      /// The packed payload byte count of list 1, kept between a size computation and the write
      /// that uses it.
      /// </summary>
      private int cardsWithQty1MemoizedSerializedSize;
      /// <summary>
      /// Each repeated field is its own PopsicleList, which stays writable until MakeReadOnly
      /// freezes it.
      /// </summary>
      private pbc::PopsicleList<uint> cardsWithQty1_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty1List {
        // Callers receive a read-only view rather than the list itself, so a built event cannot be
        // changed through it.
        get { return pbc::Lists.AsReadOnly(cardsWithQty1_); }
      }
      public int CardsWithQty1Count {
        get { return cardsWithQty1_.Count; }
      }
      /// <summary>
      /// index must lie within 0 to CardsWithQty1Count - 1.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty1(int index) {
        return cardsWithQty1_[index];
      }
      
      public const int CardsWithQty2FieldNumber = 3;
      private int cardsWithQty2MemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardsWithQty2_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty2List {
        get { return pbc::Lists.AsReadOnly(cardsWithQty2_); }
      }
      public int CardsWithQty2Count {
        get { return cardsWithQty2_.Count; }
      }
      
      public const int CardsWithQty3FieldNumber = 4;
      private int cardsWithQty3MemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardsWithQty3_ = new pbc::PopsicleList<uint>();
      
      public const int CardsWithQtyAfterFieldNumber = 5;
      /// <summary>
      /// The cached packed size for field 5, kept in the same way as those of fields 2 to 4.
      /// </summary>
      private int cardsWithQtyAfterMemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardsWithQtyAfter_ = new pbc::PopsicleList<uint>();
      
      public const int NewCardsFieldNumber = 6;
      private int newCardsMemoizedSerializedSize;
      /// <summary>
      /// The ids of field 6, encoded packed under tag 50.
      /// </summary>
      private pbc::PopsicleList<uint> newCards_ = new pbc::PopsicleList<uint>();
      
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListCollectionCardsEvent, Builder> {
        [global::System.CLSCompliant(false)]
        public Builder AddNewCards(uint value) {
          PrepareBuilder();
          result.newCards_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeNewCards(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.newCards_.Add(values);
          return this;
        }
      }
    }

    public sealed partial class ListShopPurchasesCmd : pb::GeneratedMessageLite<ListShopPurchasesCmd, ListShopPurchasesCmd.Builder> {
      private ListShopPurchasesCmd() { }
      private static readonly ListShopPurchasesCmd defaultInstance = new ListShopPurchasesCmd().MakeReadOnly();
      /// <summary>
      /// Both lookup arrays are empty because the message has no fields.
      /// </summary>
      private static readonly string[] _listShopPurchasesCmdFieldNames = new string[] {  };
      private static readonly uint[] _listShopPurchasesCmdFieldTags = new uint[] {  };
      private const string _messageId = "5f0a3d97-b8e2-41c6-8d4f-2e6b9c1a7f05";
      public static ListShopPurchasesCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ListShopPurchasesCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ListShopPurchasesCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Always complete, since nothing has to be set.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes nothing: an encoded ListShopPurchasesCmd is zero bytes long.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _listShopPurchasesCmdFieldNames;
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// The size is always 0. It is still cached, in the same way as in the other messages.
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
      /// With no fields, the hash is the type's hash alone.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any two instances are equal, because there are no fields to compare.
      /// </summary>
      public override bool Equals(object obj) {
        ListShopPurchasesCmd other = obj as ListShopPurchasesCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      public static ListShopPurchasesCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ListShopPurchasesCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ListShopPurchasesCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The prototype is shared until the first change; with no fields, that change only allocates
      /// a new instance.
      /// </summary>
      public static Builder CreateBuilder(ListShopPurchasesCmd prototype) {
        return new Builder(prototype);
      }
      
      static ListShopPurchasesCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<ListShopPurchasesCmd, Builder> {
        private bool resultIsReadOnly;
        private ListShopPurchasesCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ListShopPurchasesCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write as in the other builders; with no fields, the merge that follows copies
        /// nothing.
        /// </summary>
        private ListShopPurchasesCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ListShopPurchasesCmd original = result;
            result = new ListShopPurchasesCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ListShopPurchasesCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result, or makes a new builder merged from the private one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ListShopPurchasesCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and returns the private instance; the next change through the builder copies
        /// again.
        /// </summary>
        public override ListShopPurchasesCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ListShopPurchasesCmd) {
            return MergeFrom((ListShopPurchasesCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Carries no data. The call only makes sure the builder holds a private instance when
        /// other is not the shared default.
        /// </summary>
        public override Builder MergeFrom(ListShopPurchasesCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ListShopPurchasesCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Uses the empty extension registry.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
      }
    }

    public sealed partial class MarkVersionAsSeen : pb::GeneratedMessageLite<MarkVersionAsSeen, MarkVersionAsSeen.Builder> {
      /// <summary>
      /// Parses a coded stream with the given extension registry and returns the built message.
      /// </summary>
      public static MarkVersionAsSeen ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
    }

    public sealed partial class MarkVersionAsSeen : pb::GeneratedMessageLite<MarkVersionAsSeen, MarkVersionAsSeen.Builder> {
      /// <summary>
      /// There are no lists to freeze.
      /// </summary>
      private MarkVersionAsSeen MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MarkVersionAsSeen prototype) {
        return new Builder(prototype);
      }
      
      static MarkVersionAsSeen() {
        // Makes PlayerPublicProtocol initialize before this message type is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MarkVersionAsSeen, Builder> {
        private bool resultIsReadOnly;
        private MarkVersionAsSeen result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(MarkVersionAsSeen cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The first mutation replaces the shared instance with a new one and merges the old one
        /// in.
        /// </summary>
        private MarkVersionAsSeen PrepareBuilder() {
          if (resultIsReadOnly) {
            MarkVersionAsSeen original = result;
            result = new MarkVersionAsSeen();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override MarkVersionAsSeen MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A clone of a private builder gets its own instance through a merge, so the two never
        /// share one.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MarkVersionAsSeen DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.MarkVersionAsSeen.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the instance itself after marking it shared again.
        /// </summary>
        public override MarkVersionAsSeen BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MarkVersionAsSeen) {
            return MergeFrom((MarkVersionAsSeen) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// With no fields to copy, the merge only forces a private instance, and only when other is
        /// not the default.
        /// </summary>
        public override Builder MergeFrom(MarkVersionAsSeen other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.MarkVersionAsSeen.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// No case handles a field here, so every tag other than 0 or an end-group tag goes to
        /// ParseUnknownField. The built message carries no known field values.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A name reported with tag 0 is looked up in the sorted name array; one that is not
            // found is skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_markVersionAsSeenFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _markVersionAsSeenFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 that was not resolved by name is rejected as invalid input.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Ends the parse of a message read as a nested group.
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

    public sealed partial class PlayerGodStatisticsLoadedEvent : pb::GeneratedMessageLite<PlayerGodStatisticsLoadedEvent, PlayerGodStatisticsLoadedEvent.Builder> {
      /// <summary>
      /// The number of entries in the repeated allGodStats field.
      /// </summary>
      public int AllGodStatsCount {
        get { return allGodStats_.Count; }
      }
      /// <summary>
      /// index must lie within 0 to AllGodStatsCount - 1.
      /// </summary>
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GetAllGodStats(int index) {
        return allGodStats_[index];
      }
      
    }

    public sealed partial class PlayerGodStatisticsLoadedEvent : pb::GeneratedMessageLite<PlayerGodStatisticsLoadedEvent, PlayerGodStatisticsLoadedEvent.Builder> {
      /// <summary>
      /// Complete only if every element is: one incomplete entry makes the whole event incomplete.
      /// An empty list counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics element in AllGodStatsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Fills the size cache before writing.
        int size = SerializedSize;
        string[] field_names = _playerGodStatisticsLoadedEventFieldNames;
        // Each element goes out as its own field-1 record, not packed, because the elements are
        // messages.
        if (allGodStats_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], allGodStats_);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Each element costs a tag, a length prefix and its body, so a 20-byte element takes 1 +
          // 1 + 20 = 22 bytes.
          foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics element in AllGodStatsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // XOR of the element hashes, so the order of the elements does not affect the result.
        foreach(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics i in allGodStats_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        PlayerGodStatisticsLoadedEvent other = obj as PlayerGodStatisticsLoadedEvent;
        if (other == null) return false;
        // Compared by count and then element by element in order.
        if(allGodStats_.Count != other.allGodStats_.Count) return false;
        for(int ix=0; ix < allGodStats_.Count; ix++)
          if(!allGodStats_[ix].Equals(other.allGodStats_[ix])) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("allGodStats", allGodStats_, writer);
      }
      
      public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsLoadedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the list of statistics so a built event cannot be changed through it.
      /// </summary>
      private PlayerGodStatisticsLoadedEvent MakeReadOnly() {
        allGodStats_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodStatisticsLoadedEvent prototype) {
        return new Builder(prototype);
      }
      
      static PlayerGodStatisticsLoadedEvent() {
        // The discarded comparison only makes the outer class initialize first.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatisticsLoadedEvent, Builder> {
        private bool resultIsReadOnly;
        private PlayerGodStatisticsLoadedEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(PlayerGodStatisticsLoadedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write. The merge inside appends the original's statistics to the new, empty
        /// list.
        /// </summary>
        private PlayerGodStatisticsLoadedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodStatisticsLoadedEvent original = result;
            result = new PlayerGodStatisticsLoadedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerGodStatisticsLoadedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A clone of a private builder gets its own list through MergeFrom, so changes do not
        /// cross between the builders.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayerGodStatisticsLoadedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes the list and returns the instance; later changes through this builder start a
        /// new copy.
        /// </summary>
        public override PlayerGodStatisticsLoadedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerGodStatisticsLoadedEvent) {
            return MergeFrom((PlayerGodStatisticsLoadedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Appends other's statistics after any already in the builder; an empty list in other adds
        /// nothing.
        /// </summary>
        public override Builder MergeFrom(PlayerGodStatisticsLoadedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsLoadedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.allGodStats_.Count != 0) {
            result.allGodStats_.Add(other.allGodStats_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads repeated field 1 until the end of input or an end-group tag; other tags are
        /// skipped as unknown.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A field name reported with tag 0 is mapped to its tag through the sorted name array.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsLoadedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodStatisticsLoadedEventFieldTags[field_ordinal];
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
              // Tag 10 is field 1, length-delimited. ReadMessageArray parses each occurrence using
              // the DefaultInstance as its prototype and appends it, so repeated occurrences add
              // up.
              case 10: {
                input.ReadMessageArray(tag, field_name, result.allGodStats_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> AllGodStatsList {
          // Returns the writable list of the private instance, so edits through it reach the
          // message being built.
          get { return PrepareBuilder().allGodStats_; }
        }
        public int AllGodStatsCount {
          get { return result.AllGodStatsCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GetAllGodStats(int index) {
          return result.GetAllGodStats(index);
        }
        /// <summary>
        /// Replaces the element at index, which must lie within 0 to AllGodStatsCount - 1; null is
        /// refused first.
        /// </summary>
        public Builder SetAllGodStats(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.allGodStats_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the result of builderForValue.Build() at index.
        /// </summary>
        public Builder SetAllGodStats(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.allGodStats_[index] = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Appends one entry; null is refused before the copy is made.
        /// </summary>
        public Builder AddAllGodStats(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.allGodStats_.Add(value);
          return this;
        }
        public Builder AddAllGodStats(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.allGodStats_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends all given statistics in order.
        /// </summary>
        public Builder AddRangeAllGodStats(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> values) {
          PrepareBuilder();
          result.allGodStats_.Add(values);
          return this;
        }
        public Builder ClearAllGodStats() {
          // Empties the list of the private instance.
          PrepareBuilder();
          result.allGodStats_.Clear();
          return this;
        }
        
      }
    }

    public sealed partial class PlayerGodStatisticsUpdateEvent : pb::GeneratedMessageLite<PlayerGodStatisticsUpdateEvent, PlayerGodStatisticsUpdateEvent.Builder> {
      private PlayerGodStatisticsUpdateEvent() { }
      /// <summary>
      /// The shared default, with no godStat set.
      /// </summary>
      private static readonly PlayerGodStatisticsUpdateEvent defaultInstance = new PlayerGodStatisticsUpdateEvent().MakeReadOnly();
      private static readonly string[] _playerGodStatisticsUpdateEventFieldNames = new string[] { "godStat" };
      /// <summary>
      /// Tag 10 is field 1, length-delimited, because godStat is a nested message.
      /// </summary>
      private static readonly uint[] _playerGodStatisticsUpdateEventFieldTags = new uint[] { 10 };
      private const string _messageId = "c7d4a0e9-1b56-4f83-92ea-6d0f3b8c2e71";
      public static PlayerGodStatisticsUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerGodStatisticsUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerGodStatisticsUpdateEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int GodStatFieldNumber = 1;
      private bool hasGodStat;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics godStat_;
      public bool HasGodStat {
        get { return hasGodStat; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GodStat {
        // Never returns null: an unset field reads as the shared default statistics instance.
        get { return godStat_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance; }
      }
      
      /// <summary>
      /// The field is optional. Only a present godStat has to be complete itself.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasGodStat) {
            if (!GodStat.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Fills the size cache before the nested message is written.
        int size = SerializedSize;
        string[] field_names = _playerGodStatisticsUpdateEventFieldNames;
        if (hasGodStat) {
          output.WriteMessage(1, field_names[0], GodStat);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasGodStat) {
            // Adds the tag, the length prefix and the nested message's own size.
            size += pb::CodedOutputStream.ComputeMessageSize(1, GodStat);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Reads godStat_ directly. The hasGodStat guard means this happens only when a value was
        // set.
        if (hasGodStat) hash ^= godStat_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        PlayerGodStatisticsUpdateEvent other = obj as PlayerGodStatisticsUpdateEvent;
        if (other == null) return false;
        // Equal when both lack godStat, or both have one and the nested messages are equal.
        if (hasGodStat != other.hasGodStat || (hasGodStat && !godStat_.Equals(other.godStat_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Printed together with its presence flag.
        PrintField("godStat", hasGodStat, godStat_, writer);
      }
      
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatisticsUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There are no lists to freeze; the nested message is stored as given.
      /// </summary>
      private PlayerGodStatisticsUpdateEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodStatisticsUpdateEvent prototype) {
        // Shares the prototype until the first change.
        return new Builder(prototype);
      }
      
      static PlayerGodStatisticsUpdateEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatisticsUpdateEvent, Builder> {
        private bool resultIsReadOnly;
        private PlayerGodStatisticsUpdateEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(PlayerGodStatisticsUpdateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The first mutation allocates a new instance and merges the shared one into it.
        /// </summary>
        private PlayerGodStatisticsUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodStatisticsUpdateEvent original = result;
            result = new PlayerGodStatisticsUpdateEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayerGodStatisticsUpdateEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          // Returns to the shared default with no godStat.
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
      }
    }

    public sealed partial class RewardOfferingsSheetCmd : pb::GeneratedMessageLite<RewardOfferingsSheetCmd, RewardOfferingsSheetCmd.Builder> {
      /// <summary>
      /// Parses a coded stream with the given registry, by merging it into a new builder.
      /// </summary>
      public static RewardOfferingsSheetCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
    }

    public sealed partial class RewardOfferingsSheetCmd : pb::GeneratedMessageLite<RewardOfferingsSheetCmd, RewardOfferingsSheetCmd.Builder> {
      /// <summary>
      /// There are no lists to freeze.
      /// </summary>
      private RewardOfferingsSheetCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RewardOfferingsSheetCmd prototype) {
        return new Builder(prototype);
      }
      
      static RewardOfferingsSheetCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RewardOfferingsSheetCmd, Builder> {
        private bool resultIsReadOnly;
        private RewardOfferingsSheetCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(RewardOfferingsSheetCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write. The merge that follows brings the sheet id over when the original has
        /// one.
        /// </summary>
        private RewardOfferingsSheetCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RewardOfferingsSheetCmd original = result;
            result = new RewardOfferingsSheetCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RewardOfferingsSheetCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result is shared again; a private one is copied by merging into a new builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override RewardOfferingsSheetCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardOfferingsSheetCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out the instance and marks it shared, so the builder copies before its next
        /// change.
        /// </summary>
        public override RewardOfferingsSheetCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RewardOfferingsSheetCmd) {
            return MergeFrom((RewardOfferingsSheetCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies SheetId only when other has one; an unset sheet id in other leaves the builder's
        /// value in place.
        /// </summary>
        public override Builder MergeFrom(RewardOfferingsSheetCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardOfferingsSheetCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSheetId) {
            SheetId = other.SheetId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until the end of input or an end-group tag. A later occurrence of field 1
        /// overwrites an earlier one.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Maps a field name reported with tag 0 to its tag, or skips it as unknown.
              int field_ordinal = global::System.Array.BinarySearch(_rewardOfferingsSheetCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardOfferingsSheetCmdFieldTags[field_ordinal];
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
              // Tag 8 is field 1 as a varint. The read sets both the value and the presence flag.
              case 8: {
                result.hasSheetId = input.ReadUInt32(ref result.sheetId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasSheetId {
          get { return result.hasSheetId; }
        }
        [global::System.CLSCompliant(false)]
        public uint SheetId {
          get { return result.SheetId; }
          set { SetSheetId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSheetId(uint value) {
          PrepareBuilder();
          result.hasSheetId = true;
          result.sheetId_ = value;
          return this;
        }
        /// <summary>
        /// Clears the presence flag and resets the stored value to 0.
        /// </summary>
        public Builder ClearSheetId() {
          PrepareBuilder();
          result.hasSheetId = false;
          result.sheetId_ = 0;
          return this;
        }
        
      }
    }

    public sealed partial class RewardsForSeasonEvent : pb::GeneratedMessageLite<RewardsForSeasonEvent, RewardsForSeasonEvent.Builder> {
      private RewardsForSeasonEvent() { }
      private static readonly RewardsForSeasonEvent defaultInstance = new RewardsForSeasonEvent().MakeReadOnly();
      /// <summary>
      /// The names are sorted as level, reward, seasonId, with the tags 16, 26 and 8 at the same
      /// index: level is field 2 as a varint, reward is field 3 length-delimited, and seasonId is
      /// field 1 as a varint.
      /// </summary>
      private static readonly string[] _rewardsForSeasonEventFieldNames = new string[] { "level", "reward", "seasonId" };
      private static readonly uint[] _rewardsForSeasonEventFieldTags = new uint[] { 16, 26, 8 };
      private const string _messageId = "3b9e7f20-c4d1-4a68-b5e3-7a2c0f9d6e14";
      public static RewardsForSeasonEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RewardsForSeasonEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RewardsForSeasonEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int SeasonIdFieldNumber = 1;
      private bool hasSeasonId;
      /// <summary>
      /// The presence flag tells an explicit season 0 apart from an unset one.
      /// </summary>
      private uint seasonId_ = 0;
      public bool HasSeasonId {
        get { return hasSeasonId; }
      }
      [global::System.CLSCompliant(false)]
      public uint SeasonId {
        get { return seasonId_; }
      }
      
      public const int LevelFieldNumber = 2;
      private bool hasLevel;
      private uint level_ = 0;
      public bool HasLevel {
        get { return hasLevel; }
      }
      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return level_; }
      }
      
      public const int RewardFieldNumber = 3;
      private bool hasReward;
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
      public bool HasReward {
        get { return hasReward; }
      }
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
        // Never null: an unset reward reads as the shared default Reward.
        get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
      }
      
      /// <summary>
      /// Season and level are optional; only a present reward has to be complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasReward) {
            if (!Reward.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rewardsForSeasonEventFieldNames;
        if (hasSeasonId) {
          // field_names[2] is seasonId because of the sorted order, while the number passed is
          // still 1.
          output.WriteUInt32(1, field_names[2], SeasonId);
        }
        if (hasLevel) {
          // Index 0 holds the level name, which belongs to field number 2.
          output.WriteUInt32(2, field_names[0], Level);
        }
        if (hasReward) {
          output.WriteMessage(3, field_names[1], Reward);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          // Example: season 3, level 200 and no reward give 1 + 1 bytes for the season and 1 + 2
          // for the level (200 needs two varint bytes), 5 in all.
          size = 0;
          if (hasSeasonId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SeasonId);
          }
          if (hasLevel) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
          }
          if (hasReward) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, Reward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        // Each present field is XORed into the type hash; the unset ones are left out.
        if (hasSeasonId) hash ^= seasonId_.GetHashCode();
        if (hasLevel) hash ^= level_.GetHashCode();
        if (hasReward) hash ^= reward_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        RewardsForSeasonEvent other = obj as RewardsForSeasonEvent;
        if (other == null) return false;
        // The fields are compared in turn; the first mismatch in presence or value ends the
        // comparison.
        if (hasSeasonId != other.hasSeasonId || (hasSeasonId && !seasonId_.Equals(other.seasonId_))) return false;
        if (hasLevel != other.hasLevel || (hasLevel && !level_.Equals(other.level_))) return false;
        if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Each field is printed together with its presence flag.
        PrintField("seasonId", hasSeasonId, seasonId_, writer);
        PrintField("level", hasLevel, level_, writer);
        PrintField("reward", hasReward, reward_, writer);
      }
      
      public static RewardsForSeasonEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static RewardsForSeasonEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private RewardsForSeasonEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RewardsForSeasonEvent prototype) {
        // The prototype stays shared until the first change.
        return new Builder(prototype);
      }
      
      static RewardsForSeasonEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<RewardsForSeasonEvent, Builder> {
        private bool resultIsReadOnly;
        private RewardsForSeasonEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(RewardsForSeasonEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write: a new instance replaces the shared one, and the old values are merged in.
        /// </summary>
        private RewardsForSeasonEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RewardsForSeasonEvent original = result;
            result = new RewardsForSeasonEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RewardsForSeasonEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A private result is copied into a new builder through MergeFrom, so the clone and this
        /// builder never share an instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override RewardsForSeasonEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RewardsForSeasonEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the instance and marks it shared; the builder copies before its next change.
        /// </summary>
        public override RewardsForSeasonEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Goes to the typed merge for a RewardsForSeasonEvent, and to the base class for any other
        /// message.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RewardsForSeasonEvent) {
            return MergeFrom((RewardsForSeasonEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
      }
    }

    public sealed partial class RunWheelEvent : pb::GeneratedMessageLite<RunWheelEvent, RunWheelEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<RunWheelEvent, Builder> {
        /// <summary>
        /// Reads until the end of input or an end-group tag, handling only field 1 and skipping
        /// every other tag as unknown.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A name reported with tag 0 becomes its tag through the sorted name array; a name
            // that is not found is skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_runWheelEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _runWheelEventFieldTags[field_ordinal];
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
              // Tag 10 is field 1, a nested Reward. A Reward already set is merged with the
              // incoming bytes, and the result is stored through the Reward setter, which also
              // sets hasReward.
              case 10: {
                global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                if (result.hasReward) {
                  subBuilder.MergeFrom(Reward);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Reward = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasReward {
          get { return result.hasReward; }
        }
        public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
          get { return result.Reward; }
          set { SetReward(value); }
        }
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          // The null check comes first, so a failed call changes nothing.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasReward = true;
          result.reward_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of builderForValue.Build() at the time of the call.
        /// </summary>
        public Builder SetReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasReward = true;
          result.reward_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges value into a non-default Reward that is already set; otherwise value is stored as
        /// is. In both cases hasReward ends up true.
        /// </summary>
        public Builder MergeReward(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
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
        /// Clears the flag and stores null. Reading Reward afterwards gives the shared default
        /// through the message's getter.
        /// </summary>
        public Builder ClearReward() {
          PrepareBuilder();
          result.hasReward = false;
          result.reward_ = null;
          return this;
        }
        
      }
    }

    public sealed partial class SelectCardBackCmd : pb::GeneratedMessageLite<SelectCardBackCmd, SelectCardBackCmd.Builder> {
      /// <summary>
      /// The builder shares the prototype until its first change.
      /// </summary>
      public static Builder CreateBuilder(SelectCardBackCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SelectCardBackCmd, Builder> {
        private bool resultIsReadOnly;
        private SelectCardBackCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(SelectCardBackCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write. The flag is cleared before MergeFrom because MergeFrom calls
        /// PrepareBuilder again, which then returns at once.
        /// </summary>
        private SelectCardBackCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectCardBackCmd original = result;
            result = new SelectCardBackCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SelectCardBackCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result is reused; a private one is copied through a merge.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override SelectCardBackCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the private instance and marks it shared again.
        /// </summary>
        public override SelectCardBackCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectCardBackCmd) {
            return MergeFrom((SelectCardBackCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies the selected card back only when other has one set.
        /// </summary>
        public override Builder MergeFrom(SelectCardBackCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SelectCardBackCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSelectedCardBack) {
            SelectedCardBack = other.SelectedCardBack;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until the end of input or an end-group tag. A later field 1 overwrites an earlier
        /// one.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // A name reported with tag 0 is looked up in the array filled by the static
              // constructor below.
              int field_ordinal = global::System.Array.BinarySearch(_selectCardBackCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectCardBackCmdFieldTags[field_ordinal];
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
              // Tag 8 is field 1 as a varint. The read sets both the value and the presence flag.
              case 8: {
                result.hasSelectedCardBack = input.ReadUInt32(ref result.selectedCardBack_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasSelectedCardBack {
          get { return result.hasSelectedCardBack; }
        }
        [global::System.CLSCompliant(false)]
        public uint SelectedCardBack {
          get { return result.SelectedCardBack; }
          set { SetSelectedCardBack(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetSelectedCardBack(uint value) {
          PrepareBuilder();
          result.hasSelectedCardBack = true;
          result.selectedCardBack_ = value;
          return this;
        }
        /// <summary>
        /// Clears the presence flag and resets the stored value to 0.
        /// </summary>
        public Builder ClearSelectedCardBack() {
          PrepareBuilder();
          result.hasSelectedCardBack = false;
          result.selectedCardBack_ = 0;
          return this;
        }
        
      }
    }

    public sealed partial class SelectCardBackCmd : pb::GeneratedMessageLite<SelectCardBackCmd, SelectCardBackCmd.Builder> {
      /// <summary>
      /// Fills the name and tag arrays that the parse loop uses for name lookup; tag 8 is field 1
      /// as a varint. Only then does it read the outer Descriptor, so that PlayerPublicProtocol
      /// initializes before this message type is used.
      /// </summary>
      static SelectCardBackCmd() {
        _selectCardBackCmdFieldNames = new string[] { "selectedCardBack" };
        _selectCardBackCmdFieldTags = new uint[] { 8 };
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
  }
}

#endregion Designer generated code
