/*
 * Defines three card command messages for the player protocol on the lite protocol buffers
 * runtime: buying a card by trading card id, selling one with an optional flag about bonuses, and
 * choosing a card back. A built message has no public setters. Its nested Builder starts from a
 * shared read-only instance and copies it into a new message only on the first change, so
 * creating, cloning or clearing a builder allocates nothing. The static ParseFrom methods create a
 * builder, merge input into it field by field by wire tag, and finish with BuildParsed. Output
 * size, equality and hashing count only fields whose has-flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
  #region Messages
    public sealed partial class BuyCardCmd : pb::GeneratedMessageLite<BuyCardCmd, BuyCardCmd.Builder>
    {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<BuyCardCmd, Builder> {
      
        /// <summary>
        /// True while result is a shared instance that must not be written, such as the default
        /// instance, a prototype or a message already handed out; every mutator goes through
        /// PrepareBuilder, which copies it first.
        /// </summary>
        private bool resultIsReadOnly;
        private BuyCardCmd result;
        
        /// <summary>
        /// Starts from the shared default instance without allocating; the first setter or merge
        /// makes the copy.
        /// </summary>
        public Builder() {
          result = defaultInstance;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Wraps an existing message, such as the prototype given to CreateBuilder, without copying
        /// it; the read-only flag forces a copy before any write, so the prototype is never
        /// changed.
        /// </summary>
        internal Builder(BuyCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step: it swaps the read-only result for a new empty message and copies the
        /// original's set fields into it. The flag is cleared before MergeFrom because MergeFrom
        /// calls PrepareBuilder again and must find the result already writable. When the original
        /// is the default instance, the merge returns at once and the copy stays empty.
        /// </summary>
        private BuyCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            BuyCardCmd original = result;
            result = new BuyCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized;  }
        }
        
        /// <summary>
        /// Returns the writable result, copying it first if it is still shared.
        /// </summary>
        protected override BuyCardCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops all fields by pointing back at the shared default instance instead of resetting
        /// each field; no copy is made until the next change.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders because each copies it before writing.
        /// A writable one is merged into a new builder instead, so later changes to either builder
        /// stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override BuyCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.BuyCardCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the message without checking IsInitialized, so required fields may be absent.
        /// Marking the result read-only hands it to the caller: any later change on this builder
        /// copies it first, leaving the returned message as built.
        /// </summary>
        public override BuyCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        
        /// <summary>
        /// A message of this same type is merged field by field; any other message type is handed
        /// to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is BuyCardCmd) {
            return MergeFrom((BuyCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(BuyCardCmd other) {
          // Merging the default instance would change nothing, so a reference check skips it
          // before PrepareBuilder can allocate. After that, only fields that the source has set
          // overwrite this builder's values.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.BuyCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream reports no more. A reader may supply a field name with tag 0
        /// in place of a numeric tag. The name is then found by ordinal binary search in the sorted
        /// name table and mapped to the tag at the same index. An unknown name is passed to
        /// ParseUnknownField and skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_buyCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _buyCardCmdFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A tag is field number times 8 plus wire type, so tag 8 is field 1 encoded as a varint.
          // Tag 0 is never valid. An end-group tag ends this message when it is nested in a group.
          // Any other tag goes to ParseUnknownField.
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
                // The read result becomes the has-flag, and the value is written straight into the
                // result's field; a repeated field overwrites the earlier value.
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Builder properties read the current result directly, so they show the default values
        /// until something is set.
        /// </summary>
        public bool HasTradingCardId {
          get { return result.hasTradingCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        /// <summary>
        /// Sets both the value and its has-flag, so a value of 0 is still recorded as present and
        /// will be written.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and the value to 0, so the field drops out of output, equality and
        /// hashing.
        /// </summary>
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reads the outer class's Descriptor only so that its static initialization runs before this
      /// message type is used; the comparison result is discarded.
      /// </summary>
      static BuyCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// The builder wraps the prototype without copying it; the copy happens on the first change.
      /// </summary>
      public static Builder CreateBuilder(BuyCardCmd prototype) {
        return new Builder(prototype);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SellCardCmd : pb::GeneratedMessageLite<SellCardCmd, SellCardCmd.Builder>
    {
      /// <summary>
      /// Shared empty instance used as the start of every new builder and as the marker that
      /// MergeFrom skips.
      /// </summary>
      private static readonly SellCardCmd defaultInstance = new SellCardCmd().MakeReadOnly();
      /// <summary>
      /// Identifier that MessageId returns for this message type.
      /// </summary>
      public const string _messageId = "113e6d22-d5c3-44e5-84b9-ea62aa3849d9";
      /// <summary>
      /// Protocol field numbers; as varints they give the wire tags 8 and 16 that MergeFrom
      /// matches.
      /// </summary>
      public const int TradingCardIdFieldNumber = 1;
      public const int DoNotUseBonusesFieldNumber = 2;
      
      /// <summary>
      /// Each field keeps its own has-flag so that an explicit 0 or false can be told apart from an
      /// absent value.
      /// </summary>
      private bool hasTradingCardId;
      private uint tradingCardId_;
      
      private bool hasDoNotUseBonuses;
      private bool doNotUseBonuses_;

      /// <summary>
      /// Cached result of SerializedSize; -1 means it has not been computed yet.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Private, so instances come only from the default instance or from a builder.
      /// </summary>
      private SellCardCmd() { }
      
      public static SellCardCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SellCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SellCardCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      public bool HasDoNotUseBonuses {
        get { return hasDoNotUseBonuses; }
      }
      public bool DoNotUseBonuses {
        get { return doNotUseBonuses_; }
      }
      
      /// <summary>
      /// Only the trading card id is required; doNotUseBonuses may be absent.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Reads SerializedSize first, which fills the size cache. Field names are taken by their
      /// position in the alphabetically sorted name table, so index 1 is tradingCardId and index 0
      /// is doNotUseBonuses, which is the reverse of field-number order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _sellCardCmdFieldNames;
        if (hasTradingCardId) {
          output.WriteUInt32(1, field_names[1], TradingCardId);
        }
        if (hasDoNotUseBonuses) {
          output.WriteBool(2, field_names[0], DoNotUseBonuses);
        }
      }
      
      /// <summary>
      /// Computed once and cached. Each set field adds its tag plus its varint value: a
      /// tradingCardId of 300 costs 1 tag byte plus 2 value bytes, and a set bool costs 2 bytes,
      /// giving 5.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          if (hasDoNotUseBonuses) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, DoNotUseBonuses);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in each set field, so unset fields do not affect the
      /// hash and equal messages hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        if (hasDoNotUseBonuses) hash ^= doNotUseBonuses_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal when the same fields are set and the set values match. Values of
      /// unset fields are ignored, so a cleared field holding 0 equals one that was never set.
      /// </summary>
      public override bool Equals(object obj) {
        SellCardCmd other = obj as SellCardCmd;
        if (other == null) return false;
        if (hasTradingCardId != other.hasTradingCardId || 
          (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        if (hasDoNotUseBonuses != other.hasDoNotUseBonuses || 
          (hasDoNotUseBonuses && !doNotUseBonuses_.Equals(other.doNotUseBonuses_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints each field under its protocol name, passing the has-flag along with the value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        PrintField("doNotUseBonuses", hasDoNotUseBonuses, doNotUseBonuses_, writer);
      }
      
      /// <summary>
      /// Each parse method takes a fresh builder, merges the whole input and finishes with
      /// BuildParsed, which, unlike BuildPartial, checks that required fields are set.
      /// </summary>
      public static SellCardCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SellCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SellCardCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SellCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SellCardCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SellCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a varint length prefix first and then parse that many bytes, so
      /// several messages can follow each other in one stream.
      /// </summary>
      public static SellCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SellCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SellCardCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SellCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing needs freezing, since the fields have no public setters and builders copy before
      /// writing; the instance is returned as is.
      /// </summary>
      private SellCardCmd MakeReadOnly() {
        return this;
      }
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder wraps this message without copying, while CreateBuilderForType starts from the
      /// default instance.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(SellCardCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SellCardCmd, Builder> {
      
        /// <summary>
        /// Uses the same copy-on-write scheme as the BuyCardCmd builder; true while result may be
        /// shared with other builders or with built messages.
        /// </summary>
        private bool resultIsReadOnly;
        private SellCardCmd result;
        
        public Builder() {
          result = defaultInstance;
          resultIsReadOnly = true;
        }

        protected override Builder ThisBuilder {
          get { return this; }
        }

        internal Builder(SellCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The flag must be cleared before MergeFrom, because MergeFrom calls back into
        /// PrepareBuilder and would otherwise copy again.
        /// </summary>
        private SellCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SellCardCmd original = result;
            result = new SellCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized;  }
        }
        
        protected override SellCardCmd MessageBeingBuilt {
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
        
        public override SellCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Handing out the result marks it read-only, so further changes on this builder copy it
        /// and the returned message stays as built.
        /// </summary>
        public override SellCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SellCardCmd) {
            return MergeFrom((SellCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies each field that other has set. For example, merging {doNotUseBonuses=true} into a
        /// builder holding {tradingCardId=5} gives both fields, while a field unset in other keeps
        /// this builder's value.
        /// </summary>
        public override Builder MergeFrom(SellCardCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.SellCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          if (other.HasDoNotUseBonuses) {
            DoNotUseBonuses = other.DoNotUseBonuses;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the BuyCardCmd builder. Name lookup relies on _sellCardCmdFieldNames
        /// staying sorted and on _sellCardCmdFieldTags keeping the same order.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sellCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sellCardCmdFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 16 is field 2 as a varint (2*8 + 0). Fields may arrive in any order.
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
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
              case 16: {
                result.hasDoNotUseBonuses = input.ReadBool(ref result.doNotUseBonuses_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasTradingCardId {
          get { return result.hasTradingCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }
        
        public bool HasDoNotUseBonuses {
          get { return result.hasDoNotUseBonuses; }
        }
        /// <summary>
        /// Reads false until set, matching the message default.
        /// </summary>
        public bool DoNotUseBonuses {
          get { return result.DoNotUseBonuses; }
          set { SetDoNotUseBonuses(value); }
        }
        /// <summary>
        /// Setting false still marks the field present, so it is written out as an explicit false.
        /// </summary>
        public Builder SetDoNotUseBonuses(bool value) {
          PrepareBuilder();
          result.hasDoNotUseBonuses = true;
          result.doNotUseBonuses_ = value;
          return this;
        }
        /// <summary>
        /// After clearing, the field is left out of output, equality and hashing.
        /// </summary>
        public Builder ClearDoNotUseBonuses() {
          PrepareBuilder();
          result.hasDoNotUseBonuses = false;
          result.doNotUseBonuses_ = false;
          return this;
        }
      }
      /// <summary>
      /// As in BuyCardCmd, touches Descriptor so that the outer class's static initialization runs
      /// first.
      /// </summary>
      static SellCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      /// <summary>
      /// Sorted in ordinal string order for the binary search in MergeFrom. Each tag sits at the
      /// index of its name, so "doNotUseBonuses" maps to 16 and "tradingCardId" maps to 8.
      /// </summary>
      static readonly string[] _sellCardCmdFieldNames = new string[] { "doNotUseBonuses", "tradingCardId" };
      static readonly uint[] _sellCardCmdFieldTags = new uint[] { 16, 8 };
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SelectCardBackCmd : pb::GeneratedMessageLite<SelectCardBackCmd, SelectCardBackCmd.Builder>
    {
      /// <summary>
      /// Shared empty instance returned by DefaultInstance.
      /// </summary>
      private static readonly SelectCardBackCmd defaultInstance = new SelectCardBackCmd().MakeReadOnly();
      private static readonly string[] _selectCardBackCmdFieldNames;
      private static readonly uint[] _selectCardBackCmdFieldTags;
      public const string _messageId = "1a268177-428c-3157-bf81-6aa8857a3855";
      /// <summary>
      /// Field 1 encoded as a varint, giving wire tag 8.
      /// </summary>
      public const int SelectedCardBackFieldNumber = 1;
      
      /// <summary>
      /// The has-flag separates a chosen card back of 0 from no choice at all.
      /// </summary>
      private bool hasSelectedCardBack;
      private uint selectedCardBack_;

      private int memoizedSerializedSize = -1;
      private SelectCardBackCmd() { }
      
      public static SelectCardBackCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SelectCardBackCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SelectCardBackCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasSelectedCardBack {
        get { return hasSelectedCardBack; }
      }
      [global::System.CLSCompliant(false)]
      public uint SelectedCardBack {
        get { return selectedCardBack_; }
      }
      
      /// <summary>
      /// A card back must be set for the message to count as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSelectedCardBack) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes the single field only when it is set, naming it from index 0 of the field-name
      /// table.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _selectCardBackCmdFieldNames;
        if (hasSelectedCardBack) {
          output.WriteUInt32(1, field_names[0], SelectedCardBack);
        }
      }
      
      /// <summary>
      /// Cached after the first computation. An unset field gives 0 bytes, and a value of 1 gives 2
      /// bytes: one for the tag and one for the value.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSelectedCardBack) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, SelectedCardBack);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The unset field contributes nothing, so an empty message hashes to the type's hash alone.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSelectedCardBack) hash ^= selectedCardBack_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Equal when both leave the field unset, or when both set it to the same value.
      /// </summary>
      public override bool Equals(object obj) {
        SelectCardBackCmd other = obj as SelectCardBackCmd;
        if (other == null) return false;
        if (hasSelectedCardBack != other.hasSelectedCardBack || 
          (hasSelectedCardBack && !selectedCardBack_.Equals(other.selectedCardBack_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("selectedCardBack", hasSelectedCardBack, selectedCardBack_, writer);
      }
      
      /// <summary>
      /// Parsing works as in SellCardCmd: a fresh builder, a merge of the input, then BuildParsed.
      /// </summary>
      public static SelectCardBackCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectCardBackCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns this, since the message has no mutable state of its own to freeze.
      /// </summary>
      private SelectCardBackCmd MakeReadOnly() {
        return this;
      }
      /// <summary>
      /// CreateBuilder and CreateBuilderForType start from the default instance, while ToBuilder
      /// wraps this message and copies it only on the first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
    }
    
  #endregion
  }
  
}
