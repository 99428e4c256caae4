/*
 * Defines three lightweight protocol buffer messages for the shop protocol: one with no fields
 * handled here, one carrying a string type and a 64-bit id, and one carrying a 64-bit remaining
 * time. Reading goes from a static ParseFrom into a fresh Builder, whose MergeFrom decodes tags
 * straight into the builder's result instance before BuildParsed hands that instance out. Each
 * Builder shares an existing message until its first edit, then copies it, so built messages are
 * not changed by later builder calls. Writing goes through WriteTo, whose byte count
 * SerializedSize computes once and caches, and IsInitialized reports whether every required field
 * is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  public static partial class ShopPublicProtocol {
    public sealed partial class ShopApiKeyErrorEvent : pb::GeneratedMessageLite<ShopApiKeyErrorEvent, ShopApiKeyErrorEvent.Builder> {

      /// <summary>
      /// Each ParseFrom overload follows the same chain: an empty builder, a merge from the given
      /// source, then BuildParsed to finish it.
      /// </summary>
      public static ShopApiKeyErrorEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited parsing reads a varint length prefix first and consumes only that many bytes, so
      /// several messages can follow one another in one stream.
      /// </summary>
      public static ShopApiKeyErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance with nothing frozen; immutability comes only from the builder
      /// never writing to a result it has marked read-only.
      /// </summary>
      private ShopApiKeyErrorEvent MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// ToBuilder starts from this message as its shared prototype, while CreateBuilderForType and
      /// the parameterless CreateBuilder start from the default instance.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopApiKeyErrorEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopApiKeyErrorEvent, Builder> {
        /// <summary>
        /// When true, result may be shared with other builders or callers, and it must be copied
        /// before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopApiKeyErrorEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts on the shared default instance in read-only mode, so no allocation happens until
        /// a field is set or a merge begins.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ShopApiKeyErrorEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step that every mutating path calls first: on the first write it swaps the
        /// shared instance for a new one and merges the old values in. The flag is cleared before
        /// MergeFrom(original) runs, because that merge calls PrepareBuilder again and would
        /// otherwise loop.
        /// </summary>
        private ShopApiKeyErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyErrorEvent original = result;
            result = new ShopApiKeyErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        protected override ShopApiKeyErrorEvent MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }
        
        /// <summary>
        /// Drops any edits by pointing back at the shared default instance; the next write
        /// allocates a fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, but a mutable one is merged into a
        /// new builder, so edits through either builder do not reach the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ShopApiKeyErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyErrorEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only before handing it out, so a later edit on this builder copies
        /// it instead of changing the returned message.
        /// </summary>
        public override ShopApiKeyErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of this exact type take the typed merge; any other message goes to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyErrorEvent) {
            return MergeFrom((ShopApiKeyErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance changes nothing, so it returns early; otherwise it only
        /// prepares a writable result, since no fields are copied here.
        /// </summary>
        public override Builder MergeFrom(ShopApiKeyErrorEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag after tag until the input ends or an end-group tag appears, storing known
        /// fields directly in result and passing everything else to ParseUnknownField.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string name;
          while (input.ReadTag(out tag, out name)) {
            // A zero tag paired with a name comes from input that identifies fields by name; the
            // name is looked up by ordinal binary search in the field-name table and replaced with
            // its wire tag, and an unmatched name is handed on as an unknown field.
            if(tag == 0 && name != null) {
              int fieldIndex = global::System.Array.BinarySearch(_shopApiKeyErrorEventFieldNames, name, global::System.StringComparer.Ordinal);
              if (fieldIndex >= 0) {
                tag = _shopApiKeyErrorEventFieldTags[fieldIndex];
              } else {
                ParseUnknownField(input, extensionRegistry, tag, name);
                continue;
              }
            }
            // Tag zero is never a valid wire tag and is rejected with an exception.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested as a group, so parsing stops here
                // and control returns to the enclosing message's reader.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, name);
                break;
              }
            }
          }
          
          return this;
        }
        
      }
      /// <summary>
      /// Reading the outer class's Descriptor forces its static initializer to run before this type
      /// is used; the comparison result itself is discarded.
      /// </summary>
      static ShopApiKeyErrorEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class GameActionConsumedEvent : pb::GeneratedMessageLite<GameActionConsumedEvent, GameActionConsumedEvent.Builder> {
      /// <summary>
      /// Fixed identifier returned by the MessageId override.
      /// </summary>
      public const string _messageId = "00c96034-7804-44a0-856c-1e889c06174c";
      private static readonly GameActionConsumedEvent defaultInstance = new GameActionConsumedEvent().MakeReadOnly();
      /// <summary>
      /// Names are sorted in ordinal order ("external_id" before "external_type") because MergeFrom
      /// binary-searches this array, and the tag array below is aligned with it by index.
      /// </summary>
      private static readonly string[] _gameActionConsumedEventFieldNames = new string[] { "external_id", "external_type" };
      /// <summary>
      /// Wire tags are field number shifted left three bits plus wire type: 16 is field 2 as a
      /// varint, 10 is field 1 as a length-delimited string.
      /// </summary>
      private static readonly uint[] _gameActionConsumedEventFieldTags = new uint[] { 16, 10 };
      
      private GameActionConsumedEvent() { }
      public static GameActionConsumedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override GameActionConsumedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override GameActionConsumedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      public const int ExternalTypeFieldNumber = 1;
      /// <summary>
      /// Each value is paired with a presence flag, because an unset field and a field set to its
      /// default value differ for IsInitialized, Equals and serialization.
      /// </summary>
      private bool hasExternalType;
      private string externalType_ = "";
      public bool HasExternalType {
        get { return hasExternalType; }
      }
      public string ExternalType {
        get { return externalType_; }
      }
      
      public const int ExternalIdFieldNumber = 2;
      private bool hasExternalId;
      private long externalId_;
      public bool HasExternalId {
        get { return hasExternalId; }
      }
      public long ExternalId {
        get { return externalId_; }
      }
      
      /// <summary>
      /// Both fields are required, so a message with only ExternalType set, for example, reports
      /// false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasExternalType) return false;
          if (!hasExternalId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only fields whose presence flag is set are written, in field-number order; field_names is
      /// indexed by the sorted name table, so field 1 uses index 1 and field 2 uses index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _gameActionConsumedEventFieldNames;
        if (hasExternalType) {
          output.WriteString(1, field_names[1], ExternalType);
        }
        if (hasExternalId) {
          output.WriteInt64(2, field_names[0], ExternalId);
        }
      }
      
      /// <summary>
      /// Minus one marks the size as not yet computed; the first call stores the computed total and
      /// later calls return it.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasExternalType) {
            // For ExternalType "ab" and ExternalId 5, the string costs one tag byte, one length
            // byte and two data bytes, which is 4, the id costs one tag byte and one varint byte,
            // which is 2, giving a cached total of 6.
            size += pb::CodedOutputStream.ComputeStringSize(1, ExternalType);
          }
          if (hasExternalId) {
            size += pb::CodedOutputStream.ComputeInt64Size(2, ExternalId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in the hash of each field that is present, so unset
      /// fields do not affect the result.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasExternalType) hash ^= externalType_.GetHashCode();
        if (hasExternalId) hash ^= externalId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Two messages are equal only when the same fields are present and every present field has
      /// an equal value; the stored value of an absent field is ignored.
      /// </summary>
      public override bool Equals(object obj) {
        GameActionConsumedEvent other = obj as GameActionConsumedEvent;
        if (other == null) return false;
        if (hasExternalType != other.hasExternalType || (hasExternalType && !externalType_.Equals(other.externalType_))) return false;
        if (hasExternalId != other.hasExternalId || (hasExternalId && !externalId_.Equals(other.externalId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints each field under its wire name, passing the presence flag along with the value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("external_type", hasExternalType, externalType_, writer);
        PrintField("external_id", hasExternalId, externalId_, writer);
      }
      /// <summary>
      /// Same build chain as the other overloads, here reading from a ByteString.
      /// </summary>
      public static GameActionConsumedEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static GameActionConsumedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns this unchanged; the read-only guarantee comes from the builder's flag.
      /// </summary>
      private GameActionConsumedEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GameActionConsumedEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameActionConsumedEvent, Builder> {
        private bool resultIsReadOnly;
        private GameActionConsumedEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(GameActionConsumedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Same copy-on-write step as the other builders: allocate, clear the flag, then merge the
        /// shared values into the new instance.
        /// </summary>
        private GameActionConsumedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GameActionConsumedEvent original = result;
            result = new GameActionConsumedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        protected override GameActionConsumedEvent MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared read-only result is handed straight to the clone; a writable one is copied by
        /// merging, so the two builders stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override GameActionConsumedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.GameActionConsumedEvent.DefaultInstance; }
        }
        
        public override GameActionConsumedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is GameActionConsumedEvent) {
            return MergeFrom((GameActionConsumedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields present in other are copied, and each overwrites the builder's current
        /// value; fields absent in other leave the builder's values untouched.
        /// </summary>
        public override Builder MergeFrom(GameActionConsumedEvent other) {
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.GameActionConsumedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasExternalType) {
            ExternalType = other.ExternalType;
          }
          if (other.HasExternalId) {
            ExternalId = other.ExternalId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string name;
          // Each loop pass reads one tag plus an optional field name; when ReadTag returns false
          // the input is exhausted and the builder is returned.
          while (input.ReadTag(out tag, out name)) {
            if(tag == 0 && name != null) {
              int fieldIndex = global::System.Array.BinarySearch(_gameActionConsumedEventFieldNames, name, global::System.StringComparer.Ordinal);
              if (fieldIndex >= 0) {
                tag = _gameActionConsumedEventFieldTags[fieldIndex];
              } else {
                ParseUnknownField(input, extensionRegistry, tag, name);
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
                ParseUnknownField(input, extensionRegistry, tag, name);
                break;
              }
              // Tag 10 is field 1 as a length-delimited string; ReadString writes into the field
              // and its return value becomes the presence flag.
              case 10: {
                result.hasExternalType = input.ReadString(ref result.externalType_);
                break;
              }
              // Tag 16 is field 2 encoded as a varint, read into the 64-bit id.
              case 16: {
                result.hasExternalId = input.ReadInt64(ref result.externalId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        public bool HasExternalType {
          get { return result.hasExternalType; }
        }
        public string ExternalType {
          get { return result.ExternalType; }
          set { SetExternalType(value); }
        }
        public Builder SetExternalType(string value) {
          // A null value throws before PrepareBuilder runs, so a rejected call leaves the
          // builder's state unchanged.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasExternalType = true;
          result.externalType_ = value;
          return this;
        }
        /// <summary>
        /// Clears the presence flag and resets the stored value, so IsInitialized becomes false
        /// until the type is set again.
        /// </summary>
        public Builder ClearExternalType() {
          PrepareBuilder();
          result.hasExternalType = false;
          result.externalType_ = "";
          return this;
        }
        
        public bool HasExternalId {
          get { return result.hasExternalId; }
        }
        public long ExternalId {
          get { return result.ExternalId; }
          set { SetExternalId(value); }
        }
        /// <summary>
        /// Any long is accepted; the value and its presence flag are stored together on the
        /// writable copy.
        /// </summary>
        public Builder SetExternalId(long value) {
          PrepareBuilder();
          result.hasExternalId = true;
          result.externalId_ = value;
          return this;
        }
        public Builder ClearExternalId() {
          PrepareBuilder();
          result.hasExternalId = false;
          result.externalId_ = 0L;
          return this;
        }
      }
      /// <summary>
      /// Forces the outer class's static initialization the same way as the other messages.
      /// </summary>
      static GameActionConsumedEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopSpecialOffer : pb::GeneratedMessageLite<ShopSpecialOffer, ShopSpecialOffer.Builder> {
      public const string _messageId = "ca79623f-695f-4e91-8616-6a8f83467344";
      /// <summary>
      /// Shared empty instance that new builders start from and that typed merges compare against
      /// to skip work.
      /// </summary>
      private static readonly ShopSpecialOffer defaultInstance = new ShopSpecialOffer().MakeReadOnly();
      /// <summary>
      /// Single-entry name table, used by the ordinal binary search when input identifies fields by
      /// name.
      /// </summary>
      private static readonly string[] _shopSpecialOfferFieldNames = new string[] { "remaining_time" };
      /// <summary>
      /// Tag 8 is field 1 as a varint.
      /// </summary>
      private static readonly uint[] _shopSpecialOfferFieldTags = new uint[] { 8 };
      
      private ShopSpecialOffer() { }
      public static ShopSpecialOffer DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopSpecialOffer DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopSpecialOffer ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      public const int RemainingTimeFieldNumber = 1;
      private bool hasRemainingTime;
      private long remainingTime_;
      public bool HasRemainingTime {
        get { return hasRemainingTime; }
      }
      public long RemainingTime {
        get { return remainingTime_; }
      }
      
      /// <summary>
      /// The single field is required, so the default instance reports false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasRemainingTime) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _shopSpecialOfferFieldNames;
        if (hasRemainingTime) {
          output.WriteInt64(1, field_names[0], RemainingTime);
        }
      }
      
      /// <summary>
      /// Caches the byte count the first time it is computed, as in the other message.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasRemainingTime) {
            // A remaining time of 300 takes one tag byte plus a two-byte varint, giving 3; any
            // negative value is encoded as a ten-byte varint, giving 11.
            size += pb::CodedOutputStream.ComputeInt64Size(1, RemainingTime);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasRemainingTime) hash ^= remainingTime_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal when both have no remaining time, or both have one with the same value.
      /// </summary>
      public override bool Equals(object obj) {
        ShopSpecialOffer other = obj as ShopSpecialOffer;
        if (other == null) return false;
        if (hasRemainingTime != other.hasRemainingTime || (hasRemainingTime && !remainingTime_.Equals(other.remainingTime_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("remaining_time", hasRemainingTime, remainingTime_, writer);
      }
      /// <summary>
      /// Parsing from ByteString or byte arrays follows the same builder chain as the other
      /// messages.
      /// </summary>
      public static ShopSpecialOffer ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static ShopSpecialOffer ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
    }
    
  }
}

#endregion Designer generated code
