/*
 * Defines three messages for a game draft protocol on the Google.ProtocolBuffers lite runtime.
 * GetRandomDraftGodCmd and ValidateDraftGodCmd have no fields, and SelectDraftCardsCmd carries an
 * ordered list of unsigned card numbers written in packed form. A message is frozen once built,
 * and changes go through its nested Builder. The Builder shares a result while resultIsReadOnly is
 * true and copies it on the first write through PrepareBuilder. The static ParseFrom and
 * ParseDelimitedFrom helpers create a builder, run its tag-reading MergeFrom loop, and then call
 * BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021, 0034
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  public static partial class GamesDraftPublicProtocol {
    #region Messages

    public sealed partial class GetRandomDraftGodCmd : pb::GeneratedMessageLite<GetRandomDraftGodCmd, GetRandomDraftGodCmd.Builder> {
      
      /// <summary>
      /// Reads a length-prefixed message, so several messages can sit back to back in one stream.
      /// The builder merges the bytes and BuildParsed returns the finished, frozen message.
      /// </summary>
      public static GetRandomDraftGodCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Parses from a coded stream through a fresh builder. The overload with a registry passes it
      /// into the tag loop, where it reaches ParseUnknownField.
      /// </summary>
      public static GetRandomDraftGodCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There are no fields to freeze, so the same instance is returned and kept as the shared
      /// default.
      /// </summary>
      private GetRandomDraftGodCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder starts from the shared default. ToBuilder and CreateBuilder(prototype) start
      /// from an existing message, which stays untouched because the builder copies before its
      /// first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GetRandomDraftGodCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Sets up the default instance and the empty name and tag tables used for lookup by name.
      /// Because the tables are empty, every named field the parser meets goes to
      /// ParseUnknownField.
      /// </summary>
      static GetRandomDraftGodCmd() {
        defaultInstance = new GetRandomDraftGodCmd().MakeReadOnly();
        _getRandomDraftGodCmdFieldNames = new string[] { };
        _getRandomDraftGodCmdFieldTags = new uint[] { };
        // The comparison result is discarded. Its only effect is to read the outer class's
        // Descriptor, which runs that class's static initialization before this message is used.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GetRandomDraftGodCmd, Builder> {
        /// <summary>
        /// While resultIsReadOnly is true, result may be shared with the default instance, a
        /// prototype or an already built message, so it must not be changed in place.
        /// </summary>
        private bool resultIsReadOnly;
        private GetRandomDraftGodCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// A new builder points at the shared default and allocates nothing until the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(GetRandomDraftGodCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// On the first change, a shared result is replaced by a new instance and the old content
        /// is merged into it. resultIsReadOnly is cleared before the merge, so MergeFrom's own call
        /// to PrepareBuilder does not copy a second time.
        /// </summary>
        private GetRandomDraftGodCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            GetRandomDraftGodCmd original = result;
            result = new GetRandomDraftGodCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// The base builder reaches the message through this property, so any access through it
        /// triggers the copy in PrepareBuilder.
        /// </summary>
        protected override GetRandomDraftGodCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default rather than clearing fields in place, so a message
        /// built earlier keeps its content.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders. A private one is copied by merging
        /// into a new builder, so the two builders never write into one instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GetRandomDraftGodCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.GetRandomDraftGodCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// If nothing was changed, the shared result is returned as it is. Otherwise the builder
        /// marks it read-only again, so a later edit copies first and cannot alter the message
        /// returned here.
        /// </summary>
        public override GetRandomDraftGodCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only a message of this same type takes the typed path. Any other message type is handed
        /// to the base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GetRandomDraftGodCmd) {
            return MergeFrom((GetRandomDraftGodCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance returns at once, without the copy step. Any other instance
        /// only forces the copy, since there are no fields to take over.
        /// </summary>
        public override Builder MergeFrom(GetRandomDraftGodCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.GetRandomDraftGodCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input. An end-group tag ends the call early.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 with a name comes from readers that give field names instead of numbers. The
            // name is found by ordinal binary search, so the name table must stay sorted, and a
            // miss is skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_getRandomDraftGodCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _getRandomDraftGodCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Tag 0 without a name is not a valid field and stops parsing with InvalidTag.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag belongs to an enclosing group, so the loop returns and leaves
                // the tag to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }

                // Every other tag is unknown to this message and is passed, with the registry, to
                // ParseUnknownField.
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
    public sealed partial class ValidateDraftGodCmd : pb::GeneratedMessageLite<ValidateDraftGodCmd, ValidateDraftGodCmd.Builder> {
      /// <summary>
      /// Identifier that MessageId returns for this message type.
      /// </summary>
      public const string _messageId = "45e2eec3-7c33-4d2c-ae4a-0ff9bd102311";
      /// <summary>
      /// Shared, frozen empty instance. Builders start from it, and the typed MergeFrom returns
      /// early when given it.
      /// </summary>
      private static readonly ValidateDraftGodCmd defaultInstance = new ValidateDraftGodCmd().MakeReadOnly();
      private static readonly string[] _validateDraftGodCmdFieldNames = new string[] { };
      private static readonly uint[] _validateDraftGodCmdFieldTags = new uint[] { };
      
      /// <summary>
      /// The value -1 marks the size as not yet computed. SerializedSize fills it in on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private ValidateDraftGodCmd() { }
      
      public static ValidateDraftGodCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ValidateDraftGodCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ValidateDraftGodCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// There are no required fields, so a message is always complete and BuildParsed has no check
      /// that can fail.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes no bytes. It only computes the size, which for this message is always 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize; // Force initialization of serialized size if necessary
      }
      
      /// <summary>
      /// With no fields the size is 0. It is cached in memoizedSerializedSize after the first call.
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
      /// Depends only on the type, which agrees with Equals treating any two instances as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Returns false for null or a different type, and true for any other instance of this type.
      /// </summary>
      public override bool Equals(object obj) {
        ValidateDraftGodCmd other = obj as ValidateDraftGodCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      /// <summary>
      /// Each ParseFrom overload makes a fresh builder, merges the input and returns the frozen
      /// message. The overloads differ only in their source (ByteString, byte array, stream or
      /// coded stream) and in whether a registry is passed.
      /// </summary>
      public static ValidateDraftGodCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ValidateDraftGodCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ValidateDraftGodCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ValidateDraftGodCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reads the outer Descriptor only to run its static initialization. The comparison result is
      /// unused.
      /// </summary>
      static ValidateDraftGodCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ValidateDraftGodCmd, Builder> {
        /// <summary>
        /// As in the other builders, true means result may be shared and must be copied before any
        /// change.
        /// </summary>
        private bool resultIsReadOnly;
        private ValidateDraftGodCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ValidateDraftGodCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom so the nested call does not
        /// copy again.
        /// </summary>
        private ValidateDraftGodCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ValidateDraftGodCmd original = result;
            result = new ValidateDraftGodCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ValidateDraftGodCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A frozen result may be shared by the clone. An editable one is copied, so edits in one
        /// builder never show in the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ValidateDraftGodCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.ValidateDraftGodCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns the shared result if nothing changed. Otherwise it sets the flag back, so the
        /// returned message is protected from later edits through this builder.
        /// </summary>
        public override ValidateDraftGodCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ValidateDraftGodCmd) {
            return MergeFrom((ValidateDraftGodCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The default instance merges as a no-op. Any other instance only triggers the copy, since
        /// there are no fields.
        /// </summary>
        public override Builder MergeFrom(ValidateDraftGodCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.ValidateDraftGodCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A named field is resolved through the sorted name table. Because that table is
            // empty, every name misses and is skipped as unknown.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_validateDraftGodCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _validateDraftGodCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Tag 0 without a name throws, an end-group tag returns to the enclosing parser, and
            // anything else is skipped as unknown.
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
            }
          }
          
          
          return this;
        }
        
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class SelectDraftCardsCmd : pb::GeneratedMessageLite<SelectDraftCardsCmd, SelectDraftCardsCmd.Builder> {
      public const string _messageId = "a246d7cf-2d60-4ea5-90a4-1f63dd9bf6e0";
      private static readonly SelectDraftCardsCmd defaultInstance = new SelectDraftCardsCmd().MakeReadOnly();
      /// <summary>
      /// Name table for readers that give field names. "tradingCards" maps to tag 8, which is field
      /// number 1 shifted left three bits, with wire type 0 for a plain varint.
      /// </summary>
      private static readonly string[] _selectDraftCardsCmdFieldNames = new string[] { "tradingCards" };
      private static readonly uint[] _selectDraftCardsCmdFieldTags = new uint[] { 8 };
      
      public const int TradingCardsFieldNumber = 1;
      /// <summary>
      /// Holds the card numbers in the order they were added, duplicates included. MakeReadOnly
      /// freezes it when the message is built.
      /// </summary>
      private pbc::PopsicleList<uint> tradingCards_ = new pbc::PopsicleList<uint>();
      /// <summary>
      /// Byte length of the packed card payload, without its tag and length prefix. SerializedSize
      /// sets it and WriteTo passes it on.
      /// </summary>
      private int tradingCardsMemoizedSerializedSize;
      private int memoizedSerializedSize = -1;
      private SelectDraftCardsCmd() { }
      
      public static SelectDraftCardsCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SelectDraftCardsCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SelectDraftCardsCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardsList {
        // Returns a read-only wrapper from Lists.AsReadOnly rather than the list itself.
        get { return pbc::Lists.AsReadOnly(tradingCards_); }
      }
      public int TradingCardsCount {
        get { return tradingCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCards(int index) {
        return tradingCards_[index];
      }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// SerializedSize is read first because it sets tradingCardsMemoizedSerializedSize, which
      /// WriteTo uses as the packed length.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize; // Force initialization of serialized size if necessary
        string[] field_names = _selectDraftCardsCmdFieldNames;
        // An empty list writes nothing, not even the tag, so a message with no cards is 0 bytes
        // long.
        if (tradingCards_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], tradingCardsMemoizedSerializedSize, tradingCards_);
        }
      }
      
      /// <summary>
      /// Sums the varint size of each card, then adds one tag byte and the varint length prefix.
      /// For cards [1, 300], 1 takes 1 byte and 300 takes 2, so dataSize is 3 and the total is 3 +
      /// 1 + 1 = 5. An empty list gives 0. The result is cached because the built message is
      /// frozen.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            int dataSize = 0;
            foreach (uint element in TradingCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (tradingCards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            tradingCardsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Combines card hashes with XOR, which ignores order. [1, 2] and [2, 1] therefore hash
      /// alike, and a pair of equal cards cancels out, so [5, 5] hashes like an empty list.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach (uint i in tradingCards_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares counts first, then each card position by position. Order matters, so [1, 2] does
      /// not equal [2, 1].
      /// </summary>
      public override bool Equals(object obj) {
        SelectDraftCardsCmd other = obj as SelectDraftCardsCmd;
        if (other == null) return false;
        if(tradingCards_.Count != other.tradingCards_.Count) return false;
        for (int i_tradingCards = 0; i_tradingCards < tradingCards_.Count; i_tradingCards++) {
          if(!tradingCards_[i_tradingCards].Equals(other.tradingCards_[i_tradingCards])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Writes the card list under its field name through the base PrintField.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCards", tradingCards_, writer);
      }
      
      /// <summary>
      /// Each overload creates a builder, merges the input and returns the frozen result from
      /// BuildParsed. Since IsInitialized is always true, BuildParsed has no required-field check
      /// that can fail.
      /// </summary>
      public static SelectDraftCardsCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static SelectDraftCardsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the card list before the instance is handed out. This makes it safe to share with
      /// builders, which copy before any change.
      /// </summary>
      private SelectDraftCardsCmd MakeReadOnly() {
        tradingCards_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// Starts a builder on the shared empty default. The first card added triggers the copy,
      /// leaving the default untouched.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
    }
    #endregion
    
  }
  
  #endregion
  
}

#endregion Designer generated code
