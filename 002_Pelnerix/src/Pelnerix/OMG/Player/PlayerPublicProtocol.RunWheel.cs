/*
 * Defines protocol buffer lite message types for a player protocol: the builder for
 * UpdateClientPrefsEvent, which carries an optional boolean success flag; an empty RunWheelCmd;
 * and a RunWheelEvent, which carries a required Reward submessage. Each message is changed only
 * through its nested Builder, which uses copy-on-write. The builder starts out pointing at a
 * shared read-only instance, and PrepareBuilder copies that into a fresh mutable instance before
 * the first write. Static ParseFrom helpers parse input by creating a builder, merging the input
 * into it and calling BuildParsed. WriteTo and a cached SerializedSize write a message back out.
 * Each static constructor reads PlayerPublicProtocol.Descriptor, which forces the outer class to
 * initialise before the message type is used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
    #region UpdateClientPrefsEvent
    public sealed partial class UpdateClientPrefsEvent : pb::GeneratedMessageLite<UpdateClientPrefsEvent, UpdateClientPrefsEvent.Builder> {
      
      /// <summary>
      /// Returns a builder that shares prototype as its read-only result, so nothing is copied
      /// until the builder's first write.
      /// </summary>
      public static Builder CreateBuilder(UpdateClientPrefsEvent prototype) {
        return new Builder(prototype);
      }
          
      /// <summary>
      /// Reading Descriptor runs PlayerPublicProtocol's static initialisation before this type is
      /// used; the comparison result is thrown away.
      /// </summary>
      static UpdateClientPrefsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UpdateClientPrefsEvent, Builder> {
        /// <summary>
        /// True while result may be shared with others, such as the default instance or an already
        /// built message; every mutation must call PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly = true;
        private UpdateClientPrefsEvent result = UpdateClientPrefsEvent.DefaultInstance;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = UpdateClientPrefsEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(UpdateClientPrefsEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// For example, with a builder made from a message whose Success is true, the first
        /// SetSuccess swaps in a new instance and clears the flag, then MergeFrom copies hasSuccess
        /// and success_ from the original. Later writes go straight to the copy. The flag must be
        /// cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and would
        /// otherwise copy endlessly.
        /// </summary>
        private UpdateClientPrefsEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            UpdateClientPrefsEvent original = result;
            result = new UpdateClientPrefsEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads the current result directly and does not call PrepareBuilder, so checking does not
        /// trigger a copy.
        /// </summary>
        public override bool IsInitialized {
          get {
            return result.IsInitialized;
          }
        }
        
        /// <summary>
        /// Any base-class access to the message under construction forces a private mutable copy.
        /// </summary>
        protected override UpdateClientPrefsEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default instance without allocating; any copy made earlier is
        /// simply dropped.
        /// </summary>
        public override Builder Clear() {
          result = UpdateClientPrefsEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// While read-only, the new builder can share the same instance. Once result is mutable it
        /// has to be copied, or both builders would write into one object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override UpdateClientPrefsEvent DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsEvent.DefaultInstance;
          }
        }
        
        /// <summary>
        /// Seals the result by setting the flag again, so this builder's next write makes a new
        /// copy and leaves the returned message unchanged. If nothing was ever written, the shared
        /// instance is returned as it is, possibly the default instance.
        /// </summary>
        public override UpdateClientPrefsEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UpdateClientPrefsEvent) {
            return MergeFrom((UpdateClientPrefsEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(UpdateClientPrefsEvent other) {
          // Merging the default instance is caught by reference comparison and does nothing, which
          // avoids a needless copy.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.UpdateClientPrefsEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields that are set in other overwrite this builder; an unset Success in other
          // leaves the current value alone.
          if (other.HasSuccess) {
            Success = other.Success;
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// ReadTag yields either a numeric tag, or tag 0 plus a field name for name-keyed input. A
        /// name is mapped to its tag by binary search in the sorted names array. A name that is not
        /// found is skipped through ParseUnknownField, and the loop moves on.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_updateClientPrefsEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _updateClientPrefsEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Tag 0 is rejected as invalid. An end-group tag ends this merge early and leaves the
            // rest of the stream to the caller. Any other unmatched tag is skipped. Tag 8 is field
            // 1 with varint wire type, (1 << 3) | 0.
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
                // ReadBool writes straight into success_ through the ref, and its return value
                // records whether the field is present.
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reports presence from the current result without preparing a copy.
        /// </summary>
        public bool HasSuccess {
          get { return result.hasSuccess; }
        }
        public bool Success {
          get { return result.Success; }
          set { SetSuccess(value); }
        }
        /// <summary>
        /// Marks the field as present as well as storing it, so a false value still counts as set
        /// and is copied by MergeFrom.
        /// </summary>
        public Builder SetSuccess(bool value) {
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        /// <summary>
        /// Resets both presence and value, so HasSuccess turns false and a later merge of this
        /// message into another builder skips the field.
        /// </summary>
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }
      }
    }
    
    #endregion
    
    #region RunWheelCmd
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RunWheelCmd : pb::GeneratedMessageLite<RunWheelCmd, RunWheelCmd.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId; it is the same for every instance.
      /// </summary>
      public const string _messageId = "0ccb64ed-c2c1-4b33-9581-6fbdbedf791a";
      /// <summary>
      /// Shared read-only instance. Every new builder starts from it, and MergeFrom treats it as a
      /// no-op sentinel.
      /// </summary>
      private static readonly RunWheelCmd defaultInstance = new RunWheelCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty because the message has no fields, so any field name met during
      /// parsing is unknown and gets skipped.
      /// </summary>
      private static readonly string[] _runWheelCmdFieldNames = new string[] { };
      private static readonly uint[] _runWheelCmdFieldTags = new uint[] { };
      /// <summary>
      /// -1 means the size has not been computed yet; SerializedSize fills it in on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private RunWheelCmd() {}
      
      public static RunWheelCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RunWheelCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RunWheelCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      /// <summary>
      /// With no fields there is nothing required, so every instance counts as initialised.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Writes no bytes; an empty message serialises to zero length.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// Always 0, cached after the first read.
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
      /// The hash depends only on the type, so all instances hash alike, which matches Equals
      /// treating them as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any two RunWheelCmd instances are equal because there are no fields; null or another type
      /// gives false.
      /// </summary>
      public override bool Equals(object obj) {
        RunWheelCmd other = obj as RunWheelCmd;
        if (other == null) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Every ParseFrom overload builds a fresh builder, merges the input into it, and finishes
      /// with BuildParsed.
      /// </summary>
      public static RunWheelCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a length prefix first, so several messages can be read one after
      /// another from one stream.
      /// </summary>
      public static RunWheelCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Returns itself; the builder's resultIsReadOnly flag alone keeps a built instance from
      /// further writes.
      /// </summary>
      private RunWheelCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance read-only until its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RunWheelCmd prototype) {
        return new Builder(prototype);
      }
      
      static RunWheelCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RunWheelCmd, Builder> {
        private bool resultIsReadOnly = true;
        private RunWheelCmd result = RunWheelCmd.DefaultInstance;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = RunWheelCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(RunWheelCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The same copy-on-write step as in the other builders; with no fields, the merge leaves
        /// the fresh instance empty.
        /// </summary>
        private RunWheelCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            RunWheelCmd original = result;
            result = new RunWheelCmd();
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
        
        protected override RunWheelCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = RunWheelCmd.DefaultInstance;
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
        
        public override RunWheelCmd DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.DefaultInstance;
          }
        }
        
        public override RunWheelCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RunWheelCmd) {
            return MergeFrom((RunWheelCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// With no fields to copy, a non-default other only makes the builder take its own mutable
        /// instance.
        /// </summary>
        public override Builder MergeFrom(RunWheelCmd other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// The names array is empty, so every named field and every non-zero tag is skipped as
        /// unknown. Tag 0 throws, and an end-group tag ends the merge.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_runWheelCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _runWheelCmdFieldTags[field_ordinal];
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
          
          return this;
        }
      }
    }

    #endregion
    
    #region RunWheelEvent
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class RunWheelEvent : pb::GeneratedMessageLite<RunWheelEvent, RunWheelEvent.Builder> {
      public const string _messageId = "128730f8-0272-422e-acce-12e895ecb24b";
      private static readonly RunWheelEvent defaultInstance = new RunWheelEvent().MakeReadOnly();
      /// <summary>
      /// The names and tags arrays run in parallel, with the names sorted for binary search. Tag 10
      /// is field 1 with length-delimited wire type: (1 &lt;&lt; 3) | 2 = 10.
      /// </summary>
      private static readonly string[] _runWheelEventFieldNames = new string[] { "reward" };
      private static readonly uint[] _runWheelEventFieldTags = new uint[] { 10 };
      
      public const int RewardFieldNumber = 1;
      /// <summary>
      /// Presence is tracked apart from reward_, because reward_ stays null until a reward is set.
      /// </summary>
      private bool hasReward;
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
      private int memoizedSerializedSize = -1;
      private RunWheelEvent() {}
      
      public static RunWheelEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override RunWheelEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override RunWheelEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId { get { return _messageId; } }
      
      public bool HasReward {
        get { return hasReward; }
      }
      /// <summary>
      /// Never returns null: an unset reward reads as Reward.DefaultInstance.
      /// </summary>
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
        get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
      }
      
      /// <summary>
      /// Reward is required, so a message without it is not initialised. Only presence is checked
      /// here, not whether the reward itself is initialised.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes the reward as field 1, together with its name for name-keyed writers, and only when
      /// it is set.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _runWheelEventFieldNames;
        if (hasReward) {
          output.WriteMessage(1, field_names[0], Reward);
        }
      }
      
      /// <summary>
      /// For example, a reward whose body is 5 bytes adds 1 tag byte, 1 length byte and 5 body
      /// bytes, for 7 in total. The result is cached, which holds because a built message no longer
      /// changes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasReward) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Reward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// An unset reward adds nothing to the hash; a set one is XORed in, in line with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasReward) hash ^= reward_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Equal when both have the same presence and, if the reward is present, the rewards compare
      /// equal.
      /// </summary>
      public override bool Equals(object obj) {
        RunWheelEvent other = obj as RunWheelEvent;
        if (other == null) return false;
        if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;

        return true;
      }

      /// <summary>
      /// Passes the presence flag so the printer can tell whether the reward is set.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("reward", hasReward, reward_, writer);
      }
      public static RunWheelEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static RunWheelEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      
      /// <summary>
      /// Returns itself; the builder's flag is what keeps a built instance from being written to.
      /// </summary>
      private RunWheelEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance read-only until its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RunWheelEvent prototype) {
        return new Builder(prototype);
      }
      
      static RunWheelEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RunWheelEvent, Builder> {
        private bool resultIsReadOnly = true;
        private RunWheelEvent result = RunWheelEvent.DefaultInstance;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = RunWheelEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(RunWheelEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copies through MergeFrom, which hands the original's reward to MergeReward, so the fresh
        /// instance begins with the same reward.
        /// </summary>
        private RunWheelEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            RunWheelEvent original = result;
            result = new RunWheelEvent();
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
        
        protected override RunWheelEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = RunWheelEvent.DefaultInstance;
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
        
        public override RunWheelEvent DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelEvent.DefaultInstance;
          }
        }
        
        /// <summary>
        /// Seals the result so that later writes from this builder copy first and leave the
        /// returned event unchanged.
        /// </summary>
        public override RunWheelEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RunWheelEvent) {
            return MergeFrom((RunWheelEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// A default or reward-less other leaves this builder's reward untouched; otherwise other's
        /// reward is passed to MergeReward.
        /// </summary>
        public override Builder MergeFrom(RunWheelEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.RunWheelEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasReward) {
            MergeReward(other.Reward);
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty extension registry, so extension fields are not recognised.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
