/*
 * Defines protocol-buffer lite messages for turn handling in a game: parsing and field access for
 * a builder of a turn warning that carries time remaining and turn duration in milliseconds, a
 * full end-of-turn event with an optional out-of-time flag and a required player index, and a
 * card-draw command with a required card id and opponent flag. A built message is not changed
 * again. Its Builder holds either a shared read-only message or a private copy that it makes on
 * the first write, and BuildPartial hands that copy out and goes back to sharing. The static
 * ParseFrom methods create a new builder and run its MergeFrom loop, which maps each wire tag or
 * field name to a field and stores the value with a presence flag. Presence flags, not values,
 * decide what is written, sized, hashed, compared and printed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  
  public static partial class GamesPlayingPublicProtocol {
    public sealed partial class WarnEndOfTurnEvent : pb::GeneratedMessageLite<WarnEndOfTurnEvent, WarnEndOfTurnEvent.Builder> {

      public sealed partial class Builder : pb::GeneratedBuilderLite<WarnEndOfTurnEvent, Builder> {
        /// <summary>
        /// Reads until the stream ends or an end-group tag appears. Readers that supply field names
        /// instead of numbers report tag 0 with a name. The name is binary-searched in the
        /// ordinally sorted name array and replaced by the tag at the same index, and a name not in
        /// the array is skipped as an unknown field. Both fields are varints, so field 1 has tag (1
        /// &lt;&lt; 3) | 0 = 8 and field 2 has tag (2 &lt;&lt; 3) | 0 = 16.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Called before the loop so values land in a private copy, not in a shared read-only
          // message.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_warnEndOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _warnEndOfTurnEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Only reached for tag 0 without a name, which is not a valid field number, so
                // parsing stops with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes an enclosing group, so the loop returns and leaves the
                // rest of the stream to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other field number goes to the base class instead of failing, so input with
                // extra fields still parses.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // The read fills the field by reference, and its return value becomes the presence
                // flag.
                result.hasTimeRemainingMs = input.ReadInt32(ref result.timeRemainingMs_);
                break;
              }
              case 16: {
                result.hasTurnDurationMs = input.ReadInt32(ref result.turnDurationMs_);
                break;
              }
            }
          }


          return this;
        }


        /// <summary>
        /// Presence is kept apart from the value, so an explicit 0 and an unset field both read 0
        /// but differ here.
        /// </summary>
        public bool HasTimeRemainingMs {
          get { return result.hasTimeRemainingMs; }
        }
        public int TimeRemainingMs {
          get { return result.TimeRemainingMs; }
          set { SetTimeRemainingMs(value); }
        }
        /// <summary>
        /// PrepareBuilder runs first so a message already handed out is never changed. Returns the
        /// builder for chaining.
        /// </summary>
        public Builder SetTimeRemainingMs(int value) {
          PrepareBuilder();
          result.hasTimeRemainingMs = true;
          result.timeRemainingMs_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value, so the field is left out of output as if it had
        /// never been set.
        /// </summary>
        public Builder ClearTimeRemainingMs() {
          PrepareBuilder();
          result.hasTimeRemainingMs = false;
          result.timeRemainingMs_ = 0;
          return this;
        }

        public bool HasTurnDurationMs {
          get { return result.hasTurnDurationMs; }
        }
        /// <summary>
        /// Same pattern as the time-remaining field, for field 2 (tag 16).
        /// </summary>
        public int TurnDurationMs {
          get { return result.TurnDurationMs; }
          set { SetTurnDurationMs(value); }
        }
        public Builder SetTurnDurationMs(int value) {
          PrepareBuilder();
          result.hasTurnDurationMs = true;
          result.turnDurationMs_ = value;
          return this;
        }
        public Builder ClearTurnDurationMs() {
          PrepareBuilder();
          result.hasTurnDurationMs = false;
          result.turnDurationMs_ = 0;
          return this;
        }
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EndOfTurnEvent : pb::GeneratedMessageLite<EndOfTurnEvent, EndOfTurnEvent.Builder> {
      private EndOfTurnEvent() { }
      /// <summary>
      /// Shared empty message. Builders start from it and Clear returns to it, which relies on it
      /// never being written.
      /// </summary>
      private static readonly EndOfTurnEvent defaultInstance = new EndOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Names stay in ordinal order for the binary search in MergeFrom, and each tag sits at its
      /// name's index: outOfTime is 8 and playerIndex is 16.
      /// </summary>
      private static readonly string[] _endOfTurnEventFieldNames = new string[] { "outOfTime", "playerIndex" };
      private static readonly uint[] _endOfTurnEventFieldTags = new uint[] { 8, 16 };
      public const string _messageId = "cf5fd84a-f224-4b7c-a91e-8dd26766f745";


      public static EndOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override EndOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override EndOfTurnEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
    }
    
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EndOfTurnEvent, Builder> {
        /// <summary>
        /// True while result is shared (the default instance, a prototype, or a message already
        /// built) and has to be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private GamesPlayingPublicProtocol.EndOfTurnEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Both constructors share the given message without copying it. The copy waits until
        /// PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EndOfTurnEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write. If result is shared, it swaps in a fresh message and merges the old
        /// fields into it, so changes never reach a message someone else holds.
        /// </summary>
        private GamesPlayingPublicProtocol.EndOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            GamesPlayingPublicProtocol.EndOfTurnEvent original = result;
            result = new GamesPlayingPublicProtocol.EndOfTurnEvent();
            resultIsReadOnly = false;
            // The flag is cleared before this merge, so the setters the merge calls find a private
            // result and don't copy again.
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override GamesPlayingPublicProtocol.EndOfTurnEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops pending changes by pointing back at the shared default. Nothing is copied until
        /// the next write.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result is shared again by the clone. A private one is copied into a new
        /// builder, so later writes to either builder don't affect the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override GamesPlayingPublicProtocol.EndOfTurnEvent DefaultInstanceForType {
          get { return GamesPlayingPublicProtocol.EndOfTurnEvent.DefaultInstance; }
        }
        /// <summary>
        /// Returns the current message and marks it shared. The next write on this builder then
        /// copies first, so the message returned here stays as it is.
        /// </summary>
        public override GamesPlayingPublicProtocol.EndOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Uses the typed merge when the other message is this type, and the base merge otherwise.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EndOfTurnEvent) {
            return MergeFrom((EndOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields the other message has, so unset fields never overwrite values
        /// already here. For example, merging {playerIndex 2} into {outOfTime true, playerIndex 1}
        /// gives {outOfTime true, playerIndex 2}. Merging the default instance returns before any
        /// copy is made.
        /// </summary>
        public override Builder MergeFrom(EndOfTurnEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasOutOfTime) {
            OutOfTime = other.OutOfTime;
          }
          if (other.HasPlayerIndex) {
            PlayerIndex = other.PlayerIndex;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same loop as the warning builder. Tag 8 reads the out-of-time bool and tag 16 reads the
        /// player index.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_endOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endOfTurnEventFieldTags[field_ordinal];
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
                result.hasOutOfTime = input.ReadBool(ref result.outOfTime_);
                break;
              }
              case 16: {
                result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
                break;
              }
            }
          }


          return this;
        }


        public bool HasOutOfTime {
          get { return result.hasOutOfTime; }
        }
        public bool OutOfTime {
          get { return result.OutOfTime; }
          set { SetOutOfTime(value); }
        }
        /// <summary>
        /// The property setter and this method both copy first when needed and mark the field
        /// present.
        /// </summary>
        public Builder SetOutOfTime(bool value) {
          PrepareBuilder();
          result.hasOutOfTime = true;
          result.outOfTime_ = value;
          return this;
        }
        /// <summary>
        /// Sets the flag to false and the value back to false, so HasOutOfTime tells an explicit
        /// false from an absent one.
        /// </summary>
        public Builder ClearOutOfTime() {
          PrepareBuilder();
          result.hasOutOfTime = false;
          result.outOfTime_ = false;
          return this;
        }

        public bool HasPlayerIndex {
          get { return result.hasPlayerIndex; }
        }
        public int PlayerIndex {
          get { return result.PlayerIndex; }
          set { SetPlayerIndex(value); }
        }
        public Builder SetPlayerIndex(int value) {
          PrepareBuilder();
          result.hasPlayerIndex = true;
          result.playerIndex_ = value;
          return this;
        }
        /// <summary>
        /// Clears presence, so a message built afterwards fails IsInitialized until the index is
        /// set again.
        /// </summary>
        public Builder ClearPlayerIndex() {
          PrepareBuilder();
          result.hasPlayerIndex = false;
          result.playerIndex_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Touches the outer class's Descriptor so its static initialization runs before this message
      /// type is used. The comparison result itself is thrown away.
      /// </summary>
      static EndOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      
      public const int OutOfTimeFieldNumber = 1;
      private bool hasOutOfTime;
      private bool outOfTime_;
      public bool HasOutOfTime {
        get { return hasOutOfTime; }
      }
      public bool OutOfTime {
        get { return outOfTime_; }
      }
      
      public const int PlayerIndexFieldNumber = 2;
      private bool hasPlayerIndex;
      private int playerIndex_;
      public bool HasPlayerIndex {
        get { return hasPlayerIndex; }
      }
      public int PlayerIndex {
        get { return playerIndex_; }
      }
      
      /// <summary>
      /// playerIndex is required and outOfTime is optional, so parsed input that lacks field 2 is
      /// reported as not initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasPlayerIndex) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only present fields, in field-number order. Each name goes along with its number
      /// for writers that use names. Reading SerializedSize first fills its cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _endOfTurnEventFieldNames;
        if (hasOutOfTime) {
          output.WriteBool(1, field_names[0], OutOfTime);
        }
        if (hasPlayerIndex) {
          output.WriteInt32(2, field_names[1], PlayerIndex);
        }
      }
      
      /// <summary>
      /// -1 means not computed yet. Any real size is 0 or more, so the sentinel can't clash with
      /// one.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums the tag and value bytes of present fields. For example, outOfTime true and
      /// playerIndex 3 give 2 + 2 = 4 bytes. playerIndex -1 alone gives 1 + 10 = 11 bytes, because
      /// a negative int32 is sign-extended to a 64-bit varint.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasOutOfTime) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, OutOfTime);
          }
          if (hasPlayerIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerIndex);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in each present field. Absent fields add nothing,
      /// which matches Equals treating absence as part of the value.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasOutOfTime) hash ^= outOfTime_.GetHashCode();
        if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Compares presence before values. So a message with outOfTime explicitly false is not equal
      /// to one without it, even though OutOfTime reads false on both.
      /// </summary>
      public override bool Equals(object obj) {
        GamesPlayingPublicProtocol.EndOfTurnEvent other = obj as GamesPlayingPublicProtocol.EndOfTurnEvent;
        if (other == null) return false;
        if (hasOutOfTime != other.hasOutOfTime || (hasOutOfTime && !outOfTime_.Equals(other.outOfTime_))) return false;
        if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints each field by its proto name, with its presence flag deciding whether it appears.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("outOfTime", hasOutOfTime, outOfTime_, writer);
        PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload creates a fresh builder, merges the input into it, and finishes
      /// with BuildParsed, so the result is a new message and never the shared default.
      /// </summary>
      public static EndOfTurnEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed message, so several messages can follow each other on the same
      /// stream.
      /// </summary>
      public static EndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static EndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static EndOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }

      /// <summary>
      /// Changes nothing. A message is kept from changing because builders copy it before any
      /// write.
      /// </summary>
      private EndOfTurnEvent MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message and only copies it when a setter is first called.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(GamesPlayingPublicProtocol.EndOfTurnEvent prototype) {
        return new Builder(prototype);
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CheatingDrawCardCmd : pb::GeneratedMessageLite<CheatingDrawCardCmd, CheatingDrawCardCmd.Builder> {
      
      private CheatingDrawCardCmd() { }
      private static readonly CheatingDrawCardCmd defaultInstance = new CheatingDrawCardCmd().MakeReadOnly();
      /// <summary>
      /// The tags are {16, 8} because "opponent" sorts before "tradingCardId" even though it is
      /// field 2. The two arrays must stay index-aligned for name lookup.
      /// </summary>
      private static readonly string[] _cheatingDrawCardCmdFieldNames = new string[] { "opponent", "tradingCardId" };
      private static readonly uint[] _cheatingDrawCardCmdFieldTags = new uint[] { 16, 8 };
      public const string _messageId = "11b0eb17-c9cc-4bce-8ac9-90318c36cf7c";
      
      
      public static CheatingDrawCardCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override CheatingDrawCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CheatingDrawCardCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
    }
    
      
      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      /// <summary>
      /// Stored as uint, which is why the public property is marked not CLS-compliant.
      /// </summary>
      private uint tradingCardId_;
      
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }
      
      public const int OpponentFieldNumber = 2;
      private bool hasOpponent;
      private bool opponent_;
      
      public bool HasOpponent {
        get { return hasOpponent; }
      }
      public bool Opponent {
        get { return opponent_; }
      }
      

      
      /// <summary>
      /// Both fields are required, so a message missing either the card id or the opponent flag is
      /// not initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTradingCardId) return false;
          if (!hasOpponent) return false;
          return true;
        }
      }
      
      /// <summary>
      /// The names array is sorted by name, so field 1 uses index 1 ("tradingCardId") and field 2
      /// uses index 0 ("opponent").
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _cheatingDrawCardCmdFieldNames;
        if (hasTradingCardId) {
          output.WriteUInt32(1, field_names[1], TradingCardId);
        }
        if (hasOpponent) {
          output.WriteBool(2, field_names[0], Opponent);
        }
      }
      
      /// <summary>
      /// Same cache rule as the end-of-turn message. For example, tradingCardId 300 takes 1 tag
      /// byte plus a 2-byte varint, and opponent takes 2, for a total of 5.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTradingCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
          }
          if (hasOpponent) {
            size += pb::CodedOutputStream.ComputeBoolSize(2, Opponent);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Same presence-aware XOR scheme as the end-of-turn message, over the card id and opponent
      /// flag.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        if (hasOpponent) hash ^= opponent_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// A field counts as equal only when both sides agree on presence and, if it is present, on
      /// value.
      /// </summary>
      public override bool Equals(object obj) {
        GamesPlayingPublicProtocol.CheatingDrawCardCmd other = obj as GamesPlayingPublicProtocol.CheatingDrawCardCmd;
        if (other == null) return false;
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        if (hasOpponent != other.hasOpponent || (hasOpponent && !opponent_.Equals(other.opponent_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints in field-number order, so the card id comes before opponent, unlike the
      /// alphabetical name array.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        PrintField("opponent", hasOpponent, opponent_, writer);
      }
      
        /// <summary>
        /// Same parse path as the end-of-turn message: a fresh builder, a merge of the input, then
        /// BuildParsed.
        /// </summary>
        public static CheatingDrawCardCmd ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
        }
        public static CheatingDrawCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// Returns the instance unchanged. Immutability depends on builders copying before any
        /// write.
        /// </summary>
        private CheatingDrawCardCmd MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The returned builder starts by sharing this message rather than copying it.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(GamesPlayingPublicProtocol.CheatingDrawCardCmd prototype) {
          return new Builder(prototype);
        }
      }
    }
}

#endregion
