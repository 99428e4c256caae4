/*
 * Defines the protocol-buffer messages for a player command that updates client preferences and
 * for the reply event that carries a success flag, plus builder members for a command that carries
 * a trading card id. Built messages are not changed in place. A builder holds a `result` instance
 * and a `resultIsReadOnly` flag, and in UpdateClientPrefsCmd.Builder the first write copies that
 * instance through PrepareBuilder. Static ParseFrom overloads create a builder, merge the input
 * tag by tag and finish with BuildParsed. Writing asks for SerializedSize, which is cached, and
 * then emits only fields whose has-flag is set.
 */
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class CheatingAddCardToCollectionCmd : Google.ProtocolBuffers.GeneratedMessageLite<CheatingAddCardToCollectionCmd, CheatingAddCardToCollectionCmd.Builder> {
      public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<CheatingAddCardToCollectionCmd, CheatingAddCardToCollectionCmd.Builder> {

        /// <summary>
        /// While result is still marked read-only it is passed directly to the new builder.
        /// Otherwise its fields are merged into a fresh builder, so the clone does not hold the
        /// instance this builder is still editing.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override CheatingAddCardToCollectionCmd DefaultInstanceForType {
          get {
             return global::Pelnerix.OMG.Player.PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance;
          }
        }
        
        /// <summary>
        /// The result is marked read-only before it is returned, so a later setter on this builder
        /// goes through PrepareBuilder rather than changing the message already handed out.
        /// IsInitialized is not checked here, so a message missing required fields can come back.
        /// </summary>
        public override CheatingAddCardToCollectionCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of this exact type takes the typed merge below; any other message type goes to
        /// the base implementation.
        /// </summary>
        public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
          if (other is CheatingAddCardToCollectionCmd) {
            return MergeFrom((CheatingAddCardToCollectionCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(CheatingAddCardToCollectionCmd other) {
          // Merging the shared default instance changes nothing, so it returns early on a
          // reference check. Only fields whose has-flag is set in other are copied, so an unset
          // field in other leaves this builder's value as it is.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.CheatingAddCardToCollectionCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          return this;
        }

        public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
          return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Readers that supply field names report tag 0 together with a name. The name is then
        /// looked up with an ordinal binary search and mapped to its wire tag, and unknown names
        /// are skipped as unknown fields. A tag of 0 without a name is rejected as invalid, and an
        /// end-group tag ends this message's part of the input.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingAddCardToCollectionCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingAddCardToCollectionCmdFieldTags[field_ordinal];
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
                // Tag 8 is field 1 with wire type 0 (varint), since 1 << 3 | 0 = 8. The read
                // result sets the has-flag.
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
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
        /// <summary>
        /// The value goes back to 0 and the has-flag is cleared, so the field is not written on
        /// serialization.
        /// </summary>
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed partial class UpdateClientPrefsCmd : pb::GeneratedMessageLite<UpdateClientPrefsCmd, UpdateClientPrefsCmd.Builder> {
      /// <summary>
      /// Returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "50e4943c-ff54-4ba2-a9a0-1efe9c993803";
      /// <summary>
      /// Shared empty instance. New builders start from it, and MergeFrom recognises it by
      /// reference.
      /// </summary>
      private static readonly UpdateClientPrefsCmd defaultInstance = new UpdateClientPrefsCmd().MakeReadOnly();
      /// <summary>
      /// Parallel lookup arrays for name-based reading. Names must stay in ordinal sorted order for
      /// Array.BinarySearch, and each tag sits at the same index as its name.
      /// </summary>
      private static readonly string[] _updateClientPrefsCmdFieldNames = new string[] { "prefChanges" };
      /// <summary>
      /// 10 is field 1 with wire type 2 (length-delimited): 1 &lt;&lt; 3 | 2 = 10.
      /// </summary>
      private static readonly uint[] _updateClientPrefsCmdFieldTags = new uint[] { 10 };
      
      
      private UpdateClientPrefsCmd() { }
      
      public static UpdateClientPrefsCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UpdateClientPrefsCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override UpdateClientPrefsCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int PrefChangesFieldNumber = 1;
      private bool hasPrefChanges;
      private global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences prefChanges_;
      /// <summary>
      /// -1 means the size has not been computed yet. SerializedSize fills it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public bool HasPrefChanges {
        get { return hasPrefChanges; }
      }
      public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences PrefChanges {
        // Falls back to the ClientPreferences default instance when no value is stored, so this
        // getter does not return null even after ClearPrefChanges.
        get { return prefChanges_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance; }
      }
      
      /// <summary>
      /// prefChanges is required, and the nested preferences must also report initialized for this
      /// message to count as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasPrefChanges) return false;
          if (!PrefChanges.IsInitialized) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Only a set prefChanges is written, as a length-delimited field 1 under the name
      /// "prefChanges". An unset field produces no bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updateClientPrefsCmdFieldNames;
        if (hasPrefChanges) {
          output.WriteMessage(1, field_names[0], PrefChanges);
        }
      }
      
      /// <summary>
      /// Computed once and cached in memoizedSerializedSize. For a nested message of 5 bytes the
      /// result is 1 tag byte + 1 length byte + 5 = 7.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
                    
          size = 0;
          if (hasPrefChanges) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, PrefChanges);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The type's hash is XORed with the field's hash only when the field is set, so an unset
      /// field adds nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasPrefChanges) hash ^= prefChanges_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Has-flags must agree, and the stored values are compared only when both are set.
      /// </summary>
      public override bool Equals(object obj) {
        UpdateClientPrefsCmd other = obj as UpdateClientPrefsCmd;
        if (other == null) return false;
        if (hasPrefChanges != other.hasPrefChanges || (hasPrefChanges && !prefChanges_.Equals(other.prefChanges_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("prefChanges", hasPrefChanges, prefChanges_, writer);
      }

      /// <summary>
      /// Each ParseFrom overload starts from an empty builder, merges the input and finishes with
      /// BuildParsed rather than BuildPartial.
      /// </summary>
      public static UpdateClientPrefsCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a length prefix before the message body, so several messages can
      /// follow one another in one stream.
      /// </summary>
      public static UpdateClientPrefsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. Read-only state is tracked by the builder's flag, not on the
      /// message.
      /// </summary>
      private UpdateClientPrefsCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance as read-only, and its first write copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UpdateClientPrefsCmd prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCode]
      public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<UpdateClientPrefsCmd, Builder> {
        private bool resultIsReadOnly;
        private UpdateClientPrefsCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default marked read-only, so the default is never written through
        /// this builder.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UpdateClientPrefsCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write. The flag is cleared before MergeFrom(original) because that merge calls
        /// PrepareBuilder again and must find a writable result. If original is the default, the
        /// merge returns at once and the new instance stays empty.
        /// </summary>
        private UpdateClientPrefsCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdateClientPrefsCmd original = result;
            result = new UpdateClientPrefsCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized { get { return result.IsInitialized; } }
        /// <summary>
        /// Access from the base builder goes through PrepareBuilder, so it always receives a
        /// writable copy.
        /// </summary>
        protected override UpdateClientPrefsCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points result back at the shared default instead of clearing fields in place. A message
        /// already returned by BuildPartial keeps its values.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override UpdateClientPrefsCmd DefaultInstanceForType {
          get {
             return global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance;
          }
        }
        
        public override UpdateClientPrefsCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
          if (other is UpdateClientPrefsCmd) {
            return MergeFrom((UpdateClientPrefsCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// prefChanges from other is merged field by field into any existing value rather than
        /// replacing it.
        /// </summary>
        public override Builder MergeFrom(UpdateClientPrefsCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasPrefChanges) {
            MergePrefChanges(other.PrefChanges);
          }
          return this;
        }

        public override Builder MergeFrom(Google.ProtocolBuffers.ICodedInputStream input) {
          return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_updateClientPrefsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updateClientPrefsCmdFieldTags[field_ordinal];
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
              // Tag 10 is the embedded ClientPreferences. If a value is already present, the
              // sub-builder is seeded with it, so repeated occurrences of the field merge. The
              // result is stored through the PrefChanges setter.
              case 10: {
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.CreateBuilder();
                if (result.hasPrefChanges) {
                  subBuilder.MergeFrom(PrefChanges);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                PrefChanges = subBuilder.BuildPartial();
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasPrefChanges {
          get { return result.hasPrefChanges; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences PrefChanges {
          get { return result.PrefChanges; }
          set { SetPrefChanges(value); }
        }
        public Builder SetPrefChanges(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences value) {
          // A null value throws, so a stored preference is never null through this path.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPrefChanges = true;
          result.prefChanges_ = value;
          return this;
        }
        /// <summary>
        /// Stores the result of Build on the given builder rather than BuildPartial.
        /// </summary>
        public Builder SetPrefChanges(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasPrefChanges = true;
          result.prefChanges_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default value is already set, the new value is merged into it through a fresh
        /// ClientPreferences builder. Otherwise value is stored as given. In both cases the
        /// has-flag ends up true.
        /// </summary>
        public Builder MergePrefChanges(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasPrefChanges &&
              result.prefChanges_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance) {
            result.prefChanges_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.CreateBuilder(result.prefChanges_).MergeFrom(value).BuildPartial();
          } else {
            result.prefChanges_ = value;
          }
          result.hasPrefChanges = true;
          return this;
        }
        /// <summary>
        /// Stores null and clears the flag. The getter then reports the ClientPreferences default
        /// instance.
        /// </summary>
        public Builder ClearPrefChanges() {
          PrepareBuilder();
          result.hasPrefChanges = false;
          result.prefChanges_ = null;
          return this;
        }
      }
      /// <summary>
      /// Reads PlayerPublicProtocol.Descriptor only so that the outer class's static initialization
      /// runs before this type is used. The comparison result is discarded.
      /// </summary>
      static UpdateClientPrefsCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed partial class UpdateClientPrefsEvent : pb::GeneratedMessageLite<UpdateClientPrefsEvent, UpdateClientPrefsEvent.Builder> {
      /// <summary>
      /// Returned by MessageId for every instance of this event type.
      /// </summary>
      public const string _messageId = "fa2d6d3f-6649-440d-9af2-4853dc6dcd21";
      private static readonly UpdateClientPrefsEvent defaultInstance = new UpdateClientPrefsEvent().MakeReadOnly();
      /// <summary>
      /// Same sorted-name and aligned-tag rule as the command's arrays. Tag 8 is field 1 as a
      /// varint.
      /// </summary>
      private static readonly string[] _updateClientPrefsEventFieldNames = new string[] { "success" };
      private static readonly uint[] _updateClientPrefsEventFieldTags = new uint[] { 8 };
      
      
      private UpdateClientPrefsEvent() { }
      
      public static UpdateClientPrefsEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UpdateClientPrefsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override UpdateClientPrefsEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int SuccessFieldNumber = 1;
      private bool hasSuccess;
      private bool success_;
      /// <summary>
      /// -1 marks the size as not yet computed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      /// <summary>
      /// Gives false when the field was never set. HasSuccess tells that apart from an explicit
      /// false.
      /// </summary>
      public bool Success {
        get { return success_; }
      }
      
      /// <summary>
      /// success is required: an event without it is not initialized, even though its value would
      /// read as false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSuccess) return false;
          return true;
        }
      }
      
      /// <summary>
      /// The flag is written only when set, as field 1 named "success".
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _updateClientPrefsEventFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[0], Success);
        }
      }
      
      /// <summary>
      /// Cached after the first computation. When success is set the size is 2: one tag byte plus
      /// one byte for the bool.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
                    
          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The type hash is XORed with the bool's hash only when success is set.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSuccess) hash ^= success_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Events with different has-flags are unequal even if both read false.
      /// </summary>
      public override bool Equals(object obj) {
        UpdateClientPrefsEvent other = obj as UpdateClientPrefsEvent;
        if (other == null) return false;
        if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, success_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload builds through CreateBuilder, merges the input and ends with
      /// BuildParsed.
      /// </summary>
      public static UpdateClientPrefsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first, so consecutive events in one stream can be read one by one.
      /// </summary>
      public static UpdateClientPrefsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static UpdateClientPrefsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; no per-message read-only state is kept here.
      /// </summary>
      private UpdateClientPrefsEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The returned builder starts from this instance.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
    }

    #endregion
    
  }
}
#endregion Designer generated code
