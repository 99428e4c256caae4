/*
 * Defines four draft-protocol messages for protocol buffers Lite (DraftPurchasedEvent,
 * GetRandomDraftGodCmd, MarkDraftVideoSeenCmd, ResignDraftCmd) plus SelectDraftCardsCmd, and the
 * builders that read them from the wire and assemble them. Static ParseFrom methods create a
 * builder, merge the input into it and call BuildParsed to get the message. Each builder works
 * copy-on-write: it holds a shared, read-only instance (the default instance or a prototype) until
 * the first change. PrepareBuilder then swaps in a private copy, and BuildPartial marks the result
 * read-only again. Only DraftPurchasedEvent and SelectDraftCardsCmd carry fields; the command
 * messages have none, so their size, hash and equality are constant per type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesDraftPublicProtocol {
    public sealed partial class DraftPurchasedEvent : pb::GeneratedMessageLite<DraftPurchasedEvent, DraftPurchasedEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<DraftPurchasedEvent, Builder> {
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears, storing success and error
        /// into the builder's private result. PrepareBuilder runs first so that a shared default or
        /// prototype instance is never written.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 that comes with a field name means the input names its fields instead of
            // numbering them, so the name is turned back into its wire tag before the switch.
            if(tag == 0 && field_name != null) {
              // BinarySearch needs _draftPurchasedEventFieldNames sorted by ordinal string order,
              // and the index it returns must point at the matching entry in
              // _draftPurchasedEventFieldTags.
              int field_ordinal = global::System.Array.BinarySearch(_draftPurchasedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _draftPurchasedEventFieldTags[field_ordinal];
              else {
                // A name not in the table gives a negative index; it goes straight to
                // ParseUnknownField and the loop moves on without reaching the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A wire tag is (field number << 3) | wire type, so field 1 as a varint is 1 << 3 | 0
            // = 8 and field 2 as a varint is 2 << 3 | 0 = 16.
            switch (tag) {
              case 0: {
                // Field number 0 is never valid, so a numeric tag of 0 that survived the name
                // lookup means the input is corrupt.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it sits inside a group, so control
                // returns to the caller that opened the group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Tags this builder does not know are handed to ParseUnknownField instead of
                // failing, so extra fields in the input do not stop the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadBool writes straight into success_, and its return value becomes hasSuccess,
                // so the flag is set only when a value was read.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              case 16: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // ReadEnum returns true only when the number maps to a PurchaseError member;
                // otherwise the raw value lands in unknown, which is dropped, and error_ and
                // hasError stay as they were.
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError>())) {
                  // The enum is stored through its Number, so the cast relies on the PurchaseError
                  // members having the same numbers as on the wire.
                  result.error_ = (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError) enumValue.Number;
                  result.hasError = true;
                }
                break;
              }
            }
          }
          
          // Reached when ReadTag reports the end of input; the builder is returned so calls can be
          // chained.
          return this;
        }
        
        
      }
    }

    public sealed partial class GetRandomDraftGodCmd : pb::GeneratedMessageLite<GetRandomDraftGodCmd, GetRandomDraftGodCmd.Builder> {
      /// <summary>
      /// The constructor is private, so new instances come only from the default instance or from a
      /// builder's PrepareBuilder.
      /// </summary>
      private GetRandomDraftGodCmd() { }
      /// <summary>
      /// The single shared default instance is made read-only once at type load; builders start
      /// from it and share it until they change something.
      /// </summary>
      private static readonly GetRandomDraftGodCmd defaultInstance = new GetRandomDraftGodCmd().MakeReadOnly();
      private static readonly string[] _getRandomDraftGodCmdFieldNames;
      private static readonly uint[] _getRandomDraftGodCmdFieldTags;
      /// <summary>
      /// A fixed identifier string that MessageId returns for every instance of this message.
      /// </summary>
      private const string _messageId = "e4a1c7d2-39f6-4b8e-8d15-6f2a0c3b7e91";
      public static GetRandomDraftGodCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GetRandomDraftGodCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GetRandomDraftGodCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// The message declares no fields, so none can be missing, and every instance counts as
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// With no fields there are no bytes to write; reading SerializedSize still fills its memo
      /// for later calls.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _getRandomDraftGodCmdFieldNames;
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed; any other value is the stored result.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computes the size once and caches it: the first call finds -1, computes 0 for a field-less
      /// message and stores it, and every later call returns that 0 at once.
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
      /// With no fields to mix in, the hash depends only on the runtime type, so all instances hash
      /// alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any other GetRandomDraftGodCmd is equal because there is no field to compare; null or
      /// another type gives false through the as cast.
      /// </summary>
      public override bool Equals(object obj) {
        GetRandomDraftGodCmd other = obj as GetRandomDraftGodCmd;
        if (other == null) return false;
        return true;
      }
      
      /// <summary>
      /// There are no fields to print, so nothing is written to the writer.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      /// <summary>
      /// Every ParseFrom overload follows the same chain: a fresh builder, MergeFrom on the given
      /// source (with the extension registry when one is passed), then BuildParsed to finish the
      /// message.
      /// </summary>
      public static GetRandomDraftGodCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static GetRandomDraftGodCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
    }

    public sealed partial class MarkDraftVideoSeenCmd : pb::GeneratedMessageLite<MarkDraftVideoSeenCmd, MarkDraftVideoSeenCmd.Builder> {
      /// <summary>
      /// Same memoized scheme as the other field-less messages: 0 is computed on the first call and
      /// stored in memoizedSerializedSize in place of the -1 marker.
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
      /// The hash comes only from the type because the message carries no fields.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two MarkDraftVideoSeenCmd instances are always equal, since there is nothing in them to
      /// differ.
      /// </summary>
      public override bool Equals(object obj) {
        MarkDraftVideoSeenCmd other = obj as MarkDraftVideoSeenCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      public static MarkDraftVideoSeenCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants first read a varint length prefix and then merge exactly that many
      /// bytes, so several messages can follow each other on one stream.
      /// </summary>
      public static MarkDraftVideoSeenCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static MarkDraftVideoSeenCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Nothing in this message can change, so making it read-only is just returning the same
      /// instance.
      /// </summary>
      private MarkDraftVideoSeenCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance and copies it only when the builder is first changed.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(MarkDraftVideoSeenCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reading Descriptor forces the outer GamesDraftPublicProtocol class to run its static setup
      /// before this message is used; the comparison result itself is thrown away.
      /// </summary>
      static MarkDraftVideoSeenCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<MarkDraftVideoSeenCmd, Builder> {
        /// <summary>
        /// True while result is shared with others (the default instance, a prototype or a built
        /// message) and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private MarkDraftVideoSeenCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// A new builder points at the shared default instance and allocates nothing until its
        /// first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The message passed in is shared, not copied; resultIsReadOnly makes the first change
        /// copy it first.
        /// </summary>
        internal Builder(MarkDraftVideoSeenCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step: when result is shared, swap in a fresh instance and merge the old
        /// one into it, so every mutating method can call this and then write freely.
        /// </summary>
        private MarkDraftVideoSeenCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            MarkDraftVideoSeenCmd original = result;
            result = new MarkDraftVideoSeenCmd();
            // The flag must be cleared before MergeFrom(original), because MergeFrom calls
            // PrepareBuilder again; with the flag still true that call would copy again and
            // recurse without end.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override MarkDraftVideoSeenCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Clearing points back at the shared default instance instead of wiping fields, so the
        /// next change starts from a fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by the clone; a private, mutable one is merged into a
        /// new builder so the two builders never write the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override MarkDraftVideoSeenCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.MarkDraftVideoSeenCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// After this call the built message is treated as shared: result is marked read-only, so a
        /// later change on this builder copies it instead of changing the message already handed
        /// out.
        /// </summary>
        public override MarkDraftVideoSeenCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this type take the typed merge; any other IMessageLite goes to the base
        /// class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is MarkDraftVideoSeenCmd) {
            return MergeFrom((MarkDraftVideoSeenCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(MarkDraftVideoSeenCmd other) {
          // Merging the shared default instance adds nothing, so it returns before PrepareBuilder
          // and avoids an unneeded copy.
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.MarkDraftVideoSeenCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// The message has no known fields, so every tag except 0 and end-group goes through
        /// ParseUnknownField; the name lookup still runs for inputs that name their fields.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Field names found here map to tags at the same index in
              // _markDraftVideoSeenCmdFieldTags; a name that is not found is skipped as unknown.
              int field_ordinal = global::System.Array.BinarySearch(_markDraftVideoSeenCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _markDraftVideoSeenCmdFieldTags[field_ordinal];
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
            }
          }
          
          // Reached at the end of input; the builder keeps whatever PrepareBuilder gave it, and no
          // field is set.
          return this;
        }
        
        
      }
    }

    public sealed partial class ResignDraftCmd : pb::GeneratedMessageLite<ResignDraftCmd, ResignDraftCmd.Builder> {
      /// <summary>
      /// Private so that instances come only from defaultInstance or from a builder copy.
      /// </summary>
      private ResignDraftCmd() { }
      private static readonly ResignDraftCmd defaultInstance = new ResignDraftCmd().MakeReadOnly();
      /// <summary>
      /// Both tables are empty, so BinarySearch returns a negative index (-1) for any name and
      /// every named field in the input is treated as unknown.
      /// </summary>
      private static readonly string[] _resignDraftCmdFieldNames = new string[] {  };
      private static readonly uint[] _resignDraftCmdFieldTags = new uint[] {  };
      /// <summary>
      /// A fixed identifier string returned by MessageId; every instance reports the same one.
      /// </summary>
      private const string _messageId = "3d8f5b1a-7c24-4e96-b0a3-9e1d6c4f2a78";
      public static ResignDraftCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ResignDraftCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ResignDraftCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// No fields means no bytes; the SerializedSize read only fills the memo.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _resignDraftCmdFieldNames;
      }
      
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Returns the memoized size, computing 0 on the first call since the message has no fields.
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
      /// Type-only hash, so every ResignDraftCmd hashes the same.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Every ResignDraftCmd equals every other; null or a different type fails the as cast and
      /// returns false.
      /// </summary>
      public override bool Equals(object obj) {
        ResignDraftCmd other = obj as ResignDraftCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      public static ResignDraftCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResignDraftCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static ResignDraftCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static ResignDraftCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private ResignDraftCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ResignDraftCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Touching Descriptor makes sure the outer protocol class is initialized before this message
      /// is used.
      /// </summary>
      static ResignDraftCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<ResignDraftCmd, Builder> {
        private bool resultIsReadOnly;
        private ResignDraftCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ResignDraftCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Replaces a shared result with a private copy on the first write; resultIsReadOnly is
        /// cleared before merging so the nested PrepareBuilder call does nothing.
        /// </summary>
        private ResignDraftCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ResignDraftCmd original = result;
            result = new ResignDraftCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ResignDraftCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Goes back to the shared default instance; no copy is made until the next change.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
      }
    }

    public sealed partial class SelectDraftCardsCmd : pb::GeneratedMessageLite<SelectDraftCardsCmd, SelectDraftCardsCmd.Builder> {
      /// <summary>
      /// Reading Descriptor triggers the outer class's static setup ahead of any use of this
      /// message.
      /// </summary>
      static SelectDraftCardsCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<SelectDraftCardsCmd, Builder> {
        private bool resultIsReadOnly;
        private SelectDraftCardsCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(SelectDraftCardsCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write guard: every method that changes tradingCards_ calls this first, so a
        /// shared list in the default instance or a prototype is never written.
        /// </summary>
        private SelectDraftCardsCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            SelectDraftCardsCmd original = result;
            result = new SelectDraftCardsCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override SelectDraftCardsCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared, read-only result can simply be shared again; a private one is merged into a
        /// new builder so the clone gets its own list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override SelectDraftCardsCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.SelectDraftCardsCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result read-only before returning it, so a later AddTradingCards on this builder
        /// copies the list instead of changing the built message.
        /// </summary>
        public override SelectDraftCardsCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is SelectDraftCardsCmd) {
            return MergeFrom((SelectDraftCardsCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Repeated fields concatenate: with result holding [3] and other holding [5, 7], the
        /// result becomes [3, 5, 7]. An empty list on other adds nothing.
        /// </summary>
        public override Builder MergeFrom(SelectDraftCardsCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.SelectDraftCardsCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.tradingCards_.Count != 0) {
            result.tradingCards_.Add(other.tradingCards_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears, appending each trading card
        /// value it finds to result.tradingCards_.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_selectDraftCardsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _selectDraftCardsCmdFieldTags[field_ordinal];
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
              // Field 1 can come two ways: tag 8 (1 << 3 | 0) is a single unpacked varint, and tag
              // 10 (1 << 3 | 2) is a length-delimited packed run of varints.
              case 8:
              case 10: {
                // ReadUInt32Array uses the tag to choose between reading one value and reading a
                // packed run, and in both cases appends to the list already in result.
                input.ReadUInt32Array(tag, field_name, result.tradingCards_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardsList {
          // Calls PrepareBuilder before handing out the list, so changes made through it land on
          // the builder's private copy and not on a shared message.
          get { return PrepareBuilder().tradingCards_; }
        }
        /// <summary>
        /// Reading the count or an element does not need a private copy, so these go to result
        /// without PrepareBuilder.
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
          // Copies a shared result first, then overwrites the element at index in place.
          PrepareBuilder();
          result.tradingCards_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCards(uint value) {
          // Appends one value after making sure the list belongs to this builder.
          PrepareBuilder();
          result.tradingCards_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCards(scg::IEnumerable<uint> values) {
          // Appends every value from the sequence, in order, to the end of the private list.
          PrepareBuilder();
          result.tradingCards_.Add(values);
          return this;
        }
        public Builder ClearTradingCards() {
          // PrepareBuilder runs first so that only the builder's own copy is emptied, never the
          // shared default or prototype list.
          PrepareBuilder();
          result.tradingCards_.Clear();
          return this;
        }
        
      }
    }

    public sealed partial class SelectDraftCardsCmd : pb::GeneratedMessageLite<SelectDraftCardsCmd, SelectDraftCardsCmd.Builder> {
      /// <summary>
      /// The builder shares this message until its first change, when PrepareBuilder copies the
      /// cards into a new instance.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The prototype is not copied here; the builder copies it on the first change.
      /// </summary>
      public static Builder CreateBuilder(SelectDraftCardsCmd prototype) {
        return new Builder(prototype);
      }
    }
  }
}

#endregion Designer generated code
