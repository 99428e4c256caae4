/*
 * Defines protocol-buffer lite messages for winning-streak, winning and wheel-token events, each
 * pairing a message with a copy-on-write builder. Parsing starts in the static ParseFrom
 * overloads, which create a fresh builder. Its MergeFrom loop maps each wire tag onto a field
 * value and a presence flag. For name-keyed input, the field name is first looked up in a sorted
 * name array. BuildParsed then returns the message. WriteTo emits only fields whose presence flag
 * is set, SerializedSize caches the byte count, and builders copy their shared starting message
 * only on the first mutation, so a built message is not altered by later builder calls.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
    public sealed partial class WinningStreakUpdateEvent : pb::GeneratedMessageLite<WinningStreakUpdateEvent, WinningStreakUpdateEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<WinningStreakUpdateEvent, Builder> {

        /// <summary>
        /// Reads tag/value pairs until ReadTag reports the end of input. Tag 8 is field 1 and tag
        /// 16 is field 2, both as varints (field number shifted left three bits, wire type 0). The
        /// bool returned by ReadInt32 becomes the field's presence flag.
        /// </summary>
        public override PlayerPublicProtocol.WinningStreakUpdateEvent.Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Runs before any write into result, so a message still shared with another builder or
          // an earlier build is copied first.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identifies fields by name rather than number,
            // so the name is binary-searched in the sorted name array and swapped for its parallel
            // tag.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_winningStreakUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _winningStreakUpdateEventFieldTags[field_ordinal];
              else {
                // An unrecognised name is passed to ParseUnknownField and the loop moves on
                // without reaching the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag with no name is not a legal protobuf tag, so parsing fails here
                // rather than looping.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a nested group and its end has
                // been reached, so control returns to the enclosing parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag is an unknown field and is handed to ParseUnknownField, leaving
                // the known fields untouched.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                result.hasOldStreak = input.ReadInt32(ref result.oldStreak_);
                break;
              }
              case 16: {
                result.hasNewStreak = input.ReadInt32(ref result.newStreak_);
                break;
              }
            }
          }
          return this;
        }

        public bool HasOldStreak {
          get { return result.hasOldStreak; }
        }
        public int OldStreak {
          get { return result.OldStreak; }
          set { SetOldStreak(value); }
        }
        /// <summary>
        /// Sets the value and its presence flag together, after PrepareBuilder so a message already
        /// handed out is not modified.
        /// </summary>
        public Builder SetOldStreak(int value) {
          PrepareBuilder();
          result.hasOldStreak = true;
          result.oldStreak_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets the value to 0 as well as the flag, so a cleared field holds the same
        /// state as one never set.
        /// </summary>
        public Builder ClearOldStreak() {
          PrepareBuilder();
          result.hasOldStreak = false;
          result.oldStreak_ = 0;
          return this;
        }

        public bool HasNewStreak {
          get { return result.hasNewStreak; }
        }
        public int NewStreak {
          get { return result.NewStreak; }
          set { SetNewStreak(value); }
        }
        public Builder SetNewStreak(int value) {
          PrepareBuilder();
          result.hasNewStreak = true;
          result.newStreak_ = value;
          return this;
        }
        public Builder ClearNewStreak() {
          PrepareBuilder();
          result.hasNewStreak = false;
          result.newStreak_ = 0;
          return this;
        }
      }
    }
    
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class WinningUpdateEvent : pb::GeneratedMessageLite<WinningUpdateEvent, WinningUpdateEvent.Builder> {
      /// <summary>
      /// Private so instances come only from the default instance or a builder.
      /// </summary>
      private WinningUpdateEvent() { }
      /// <summary>
      /// Shared empty message with every presence flag false. New builders start from it without
      /// allocating.
      /// </summary>
      private static readonly WinningUpdateEvent defaultInstance = new WinningUpdateEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal sort order because MergeFrom binary-searches it. The tag array below is
      /// parallel, so index 1, "kamas", maps to tag 24.
      /// </summary>
      private static readonly string[] _winningUpdateEventFieldNames = new string[] { "dailyWins", "kamas", "maxDailyWinsCount" };
      /// <summary>
      /// Each tag is the field number shifted left three bits with wire type 0: field 1 gives 8,
      /// field 2 gives 16, field 3 gives 24.
      /// </summary>
      private static readonly uint[] _winningUpdateEventFieldTags = new uint[] { 8, 24, 16 };
      
      /// <summary>
      /// Constant per message type, returned by MessageId.
      /// </summary>
      public const string _messageId = "5236c38d-c0ea-4e51-ab26-fc015f2f6ed4";
      public const int DailyWinsFieldNumber = 1;
      /// <summary>
      /// Each value has a presence flag so an absent field can be told apart from one explicitly
      /// set to 0.
      /// </summary>
      private bool hasDailyWins;
      private int dailyWins_;
      public const int MaxDailyWinsCountFieldNumber = 2;
      private bool hasMaxDailyWinsCount;
      private int maxDailyWinsCount_;
      public const int KamasFieldNumber = 3;
      private bool hasKamas;
      private int kamas_;

      public static WinningUpdateEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override WinningUpdateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override WinningUpdateEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      public bool HasDailyWins {
        get { return hasDailyWins; }
      }
      public int DailyWins {
        get { return dailyWins_; }
      }

      public bool HasMaxDailyWinsCount {
        get { return hasMaxDailyWinsCount; }
      }
      public int MaxDailyWinsCount {
        get { return maxDailyWinsCount_; }
      }

      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }

      /// <summary>
      /// Only dailyWins and maxDailyWinsCount are required. A message without kamas still counts as
      /// initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasDailyWins) return false;
          if (!hasMaxDailyWinsCount) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order, but names come from the alphabetically sorted
      /// array. So field 2 uses field_names[2] ("maxDailyWinsCount") and field 3 uses
      /// field_names[1] ("kamas").
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _winningUpdateEventFieldNames;
        if (hasDailyWins) {
          output.WriteInt32(1, field_names[0], DailyWins);
        }
        if (hasMaxDailyWinsCount) {
          output.WriteInt32(2, field_names[2], MaxDailyWinsCount);
        }
        if (hasKamas) {
          output.WriteInt32(3, field_names[1], Kamas);
        }
      }
      
      /// <summary>
      /// -1 marks "not yet computed". A real size is never negative, and an empty message
      /// legitimately caches 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasDailyWins) {
            // The size includes the one-byte tag. For example, DailyWins = 5 costs 1 tag byte plus
            // 1 value byte, so 2. A negative int32 is sign-extended to a 10-byte varint and costs
            // 11.
            size += pb::CodedOutputStream.ComputeInt32Size(1, DailyWins);
          }
          if (hasMaxDailyWinsCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, MaxDailyWinsCount);
          }
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, Kamas);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      public override int GetHashCode() {
        // Starts from the type's hash and XORs in each present value, so presence and value match
        // what Equals compares. Equal values cancel: dailyWins = 5 and kamas = 5 leave only the
        // type hash.
        int hash = GetType().GetHashCode();
        if (hasDailyWins) hash ^= dailyWins_.GetHashCode();
        if (hasMaxDailyWinsCount) hash ^= maxDailyWinsCount_.GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        WinningUpdateEvent other = obj as WinningUpdateEvent;
        if (other == null) return false;
        // Presence must match first. Values are compared only when the field is present, so an
        // absent field's stored value never affects equality.
        if (hasDailyWins != other.hasDailyWins || (hasDailyWins && !dailyWins_.Equals(other.dailyWins_))) return false;
        if (hasMaxDailyWinsCount != other.hasMaxDailyWinsCount || (hasMaxDailyWinsCount && !maxDailyWinsCount_.Equals(other.maxDailyWinsCount_))) return false;
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        return true;
      }
      
      /// <summary>
      /// Passes each presence flag to PrintField along with the value, in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("dailyWins", hasDailyWins, dailyWins_, writer);
        PrintField("maxDailyWinsCount", hasMaxDailyWinsCount, maxDailyWinsCount_, writer);
        PrintField("kamas", hasKamas, kamas_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input into it and returns the
      /// result of BuildParsed.
      /// </summary>
      public static WinningUpdateEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix before the message bytes, so several messages
      /// can follow one another in a single stream.
      /// </summary>
      public static WinningUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static WinningUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static WinningUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      /// <summary>
      /// Returns the same instance unchanged. Read-only status is tracked by the builder's
      /// resultIsReadOnly flag, not by the message itself.
      /// </summary>
      private WinningUpdateEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder shares this message with the new builder until the builder's first mutation
      /// copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WinningUpdateEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<WinningUpdateEvent, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype or an already built
        /// message), which means it must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private WinningUpdateEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares the prototype rather than copying it, relying on PrepareBuilder to copy before
        /// the first change.
        /// </summary>
        internal Builder(WinningUpdateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. A builder made from a prototype with DailyWins = 3 that then calls
        /// SetKamas first gets a new message, has 3 merged into it, and only then gets kamas set,
        /// leaving the prototype as it was.
        /// </summary>
        private WinningUpdateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WinningUpdateEvent original = result;
            result = new WinningUpdateEvent();
            resultIsReadOnly = false;
            // MergeFrom calls PrepareBuilder again, but the flag is already false, so it does not
            // recurse. If original is the default instance, MergeFrom returns at once.
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Always yields a writable, unshared message, copying first if needed.
        /// </summary>
        protected override WinningUpdateEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the current result and points back at the shared default, with nothing allocated
        /// until the next set.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by the clone. A writable one is copied so the two
        /// builders cannot modify the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override WinningUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningUpdateEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check IsInitialized. It marks result read-only so that later setters on this
        /// builder copy instead of changing the returned message.
        /// </summary>
        public override WinningUpdateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Typed messages take the field-by-field merge below. Any other message type goes to the
        /// base implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WinningUpdateEvent) {
            return MergeFrom((WinningUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(WinningUpdateEvent other) {
          // Reference comparison: merging the empty default changes nothing, so the copy in
          // PrepareBuilder is avoided.
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other overwrite. Fields absent there keep this builder's
          // current values, and presence flags are never cleared by a merge.
          if (other.HasDailyWins) {
            DailyWins = other.DailyWins;
          }
          if (other.HasMaxDailyWinsCount) {
            MaxDailyWinsCount = other.MaxDailyWinsCount;
          }
          if (other.HasKamas) {
            Kamas = other.Kamas;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          // Uses the empty registry, so every unrecognised tag is handled by ParseUnknownField.
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the streak builder, with tags 8, 16 and 24 for fields 1, 2 and 3. A
        /// repeated tag overwrites the earlier value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_winningUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if (field_ordinal >= 0)
                tag = _winningUpdateEventFieldTags[field_ordinal];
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
                // The success result of ReadInt32 is stored as the presence flag while the value
                // is written through the ref argument.
                result.hasDailyWins = input.ReadInt32(ref result.dailyWins_);
                break;
              }
              case 16: {
                result.hasMaxDailyWinsCount = input.ReadInt32(ref result.maxDailyWinsCount_);
                break;
              }
              case 24: {
                result.hasKamas = input.ReadInt32(ref result.kamas_);
                break;
              }
            }
          }
          return this;
        }

        
        public bool HasDailyWins {
          get { return result.hasDailyWins; }
        }
        public int DailyWins {
          get { return result.DailyWins; }
          set { SetDailyWins(value); }
        }
        /// <summary>
        /// Goes through PrepareBuilder first, so a shared message is copied before the value and
        /// flag change.
        /// </summary>
        public Builder SetDailyWins(int value) {
          PrepareBuilder();
          result.hasDailyWins = true;
          result.dailyWins_ = value;
          return this;
        }
        /// <summary>
        /// Resets the flag and the value to 0. After this, IsInitialized is false, because
        /// dailyWins is required.
        /// </summary>
        public Builder ClearDailyWins() {
          PrepareBuilder();
          result.hasDailyWins = false;
          result.dailyWins_ = 0;
          return this;
        }
        
        public bool HasMaxDailyWinsCount {
          get { return result.hasMaxDailyWinsCount; }
        }
        public int MaxDailyWinsCount {
          get { return result.MaxDailyWinsCount; }
          set { SetMaxDailyWinsCount(value); }
        }
        public Builder SetMaxDailyWinsCount(int value) {
          PrepareBuilder();
          result.hasMaxDailyWinsCount = true;
          result.maxDailyWinsCount_ = value;
          return this;
        }
        /// <summary>
        /// maxDailyWinsCount is also required, so clearing it makes IsInitialized false until it is
        /// set again.
        /// </summary>
        public Builder ClearMaxDailyWinsCount() {
          PrepareBuilder();
          result.hasMaxDailyWinsCount = false;
          result.maxDailyWinsCount_ = 0;
          return this;
        }
        
        public bool HasKamas {
          get { return result.hasKamas; }
        }
        public int Kamas {
          get { return result.Kamas; }
          set { SetKamas(value); }
        }
        public Builder SetKamas(int value) {
          PrepareBuilder();
          result.hasKamas = true;
          result.kamas_ = value;
          return this;
        }
        /// <summary>
        /// kamas is optional, so clearing it leaves IsInitialized unaffected.
        /// </summary>
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reading the outer class's Descriptor forces that class's static initialization to run
      /// before this type is used. The comparison result itself is discarded.
      /// </summary>
      static WinningUpdateEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerWheelTokensEvent : pb::GeneratedMessageLite<PlayerWheelTokensEvent, PlayerWheelTokensEvent.Builder> {
      /// <summary>
      /// Private so instances come only from the default instance or a builder.
      /// </summary>
      private PlayerWheelTokensEvent() { }
      private static readonly PlayerWheelTokensEvent defaultInstance = new PlayerWheelTokensEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally for binary search by name. The parallel tags give "fromReward" tag 16
      /// (field 2) and "wheelTokens" tag 8 (field 1).
      /// </summary>
      private static readonly string[] _playerWheelTokensEventFieldNames = new string[] { "fromReward", "wheelTokens" };
      private static readonly uint[] _playerWheelTokensEventFieldTags = new uint[] { 16, 8 };
      
      public const string _messageId = "ba3264ad-87ab-4174-af9d-642af2f565a8";
      public const int WheelTokensFieldNumber = 1;
      /// <summary>
      /// Presence flag so an absent token count can be told apart from an explicit 0.
      /// </summary>
      private bool hasWheelTokens;
      private int wheelTokens_;
      public const int FromRewardFieldNumber = 2;
      private bool hasFromReward;
      /// <summary>
      /// Boolean field carried as a varint on the wire. Together with hasFromReward, it separates
      /// "not sent" from false.
      /// </summary>
      private bool fromReward_;
      
      public static PlayerWheelTokensEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayerWheelTokensEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayerWheelTokensEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
          get { return _messageId; }
      }

      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      public int WheelTokens {
        get { return wheelTokens_; }
      }

      public bool HasFromReward {
        get { return hasFromReward; }
      }
      public bool FromReward {
        get { return fromReward_; }
      }

      /// <summary>
      /// Both fields are required, so a message that omits fromReward is not initialized even when
      /// it is false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasWheelTokens) return false;
          if (!hasFromReward) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Written in field-number order. Because the names are sorted, field 1 uses field_names[1]
      /// ("wheelTokens") and field 2 uses field_names[0] ("fromReward").
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerWheelTokensEventFieldNames;
        if (hasWheelTokens) {
            output.WriteInt32(1, field_names[1], WheelTokens);
        }
        if (hasFromReward) {
            output.WriteBool(2, field_names[0], FromReward);
        }
      }
      
      /// <summary>
      /// -1 marks the cached size as not yet computed. An empty message caches 0.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasWheelTokens) {
              size += pb::CodedOutputStream.ComputeInt32Size(1, WheelTokens);
          }
          if (hasFromReward) {
              // A bool encodes as a one-byte varint, so fromReward always adds 2 bytes: one for
              // tag 16 and one for the value.
              size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR of the type hash with each present value, keeping the hash consistent with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasWheelTokens) hash ^= wheelTokens_.GetHashCode();
        if (hasFromReward) hash ^= fromReward_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match, and values are compared only where the field is present.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerWheelTokensEvent other = obj as PlayerWheelTokensEvent;
        if (other == null) return false;
        if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
        if (hasFromReward != other.hasFromReward || (hasFromReward && !fromReward_.Equals(other.fromReward_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints both fields with their presence flags, in field-number order.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
        PrintField("fromReward", hasFromReward, fromReward_, writer);
      }
      
      /// <summary>
      /// Each overload builds through a fresh builder and returns the result of BuildParsed.
      /// </summary>
      public static PlayerWheelTokensEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first, so consecutive messages can share one stream.
      /// </summary>
      public static PlayerWheelTokensEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerWheelTokensEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      
      /// <summary>
      /// Returns the instance unchanged. The builder's flag is what keeps it from being written to.
      /// </summary>
      private PlayerWheelTokensEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
    }
    
  }        
}

#endregion
