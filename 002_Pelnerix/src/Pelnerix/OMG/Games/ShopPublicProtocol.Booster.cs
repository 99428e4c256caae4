#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  
  #region Commands
  public static partial class ShopPublicProtocol {
  
    #region Commands
    public sealed partial class OpenBoosterCmd : pb::GeneratedMessageLite<OpenBoosterCmd, OpenBoosterCmd.Builder> {
      #region Nested types
      public sealed partial class Builder : pb::GeneratedBuilderLite<OpenBoosterCmd, Builder> {
        /// <summary>
        /// While the result is still read-only the new builder can share it, because either builder
        /// copies it before its first change. Otherwise the pending edits are merged into a fresh
        /// builder, so two builders never share a mutable message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        public override OpenBoosterCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.DefaultInstance; }
        }
        /// <summary>
        /// The builder is marked read-only before the message is handed out, so the next setter
        /// goes through PrepareBuilder and copies instead of altering the returned message. No
        /// IsInitialized check is made here, so a message without a booster type can come back.
        /// </summary>
        public override OpenBoosterCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// A message of this exact type is merged field by field, and any other message type is
        /// passed to the base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OpenBoosterCmd) {
            return MergeFrom((OpenBoosterCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(OpenBoosterCmd other) {
          // The reference check against the shared default skips the copy in PrepareBuilder when
          // there is nothing to merge, because the default has no field set.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.OpenBoosterCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only a set booster type overwrites the builder's value; an unset one leaves the
          // current value as it is.
          if (other.HasBoosterType) {
            BoosterType = other.BoosterType;
          }
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears. A tag of 0 that comes with
        /// a field name is name-keyed input: the name is found in the name array by ordinal binary
        /// search and replaced by its tag, so "boosterType" becomes 8.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_openBoosterCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _openBoosterCmdFieldTags[field_ordinal];
              else {
                // A name that is not in the array goes to the unknown-field handler, and the loop
                // continues without entering the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag that is still here is a numeric zero, which no field uses, so parsing
              // stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message where it is embedded as a group, and the rest
                // of the input is left to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with the varint wire type (1 << 3 | 0). ReadUInt32 fills the
              // value by ref, and its return value becomes the has flag.
              case 8: {
                result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                break;
              }
            }
          }
          return this;
        }
        
        
        #region Accessors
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
          // PrepareBuilder runs first, so the write lands on a private copy and never on a built
          // or default message.
          PrepareBuilder();
          result.hasBoosterType = true;
          result.boosterType_ = value;
          return this;
        }
        /// <summary>
        /// The value is reset to 0 together with the flag, so an unset booster type reads back as
        /// 0.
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
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class BoosterContentEvent : pb::GeneratedMessageLite<BoosterContentEvent, BoosterContentEvent.Builder> {
      /// <summary>
      /// Instances come only from the static default or from a Builder.
      /// </summary>
      private BoosterContentEvent() { }
      /// <summary>
      /// The default is frozen when created and is shared by every new or cleared builder. It must
      /// never be written to, and PrepareBuilder makes sure of that by copying it first.
      /// </summary>
      private static readonly BoosterContentEvent defaultInstance = new BoosterContentEvent().MakeReadOnly();
      /// <summary>
      /// MessageId returns this same constant for every instance of the type.
      /// </summary>
      public new const string _messageId = "039c71ac-bd8a-40b9-9d4c-df2e3d6c3636";
      public static BoosterContentEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override BoosterContentEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override BoosterContentEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Field 1 is a varint, so on the wire its tag is 8.
      /// </summary>
      public const int BoosterTypeFieldNumber = 1;
      private bool hasBoosterType;
      private uint boosterType_;
      public bool HasBoosterType {
        get { return hasBoosterType; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoosterType {
        get { return boosterType_; }
      }
      
      /// <summary>
      /// Field 2 is written packed under tag 18, which is 2 &lt;&lt; 3 | 2, the length-delimited
      /// wire type.
      /// </summary>
      public const int TradingCardsFieldNumber = 2;
      /// <summary>
      /// This holds the byte length of the packed card payload without its tag and length prefix.
      /// SerializedSize sets it and WriteTo reads it, so it is valid only after SerializedSize has
      /// run.
      /// </summary>
      private int tradingCardsMemoizedSerializedSize;
      /// <summary>
      /// MakeReadOnly freezes this list, after which the cards of a built message stay fixed.
      /// </summary>
      private pbc::PopsicleList<uint> tradingCards_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardsList {
        // Callers get a read-only wrapper, so cards on a built message can be changed only through
        // a Builder.
        get { return pbc::Lists.AsReadOnly(tradingCards_); }
      }
      public int TradingCardsCount {
        get { return tradingCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCards(int index) {
        return tradingCards_[index];
      }
      
      /// <summary>
      /// The names are in ordinal order and line up index for index with the tags in the next
      /// array, because the parser's binary search relies on both. A new field must keep the two
      /// arrays in step and sorted.
      /// </summary>
      private static readonly string[] _boosterContentEventFieldNames = new string[] { "boosterType", "tradingCards" };
      private static readonly uint[] _boosterContentEventFieldTags = new uint[] { 8, 18 };

      /// <summary>
      /// Only the booster type is required, so an event with no cards still counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasBoosterType) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // SerializedSize is read here for its side effect: it fills
        // tradingCardsMemoizedSerializedSize, which the packed write below uses as its length
        // prefix.
        int size = SerializedSize;
        string[] field_names = _boosterContentEventFieldNames;
        if (hasBoosterType) {
          output.WriteUInt32(1, field_names[0], BoosterType);
        }
        // An empty list writes nothing, not even a tag, which matches SerializedSize adding no
        // header for zero cards.
        if (tradingCards_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[1], tradingCardsMemoizedSerializedSize, tradingCards_);
        }
      }
      
      /// <summary>
      /// The value -1 means the size has not been computed yet. A real size is never negative, so 0
      /// for an empty message is cached as well.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasBoosterType) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, BoosterType);
          }
          {
            // The payload is the sum of the varint sizes of the values: card 5 takes 1 byte and
            // card 300 takes 2 bytes, so dataSize is 3.
            int dataSize = 0;
            foreach (uint element in TradingCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            // The header adds one byte for tag 18 plus the varint length of dataSize. For cards 5
            // and 300 the field costs 1 + 1 + 3 = 5 bytes, and a booster type of 7 adds 2 more,
            // for a total of 7.
            if (tradingCards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // This is stored even when the list is empty, so WriteTo never reads a length left
            // over from a different list.
            tradingCardsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR makes the hash independent of card order, and two equal values cancel each other out.
      /// Equals still compares order, so equal hashes do not mean equal events.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasBoosterType) hash ^= boosterType_.GetHashCode();
        foreach(uint i in tradingCards_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        BoosterContentEvent other = obj as BoosterContentEvent;
        if (other == null) return false;
        // A difference in has flags counts as unequal even when both values are 0, so an unset
        // booster type never equals a set 0.
        if (hasBoosterType != other.hasBoosterType || (hasBoosterType && !boosterType_.Equals(other.boosterType_))) return false;
        // The card lists must have the same length and the same values in the same order.
        if(tradingCards_.Count != other.tradingCards_.Count) return false;
        for (int ix = 0; ix < tradingCards_.Count; ix++) {
          if(!tradingCards_[ix].Equals(other.tradingCards_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterType", hasBoosterType, boosterType_, writer);
        PrintField("tradingCards", tradingCards_, writer);
      }
      /// <summary>
      /// Every ParseFrom overload starts from an empty builder, merges the whole input and finishes
      /// with BuildParsed. The overloads that take an ExtensionRegistry pass it on to the merge.
      /// </summary>
      public static BoosterContentEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first, so several messages can follow one
      /// another on one stream.
      /// </summary>
      public static BoosterContentEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static BoosterContentEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static BoosterContentEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Freezing the card list is the only step needed, because the message itself exposes no
      /// setter for the booster type.
      /// </summary>
      private BoosterContentEvent MakeReadOnly() {
        tradingCards_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// ToBuilder and CreateBuilder(prototype) share the message without copying it, and the first
      /// edit makes the copy.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(BoosterContentEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<BoosterContentEvent, Builder> {
        /// <summary>
        /// When this is true, result may be shared (the default, a prototype or an already built
        /// message) and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private BoosterContentEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = global::Pelnerix.OMG.Games.ShopPublicProtocol.BoosterContentEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(BoosterContentEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// This is the copy-on-write step: a fresh message is filled from the shared one through
        /// MergeFrom. The flag is cleared before the merge because MergeFrom calls PrepareBuilder
        /// itself, and with the flag still set it would copy again without end.
        /// </summary>
        private BoosterContentEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            BoosterContentEvent original = result;
            result = new BoosterContentEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// This reads the current result without copying it, since checking changes nothing.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class code that asks for the message being built always gets the writable copy.
        /// </summary>
        protected override BoosterContentEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// The builder points back at the shared default instead of emptying the list, so nothing
        /// is allocated until the next edit.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.ShopPublicProtocol.BoosterContentEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override BoosterContentEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.BoosterContentEvent.DefaultInstance; }
        }
        
        public override BoosterContentEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BoosterContentEvent) {
            return MergeFrom((BoosterContentEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The booster type is overwritten, but cards are appended: merging [1, 2] into a builder
        /// that holds [3] gives [3, 1, 2].
        /// </summary>
        public override Builder MergeFrom(BoosterContentEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.BoosterContentEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasBoosterType) {
            BoosterType = other.BoosterType;
          }
          if (other.tradingCards_.Count != 0) {
            result.tradingCards_.Add(other.tradingCards_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// This follows the same loop as the command parser, with one more field.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_boosterContentEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _boosterContentEventFieldTags[field_ordinal];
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
                result.hasBoosterType = input.ReadUInt32(ref result.boosterType_);
                break;
              }
              // Field 2 is accepted both packed (tag 18) and as one varint per tag (tag 16). The
              // tag is passed in so ReadUInt32Array knows which form to read, and it appends to
              // the list either way.
              case 16:
              case 18: {
                input.ReadUInt32Array(tag, field_name, result.tradingCards_);
                break;
              }
            }
          }
          
          return this;
        }
        
        #region Accessors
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
        public Builder ClearBoosterType() {
          PrepareBuilder();
          result.hasBoosterType = false;
          result.boosterType_ = 0;
          return this;
        }
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardsList {
          // This returns the builder's own writable list after PrepareBuilder, so edits made to it
          // change the builder directly.
          get { return PrepareBuilder().tradingCards_; }
        }
        /// <summary>
        /// Count and GetTradingCards read result without copying it, because they change nothing.
        /// </summary>
        public int TradingCardsCount {
          get { return result.TradingCardsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCards(int index) {
          return result.GetTradingCards(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCards(int index, uint value) {
          PrepareBuilder();
          result.tradingCards_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCards(uint value) {
          PrepareBuilder();
          result.tradingCards_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCards(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCards_.Add(values);
          return this;
        }
        public Builder ClearTradingCards() {
          PrepareBuilder();
          result.tradingCards_.Clear();
          return this;
        }
        #endregion
      }
      /// <summary>
      /// Reading the outer class's Descriptor makes its static initialization run before this type
      /// is used. The result of the comparison is discarded.
      /// </summary>
      static BoosterContentEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopApiKeyCmd : pb::GeneratedMessageLite<ShopApiKeyCmd, ShopApiKeyCmd.Builder> {
      /// <summary>
      /// Instances come only from the static default or from a Builder.
      /// </summary>
      private ShopApiKeyCmd() { }
      private static readonly ShopApiKeyCmd defaultInstance;
      public new const string _messageId = "dfacfb9f-4bc1-4e0b-8412-63eeed9f9afb";
      private static readonly string[] _shopApiKeyCmdFieldNames;
      private static readonly uint[] _shopApiKeyCmdFieldTags;
      public static ShopApiKeyCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopApiKeyCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopApiKeyCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Each string field pairs a value that defaults to "" with a has flag, so an empty string
      /// that was set can be told apart from one that was never set.
      /// </summary>
      public const int LangFieldNumber = 1;
      private bool hasLang;
      private string lang_ = "";
      public bool HasLang {
        get { return hasLang; }
      }
      public string Lang {
        get { return lang_; }
      }
      
      public const int CountryFieldNumber = 2;
      private bool hasCountry;
      private string country_ = "";
      public bool HasCountry {
        get { return hasCountry; }
      }
      public string Country {
        get { return country_; }
      }
      
      public const int CurrencyFieldNumber = 3;
      private bool hasCurrency;
      private string currency_ = "";
      public bool HasCurrency {
        get { return hasCurrency; }
      }
      public string Currency {
        get { return currency_; }
      }
      
      public const int PaymentModeFieldNumber = 4;
      private bool hasPaymentMode;
      private string paymentMode_ = "";
      public bool HasPaymentMode {
        get { return hasPaymentMode; }
      }
      public string PaymentMode {
        get { return paymentMode_; }
      }
      
      public const int PartnerIdFieldNumber = 5;
      private bool hasPartnerId;
      private string partnerId_ = "";
      public bool HasPartnerId {
        get { return hasPartnerId; }
      }
      public string PartnerId {
        get { return partnerId_; }
      }
      
      /// <summary>
      /// Lang is the only required field, and the other four may be left unset.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasLang) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Each write takes its name from the name array by that array's index, not by field number,
      /// so Lang uses entry 2 and Country uses entry 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopApiKeyCmdFieldNames;
        if (hasLang) {
          output.WriteString(1, field_names[2], Lang);
        }
        if (hasCountry) {
          output.WriteString(2, field_names[0], Country);
        }
        if (hasCurrency) {
          output.WriteString(3, field_names[1], Currency);
        }
        if (hasPaymentMode) {
          output.WriteString(4, field_names[4], PaymentMode);
        }
        if (hasPartnerId) {
          output.WriteString(5, field_names[3], PartnerId);
        }
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Each set string adds its tag, its length prefix and its UTF-8 bytes; for example, a Lang
      /// of "en" costs 1 + 1 + 2 = 4 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasLang) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Lang);
          }
          if (hasCountry) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Country);
          }
          if (hasCurrency) {
            size += pb::CodedOutputStream.ComputeStringSize(3, Currency);
          }
          if (hasPaymentMode) {
            size += pb::CodedOutputStream.ComputeStringSize(4, PaymentMode);
          }
          if (hasPartnerId) {
            size += pb::CodedOutputStream.ComputeStringSize(5, PartnerId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The hash XORs the hashes of the set fields, so two set fields holding the same string
      /// cancel each other out.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasLang) hash ^= lang_.GetHashCode();
        if (hasCountry) hash ^= country_.GetHashCode();
        if (hasCurrency) hash ^= currency_.GetHashCode();
        if (hasPaymentMode) hash ^= paymentMode_.GetHashCode();
        if (hasPartnerId) hash ^= partnerId_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ShopApiKeyCmd other = obj as ShopApiKeyCmd;
        if (other == null) return false;
        // Each field must match in its has flag and, when set, in its value; an unset field never
        // equals a set empty string.
        if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
        if (hasCountry != other.hasCountry || (hasCountry && !country_.Equals(other.country_))) return false;
        if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
        if (hasPaymentMode != other.hasPaymentMode || (hasPaymentMode && !paymentMode_.Equals(other.paymentMode_))) return false;
        if (hasPartnerId != other.hasPartnerId || (hasPartnerId && !partnerId_.Equals(other.partnerId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("lang", hasLang, lang_, writer);
        PrintField("country", hasCountry, country_, writer);
        PrintField("currency", hasCurrency, currency_, writer);
        PrintField("paymentMode", hasPaymentMode, paymentMode_, writer);
        PrintField("partnerId", hasPartnerId, partnerId_, writer);
      }
      /// <summary>
      /// Each overload merges the input into an empty builder and finishes with BuildParsed.
      /// </summary>
      public static ShopApiKeyCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
