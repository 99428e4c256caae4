/*
 * Defines lite protocol-buffer messages for player commands and events: a command carrying one
 * evolutive card id, a command carrying one offering id, and an event listing revealed and
 * unrevealed offering ids as packed uint lists. Each message is read through its static ParseFrom
 * methods, which create a Builder, merge bytes or a coded stream into it and call BuildParsed.
 * Builders share a read-only message, either the default instance or a prototype, until the first
 * change. At that point PrepareBuilder copies it into a private instance, and BuildPartial hands
 * that instance out and marks it read-only again. Serialized sizes are computed once and cached on
 * the message, and WriteTo relies on those cached sizes.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class EvolutiveCardBuyXpCmd : pb::GeneratedMessageLite<EvolutiveCardBuyXpCmd, EvolutiveCardBuyXpCmd.Builder> {
      
      /// <summary>
      /// Parses one command from an already open coded stream; the builder's MergeFrom supplies an
      /// empty extension registry, and BuildParsed yields the finished message.
      /// </summary>
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      /// <summary>
      /// Same as the overload above, but the caller chooses the registry used when unknown fields
      /// are parsed.
      /// </summary>
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged; whether a message may be written to is tracked by the
      /// builder's resultIsReadOnly flag, not by the message itself.
      /// </summary>
      private EvolutiveCardBuyXpCmd MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// A new builder starts out sharing DefaultInstance, so no message is allocated until a field
      /// is set or merged.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The builder wraps this message as a read-only prototype; any change made through the
      /// builder copies it first, so this message is never altered.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EvolutiveCardBuyXpCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardBuyXpCmd, Builder> {
        /// <summary>
        /// True while result may be shared with other code (the default instance, a prototype or a
        /// message already returned by BuildPartial), and so must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private EvolutiveCardBuyXpCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Holds cloneFrom by reference without copying it; the read-only flag makes the first
        /// change copy it.
        /// </summary>
        internal Builder(EvolutiveCardBuyXpCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step that every mutator calls first: when result is shared, a fresh
        /// message replaces it and the old values are merged in. The flag is cleared before
        /// MergeFrom runs because MergeFrom calls PrepareBuilder again, and with the flag still set
        /// the two would call each other without end. Merging from DefaultInstance returns at once,
        /// so a new builder ends up with an empty private message.
        /// </summary>
        private EvolutiveCardBuyXpCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            EvolutiveCardBuyXpCmd original = result;
            result = new EvolutiveCardBuyXpCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class code that reads or writes the message in progress goes through
        /// PrepareBuilder, so it gets a private, writable copy.
        /// </summary>
        protected override EvolutiveCardBuyXpCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Pointing back at the shared DefaultInstance is enough to clear: the old message is
        /// released, not wiped, so a message already returned by BuildPartial keeps its values.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders because either one copies before
        /// writing; a writable result is copied through MergeFrom so the two builders never write
        /// to the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override EvolutiveCardBuyXpCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardBuyXpCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out the current message and marks it read-only, so the next change on this builder
        /// makes a copy instead of altering the returned message; calling it twice with no change
        /// in between returns the same instance.
        /// </summary>
        public override EvolutiveCardBuyXpCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type are handed to the base class's MergeFrom.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EvolutiveCardBuyXpCmd) {
            return MergeFrom((EvolutiveCardBuyXpCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields present on other overwrite this builder, and unset fields keep their values;
        /// merging the default instance is a no-op and does not trigger a copy.
        /// </summary>
        public override Builder MergeFrom(EvolutiveCardBuyXpCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardBuyXpCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasEvolutiveCardId) {
            EvolutiveCardId = other.EvolutiveCardId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears. A tag of 0 with a field
        /// name means the input named the field instead of numbering it; the name is found by
        /// binary search in the sorted name array, and the tag at the same index in the parallel
        /// tag array is used. Names that are not found go to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(
            pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardBuyXpCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _evolutiveCardBuyXpCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag that was not resolved by name is not a valid field, so parsing stops
                // with InvalidTag.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group, so the method
                // returns without reading further; any other unexpected tag is handled by
                // ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // Tag 8 is field 1 with the varint wire type (1 << 3 | 0); ReadUInt32 returns
                // whether a value was read, and that result becomes the presence flag.
                result.hasEvolutiveCardId = input.ReadUInt32(ref result.evolutiveCardId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasEvolutiveCardId {
          get { return result.hasEvolutiveCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint EvolutiveCardId {
          get { return result.EvolutiveCardId; }
          set { SetEvolutiveCardId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetEvolutiveCardId(uint value) {
          PrepareBuilder();
          // Sets the presence flag along with the value, so an explicit 0 still counts as set and
          // HasEvolutiveCardId reports it.
          result.hasEvolutiveCardId = true;
          result.evolutiveCardId_ = value;
          return this;
        }
        /// <summary>
        /// Resets both flag and value, so the field reads as absent and its getter yields 0.
        /// </summary>
        public Builder ClearEvolutiveCardId() {
          PrepareBuilder();
          result.hasEvolutiveCardId = false;
          result.evolutiveCardId_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reading PlayerPublicProtocol.Descriptor forces the containing class's static initializer
      /// to run before this message type is first used; the comparison result is discarded.
      /// </summary>
      static EvolutiveCardBuyXpCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RevealOfferingCmd : pb::GeneratedMessageLite<RevealOfferingCmd, RevealOfferingCmd.Builder> {
      /// <summary>
      /// Shared empty instance that every new builder starts from; MergeFrom compares against it by
      /// reference to skip empty merges.
      /// </summary>
      private static readonly RevealOfferingCmd defaultInstance = new RevealOfferingCmd().MakeReadOnly();
      /// <summary>
      /// Field names sorted ordinally for Array.BinarySearch in the parser, paired by index with
      /// the tags in the next array.
      /// </summary>
      private static readonly string[] _revealOfferingCmdFieldNames = new string[] { "offeringId" };
      private static readonly uint[] _revealOfferingCmdFieldTags = new uint[] { 8 };
      
      
      /// <summary>
      /// Identifier returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "3450448f-dd67-4767-bdfc-caf03bc7be6a";
      public const int OfferingIdFieldNumber = 1;
      private bool hasOfferingId;
      private uint offeringId_;
      /// <summary>
      /// -1 means the size has not been computed yet; 0 is a real size for a message with no field
      /// set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private RevealOfferingCmd() { }
      public static RevealOfferingCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RevealOfferingCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RevealOfferingCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      
      public bool HasOfferingId {
        get { return hasOfferingId; }
      }
      [global::System.CLSCompliant(false)]
      public uint OfferingId {
        get { return offeringId_; }
      }
      
      /// <summary>
      /// offeringId is the one required field, so a message without it reports not initialized; the
      /// builder's IsInitialized forwards here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasOfferingId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the size cache; the field is written only when set, so
      /// an unset offeringId produces no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _revealOfferingCmdFieldNames;
        if (hasOfferingId) {
          output.WriteUInt32(1, field_names[0], OfferingId);
        }
      }
      
      /// <summary>
      /// Computed on first call and then cached. For example, offeringId 5 costs 1 tag byte plus 1
      /// varint byte, for a size of 2; offeringId 300 needs 2 varint bytes, for a size of 3; with
      /// no offeringId the size is 0.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasOfferingId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, OfferingId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Combines the hash of the runtime type with offeringId, and includes offeringId only when
      /// it is set.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasOfferingId) hash ^= offeringId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match and, when both are set, the values must match; two messages without
      /// offeringId are equal whatever their stored values.
      /// </summary>
      public override bool Equals(object obj) {
        RevealOfferingCmd other = obj as RevealOfferingCmd;
        if (other == null) return false;
        if (hasOfferingId != other.hasOfferingId || (hasOfferingId && !offeringId_.Equals(other.offeringId_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("offeringId", hasOfferingId, offeringId_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload fills a fresh builder from the given source and finishes with
      /// BuildParsed; overloads that take an ExtensionRegistry pass it on to unknown-field parsing.
      /// </summary>
      public static RevealOfferingCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder)CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a varint length prefix first and stop after that many bytes, so
      /// several messages can follow one another in one stream.
      /// </summary>
      public static RevealOfferingCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static RevealOfferingCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static RevealOfferingCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns itself, as in the other message; read-only state is tracked by the builder.
      /// </summary>
      private RevealOfferingCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RevealOfferingCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RevealOfferingCmd, Builder> {
        private bool resultIsReadOnly;
        private RevealOfferingCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(RevealOfferingCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Same copy-on-write step as the other builder: a shared result is replaced by a new
        /// RevealOfferingCmd holding the old offeringId before any write.
        /// </summary>
        private RevealOfferingCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RevealOfferingCmd original = result;
            result = new RevealOfferingCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RevealOfferingCmd MessageBeingBuilt {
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
        
        public override RevealOfferingCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RevealOfferingCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returning the message marks it read-only here, so later setters on this builder work on
        /// a copy.
        /// </summary>
        public override RevealOfferingCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RevealOfferingCmd) {
            return MergeFrom((RevealOfferingCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies offeringId only when other has it, so merging a message without it leaves the
        /// builder's value unchanged.
        /// </summary>
        public override Builder MergeFrom(RevealOfferingCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RevealOfferingCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOfferingId) {
            OfferingId = other.OfferingId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same parse loop as above: the name "offeringId" maps to tag 8, and any other tag except
        /// 0 and end-group goes to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(
            pb::ICodedInputStream input,
            pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_revealOfferingCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _revealOfferingCmdFieldTags[field_ordinal];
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
                // Field 1 is a varint with tag 8; if tag 8 appears more than once, each read
                // overwrites the previous value, so the last one wins.
                result.hasOfferingId = input.ReadUInt32(ref result.offeringId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasOfferingId {
          get { return result.hasOfferingId; }
        }
        [global::System.CLSCompliant(false)]
        public uint OfferingId {
          get { return result.OfferingId; }
          set { SetOfferingId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetOfferingId(uint value) {
          PrepareBuilder();
          result.hasOfferingId = true;
          result.offeringId_ = value;
          return this;
        }
        /// <summary>
        /// After clearing, the message is no longer initialized, because offeringId is required.
        /// </summary>
        public Builder ClearOfferingId() {
          PrepareBuilder();
          result.hasOfferingId = false;
          result.offeringId_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Forces PlayerPublicProtocol's static initialization before this type is used, as for the
      /// other command.
      /// </summary>
      static RevealOfferingCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OfferingsOwnedEvent : pb::GeneratedMessageLite<OfferingsOwnedEvent, OfferingsOwnedEvent.Builder> {
      private static readonly OfferingsOwnedEvent defaultInstance = new OfferingsOwnedEvent().MakeReadOnly();
      /// <summary>
      /// The names "revealed" then "unrevealed" are in ordinal order so the binary search works,
      /// and their indexes line up with the tags below.
      /// </summary>
      private static readonly string[] _offeringsOwnedEventFieldNames = new string[] { "revealed", "unrevealed" };
      private static readonly uint[] _offeringsOwnedEventFieldTags = new uint[] { 8, 16 };
      
      
      public const string _messageId = "a90a5ddf-ef69-4a92-a0cc-9617712e3644";
      public const int RevealedFieldNumber = 1;
      /// <summary>
      /// Revealed offering ids, empty on the default instance; the int after it holds this list's
      /// packed byte length, computed by SerializedSize and read by WriteTo.
      /// </summary>
      private pb::Collections.PopsicleList<uint> revealed_ = new pb::Collections.PopsicleList<uint>();
      private int revealedMemoizedSerializedSize;
      public const int UnrevealedFieldNumber = 2;
      private pb::Collections.PopsicleList<uint> unrevealed_ = new pb::Collections.PopsicleList<uint>();
      private int unrevealedMemoizedSerializedSize;
      /// <summary>
      /// -1 means the total size has not been computed yet; an event with both lists empty has a
      /// real size of 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private OfferingsOwnedEvent() { }
      public static OfferingsOwnedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override OfferingsOwnedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override OfferingsOwnedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      
      /// <summary>
      /// Callers get a read-only view wrapping the list, so they cannot change the message through
      /// it.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> RevealedList {
        get { return pbc::Lists.AsReadOnly(revealed_); }
      }
      public int RevealedCount {
        get { return revealed_.Count; }
      }
      /// <summary>
      /// index must lie between 0 and RevealedCount - 1.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint GetRevealed(int index) {
        return revealed_[index];
      }
      
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> UnrevealedList {
        get { return pbc::Lists.AsReadOnly(unrevealed_); }
      }
      public int UnrevealedCount {
        get { return unrevealed_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetUnrevealed(int index) {
        return unrevealed_[index];
      }
      
      /// <summary>
      /// Only repeated fields exist, so nothing is required and every instance counts as
      /// initialized, an empty one included.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// The SerializedSize read is needed, because it stores each list's packed length in the
      /// fields passed to WritePackedUInt32Array. Empty lists are skipped, so an event with both
      /// lists empty writes no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _offeringsOwnedEventFieldNames;
        if (revealed_.Count > 0) {
          output.WritePackedUInt32Array(1, field_names[0], revealedMemoizedSerializedSize, revealed_);
        }
        if (unrevealed_.Count > 0) {
          output.WritePackedUInt32Array(2, field_names[1], unrevealedMemoizedSerializedSize, unrevealed_);
        }
      }
      
      /// <summary>
      /// For each list, sums the varint sizes of its elements, then adds one tag byte and the
      /// varint size of that sum when the list is not empty. For example, revealed [1, 300] gives 1
      /// + 2 = 3 data bytes, plus 1 tag byte and 1 length byte, 5 in all, while an empty list adds
      /// 0. The per-list sums are kept for WriteTo and the total is cached.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          int revealedMemoizedSerializedSizeTemp = 0;
          foreach (uint element in RevealedList) {
            revealedMemoizedSerializedSizeTemp += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += revealedMemoizedSerializedSizeTemp;
          if (revealed_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(revealedMemoizedSerializedSizeTemp);
          }
          revealedMemoizedSerializedSize = revealedMemoizedSerializedSizeTemp;
          int unrevealedMemoizedSerializedSizeTemp = 0;
          foreach (uint element in UnrevealedList) {
            unrevealedMemoizedSerializedSizeTemp += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += unrevealedMemoizedSerializedSizeTemp;
          if (unrevealed_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(unrevealedMemoizedSerializedSizeTemp);
          }
          unrevealedMemoizedSerializedSize = unrevealedMemoizedSerializedSizeTemp;
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// XOR of element hashes ignores order and cancels equal pairs, so [3, 3] hashes like an
      /// empty list; equal messages still get equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(uint i in revealed_)
          hash ^= i.GetHashCode();
        foreach(uint i in unrevealed_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares the lists by count and then element by element in order, so the same ids in a
      /// different order are not equal.
      /// </summary>
      public override bool Equals(object obj) {
        OfferingsOwnedEvent other = obj as OfferingsOwnedEvent;
        if (other == null) return false;
        if(revealed_.Count != other.revealed_.Count) return false;
        for (int ix=0; ix < revealed_.Count; ix++) {
          if (!revealed_[ix].Equals(other.revealed_[ix])) return false;
        }
        if(unrevealed_.Count != other.unrevealed_.Count) return false;
        for (int ix=0; ix < unrevealed_.Count; ix++) {
          if (!unrevealed_[ix].Equals(other.unrevealed_[ix])) return false;
        }
        return true;
      }
      
      /// <summary>
      /// Prints each list under its field name.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("revealed", revealed_, writer);
        PrintField("unrevealed", unrevealed_, writer);
      }
      
      /// <summary>
      /// Fills a new builder from the bytes and finishes with BuildParsed; the second overload
      /// passes the given registry on to unknown-field handling.
      /// </summary>
      public static OfferingsOwnedEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OfferingsOwnedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
    }
    
    #endregion
    
  }
  
}
#endregion Designer generated code
