/*
 * Defines Protocol Buffers lite messages for three game messages: a card-play error event with an
 * int card id and a Uuid error, an end-of-turn command with no fields, and a start-of-turn event
 * with four required int fields. Each builder keeps a result instance and a resultIsReadOnly flag
 * and works copy-on-write: PrepareBuilder swaps a shared instance for a private copy before any
 * write, and BuildPartial hands the instance out and marks it shared again. Parsing reads tags
 * from a coded input stream. When the stream reports tag 0 with a field name, the tag is recovered
 * by binary search over a sorted name array with a parallel tag array. Serialized sizes are
 * computed once per instance and cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesPlayingPublicProtocol {
    public sealed partial class PlayCardErrorEvent : pb::GeneratedMessageLite<PlayCardErrorEvent, PlayCardErrorEvent.Builder> {
      public static Builder CreateBuilder() { return new Builder(); }
       public override PlayCardErrorEvent.Builder ToBuilder() { return CreateBuilder(this); }
       public override PlayCardErrorEvent.Builder CreateBuilderForType() { return new Builder(); }
       public static PlayCardErrorEvent.Builder CreateBuilder(PlayCardErrorEvent prototype) {
         return new Builder(prototype);
       }
    
       /// <summary>
       /// Reading the outer class's Descriptor forces that class's static initialization to run
       /// before this message type is used; the comparison result itself is thrown away.
       /// </summary>
       static PlayCardErrorEvent() {
         object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
       }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
       public sealed partial class Builder : pb::GeneratedBuilderLite<PlayCardErrorEvent, Builder> {
         /// <summary>
         /// True while result may be shared with others (the default instance, a prototype or an
         /// already built message), so it must not be written; PrepareBuilder clears it after
         /// making a private copy.
         /// </summary>
         private bool resultIsReadOnly;
         private PlayCardErrorEvent result;
         protected override PlayCardErrorEvent.Builder ThisBuilder {
           get { return this; }
         }
         /// <summary>
         /// Starts on the shared default instance, so nothing is allocated until the first write
         /// goes through PrepareBuilder.
         /// </summary>
         public Builder() {
           result = PlayCardErrorEvent.DefaultInstance;
           resultIsReadOnly = true;
         }
         /// <summary>
         /// Shares cloneFrom instead of copying it; the first mutation copies it, which leaves the
         /// prototype unchanged.
         /// </summary>
         internal Builder(PlayCardErrorEvent cloneFrom) {
           result = cloneFrom;
           resultIsReadOnly = true;
         }
    
         /// <summary>
         /// The flag must be cleared before MergeFrom(original), because MergeFrom calls
         /// PrepareBuilder again and would otherwise loop. If original is the default instance,
         /// MergeFrom returns at once and the fresh instance stays empty.
         /// </summary>
         private PlayCardErrorEvent PrepareBuilder() {
           if (resultIsReadOnly) {
             PlayCardErrorEvent original = result;
             result = new PlayCardErrorEvent();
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
        
        /// <summary>
        /// Base-class code that writes fields goes through this property, so every such access
        /// first forces the private copy.
        /// </summary>
        protected override PlayCardErrorEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
    
         /// <summary>
         /// Resets by pointing back at the shared default instead of clearing fields one by one;
         /// the next setter copies again.
         /// </summary>
         public override PlayCardErrorEvent.Builder Clear() {
           result = PlayCardErrorEvent.DefaultInstance;
           resultIsReadOnly = true;
           return this;
         }
    
         /// <summary>
         /// A shared result can be shared by the clone too. A private result is copied field by
         /// field, so the two builders never write to the same instance.
         /// </summary>
         public override PlayCardErrorEvent.Builder Clone() {
           if (resultIsReadOnly) {
             return new Builder(result);
           } else {
             return new Builder().MergeFrom(result);
           }
         }
    
         public override PlayCardErrorEvent DefaultInstanceForType {
           get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardErrorEvent.DefaultInstance; }
         }
    
         /// <summary>
         /// Returns the message without checking IsInitialized. Setting the flag means any later
         /// setter on this builder copies first, so the returned message is not changed afterwards.
         /// </summary>
         public override PlayCardErrorEvent BuildPartial() {
           if (resultIsReadOnly) {
             return result;
           }
           resultIsReadOnly = true;
           return result.MakeReadOnly();
         }
    
         /// <summary>
         /// Typed messages take the field-wise path below; anything else falls back to the base
         /// class's generic merge.
         /// </summary>
         public override PlayCardErrorEvent.Builder MergeFrom(pb::IMessageLite other) {
           if (other is PlayCardErrorEvent) {
             return MergeFrom((PlayCardErrorEvent) other);
           } else {
             base.MergeFrom(other);
             return this;
           }
         }
    
         /// <summary>
         /// The default instance has no fields set, so merging it is skipped. CardId from other
         /// overwrites ours. Error is merged through MergeError, so a set Error combines with ours
         /// instead of replacing it.
         /// </summary>
         public override PlayCardErrorEvent.Builder MergeFrom(PlayCardErrorEvent other) {
           if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardErrorEvent.DefaultInstance) return this;
           PrepareBuilder();
           if (other.HasCardId) {
             CardId = other.CardId;
           }
           if (other.HasError) {
             MergeError(other.Error);
           }
           return this;
         }
    
         public override PlayCardErrorEvent.Builder MergeFrom(pb::ICodedInputStream input) {
           return MergeFrom(input, pb::ExtensionRegistry.Empty);
         }
    
         /// <summary>
         /// Loops until ReadTag reports the end of input, or until an end-group tag returns control
         /// to an enclosing group parse.
         /// </summary>
         public override PlayCardErrorEvent.Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
           PrepareBuilder();
           uint tag;
           string field_name;
           while (input.ReadTag(out tag, out field_name)) {
             // For name-based input, _playCardErrorEventFieldNames must stay sorted ordinally for
             // BinarySearch, with _playCardErrorEventFieldTags in the same order. A name that is
             // not found is handed to ParseUnknownField and the loop moves on.
             if(tag == 0 && field_name != null) {
               int field_ordinal = global::System.Array.BinarySearch(_playCardErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
               if(field_ordinal >= 0)
                 tag = _playCardErrorEventFieldTags[field_ordinal];
               else {
                 ParseUnknownField(input, extensionRegistry, tag, field_name);
                 continue;
               }
             }
             // A tag is (field number << 3) | wire type: 8 is field 1 as a varint (1<<3|0), and 18
             // is field 2 length-delimited (2<<3|2).
             switch (tag) {
               case 0: {
                 // A tag of 0 that survived the name lookup cannot name any field, so the input is
                 // rejected.
                 throw pb::InvalidProtocolBufferException.InvalidTag();
               }
               default: {
                 if (pb::WireFormat.IsEndGroupTag(tag)) {
                   return this;
                 }
                 // Unrecognised tags are passed to ParseUnknownField instead of failing, so input
                 // carrying extra fields can still be read.
                 ParseUnknownField(input, extensionRegistry, tag, field_name);
                 break;
               }
               case 8: {
                 // ReadInt32 writes straight into result.cardId_ and its return value becomes the
                 // presence flag.
                 result.hasCardId = input.ReadInt32(ref result.cardId_);
                 break;
               }
               case 18: {
                 // An existing Error is loaded into the sub-builder first, so a repeated field 2
                 // merges into the earlier value instead of replacing it.
                 global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                 if (result.hasError) {
                   subBuilder.MergeFrom(Error);
                 }
                 input.ReadMessage(subBuilder, extensionRegistry);
                 // BuildPartial accepts the nested Uuid even if it lacks required fields; checking
                 // is left to the outer build.
                 Error = subBuilder.BuildPartial();
                 break;
               }
             }
           }
           
           return this;
         }
         
         
         public bool HasCardId {
           get { return result.hasCardId; }
         }
         
         
         /// <summary>
         /// The getter reads result directly without PrepareBuilder, so reading never triggers a
         /// copy.
         /// </summary>
         public int CardId {
           get { return result.CardId; }
           set { SetCardId(value); }
         }
         
         /// <summary>
         /// PrepareBuilder runs before the write so a shared or already built instance is never
         /// changed.
         /// </summary>
         public PlayCardErrorEvent.Builder SetCardId(int value) {
           PrepareBuilder();
           result.hasCardId = true;
           result.cardId_ = value;
           return this;
         }
         
         /// <summary>
         /// Clearing sets the flag to false and the value back to 0, so HasCardId tells an explicit
         /// 0 apart from an unset field.
         /// </summary>
         public PlayCardErrorEvent.Builder ClearCardId() {
           PrepareBuilder();
           result.hasCardId = false;
           result.cardId_ = 0;
           return this;
         }
         
         public bool HasError {
           get { return result.hasError; }
         }
         
         
         public global::Pelnerix.Spin.CommonMessages.Uuid Error {
           get { return result.Error; }
           set { SetError(value); }
         }
         
         /// <summary>
         /// Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched.
         /// </summary>
         public PlayCardErrorEvent.Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
           pb::ThrowHelper.ThrowIfNull(value, "value");
           PrepareBuilder();
           result.hasError = true;
           result.error_ = value;
           return this;
         }
         /// <summary>
         /// Stores builderForValue.Build() rather than the builder itself, so only the values
         /// present at this call are kept.
         /// </summary>
         public PlayCardErrorEvent.Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
           pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
           PrepareBuilder();
           result.hasError = true;
           result.error_ = builderForValue.Build();
           return this;
         }
         /// <summary>
         /// Merges only when a non-default Error is already set. For example, if field A of the
         /// existing Error is set and value sets field B, the result carries both. Otherwise value
         /// is stored as is. Either way hasError becomes true.
         /// </summary>
         public PlayCardErrorEvent.Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
           pb::ThrowHelper.ThrowIfNull(value, "value");
           PrepareBuilder();
           if (result.hasError &&
               result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
             result.error_ =
               global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
           } else {
             result.error_ = value;
           }
           result.hasError = true;
           return this;
         }
         /// <summary>
         /// Clears the reference as well as the flag, so no old Uuid is kept reachable from this
         /// message.
         /// </summary>
         public PlayCardErrorEvent.Builder ClearError() {
           PrepareBuilder();
           result.hasError = false;
           result.error_ = null;
           return this;
         }
       }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EndOfTurnCmd : pb::GeneratedMessageLite<EndOfTurnCmd, EndOfTurnCmd.Builder> {
      /// <summary>
      /// Fixed identifier that MessageId returns for this message type.
      /// </summary>
      public const string _messageId = "82744888-a080-4676-9d9e-f3ef61a25bac";
      /// <summary>
      /// Built once and shared; builders start from it and merges skip it by reference comparison.
      /// </summary>
      private static readonly EndOfTurnCmd defaultInstance = new EndOfTurnCmd().MakeReadOnly();
      /// <summary>
      /// Both arrays are empty, so any field name met while parsing is treated as unknown.
      /// </summary>
      private static readonly string[] _endOfTurnCmdFieldNames = new string[] {  };
      private static readonly uint[] _endOfTurnCmdFieldTags = new uint[] {  };
      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize fills it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private EndOfTurnCmd() { }
      
      public static EndOfTurnCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EndOfTurnCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EndOfTurnCmd ThisMessage {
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
      /// With no fields there is nothing to write; the size is still read, which fills the cache.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      /// <summary>
      /// Always 0: an end-of-turn command carries no payload, only its message type.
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
      /// The hash depends only on the type, so every instance has the same hash, which matches
      /// Equals treating every instance as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// With no fields, any two EndOfTurnCmd instances are equal; only null or another type gives
      /// false.
      /// </summary>
      public override bool Equals(object obj) {
        EndOfTurnCmd other = obj as EndOfTurnCmd;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      /// <summary>
      /// Each ParseFrom overload creates a fresh builder, merges the input into it and finishes
      /// with BuildParsed. IsInitialized is always true here, so no required-field check applies.
      /// </summary>
      public static EndOfTurnCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a length prefix first, so several messages can follow one another
      /// in one stream.
      /// </summary>
      public static EndOfTurnCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndOfTurnCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// No mutable state to lock down, so the instance itself is returned.
      /// </summary>
      private EndOfTurnCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EndOfTurnCmd prototype) {
        return new Builder(prototype);
      }
      
      static EndOfTurnCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EndOfTurnCmd, Builder> {
        private bool resultIsReadOnly;
        private EndOfTurnCmd result;
        protected override EndOfTurnCmd.Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = EndOfTurnCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EndOfTurnCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Same copy-on-write as the other builder; with no fields, the copy only gives the builder
        /// a private instance.
        /// </summary>
        private EndOfTurnCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            EndOfTurnCmd original = result;
            result = new EndOfTurnCmd();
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
        
        protected override EndOfTurnCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override EndOfTurnCmd.Builder Clear() {
          result = EndOfTurnCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        public override EndOfTurnCmd.Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override EndOfTurnCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnCmd.DefaultInstance; }
        }
        
        public override EndOfTurnCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override EndOfTurnCmd.Builder MergeFrom(pb::IMessageLite other) {
          if (other is EndOfTurnCmd) {
            return MergeFrom((EndOfTurnCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// No fields to copy, but PrepareBuilder still runs, so result becomes a private instance
        /// rather than the shared default.
        /// </summary>
        public override EndOfTurnCmd.Builder MergeFrom(EndOfTurnCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.EndOfTurnCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override EndOfTurnCmd.Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// There are no known tags, so every tag except 0 and end-group goes to ParseUnknownField.
        /// </summary>
        public override EndOfTurnCmd.Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_endOfTurnCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endOfTurnCmdFieldTags[field_ordinal];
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
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class StartOfTurnEvent : pb::GeneratedMessageLite<StartOfTurnEvent, StartOfTurnEvent.Builder> {
      public const string _messageId = "2357619c-e9d4-43a7-b90a-d0b0998a3dd9";
      private static readonly StartOfTurnEvent defaultInstance = new StartOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Names are sorted ordinally for BinarySearch, and each tag sits at its name's index: 32 =
      /// field 4, 16 = field 2, 24 = field 3, 8 = field 1, all with varint wire type 0.
      /// </summary>
      private static readonly string[] _startOfTurnEventFieldNames = new string[] { "maxActionPointsForTurn", "playerIndex", "realActionPoints", "turn" };
      private static readonly uint[] _startOfTurnEventFieldTags = new uint[] { 32, 16, 24, 8 };
      private int memoizedSerializedSize = -1;
      
      private StartOfTurnEvent() { }
      
      public static StartOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override StartOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override StartOfTurnEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Each field pairs a has-flag with its value, so an unset field and a field explicitly set
      /// to 0 stay distinct.
      /// </summary>
      public const int TurnFieldNumber = 1;
      private bool hasTurn;
      private int turn_;
      public bool HasTurn {
        get { return hasTurn; }
      }
      public int Turn {
        get { return turn_; }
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
      
      public const int RealActionPointsFieldNumber = 3;
      private bool hasRealActionPoints;
      private int realActionPoints_;
      public bool HasRealActionPoints {
        get { return hasRealActionPoints; }
      }
      public int RealActionPoints {
        get { return realActionPoints_; }
      }
      
      public const int MaxActionPointsForTurnFieldNumber = 4;
      private bool hasMaxActionPointsForTurn;
      private int maxActionPointsForTurn_;
      public bool HasMaxActionPointsForTurn {
        get { return hasMaxActionPointsForTurn; }
      }
      public int MaxActionPointsForTurn {
        get { return maxActionPointsForTurn_; }
      }
      
      /// <summary>
      /// All four fields are required: if any one is unset, IsInitialized is false, and parsing
      /// through BuildParsed then fails instead of returning a half-filled message.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasTurn) return false;
          if (!hasPlayerIndex) return false;
          if (!hasRealActionPoints) return false;
          if (!hasMaxActionPointsForTurn) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Fields are written in field-number order, but field_names is in sorted-name order, so turn
      /// uses index 3, playerIndex 1, realActionPoints 2 and maxActionPointsForTurn 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _startOfTurnEventFieldNames;
        if (hasTurn) {
          output.WriteInt32(1, field_names[3], Turn);
        }
        if (hasPlayerIndex) {
          output.WriteInt32(2, field_names[1], PlayerIndex);
        }
        if (hasRealActionPoints) {
          output.WriteInt32(3, field_names[2], RealActionPoints);
        }
        if (hasMaxActionPointsForTurn) {
          output.WriteInt32(4, field_names[0], MaxActionPointsForTurn);
        }
      }
      
      /// <summary>
      /// Each set field adds its tag size plus its varint size; for example, turn = 5 costs 1 tag
      /// byte plus 1 value byte, so 2. Unset fields add nothing.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasTurn) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, Turn);
          }
          if (hasPlayerIndex) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerIndex);
          }
          if (hasRealActionPoints) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, RealActionPoints);
          }
          if (hasMaxActionPointsForTurn) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, MaxActionPointsForTurn);
          }
          // The size is cached here, and WriteTo reads this same value before writing.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Int32 hashes are the value itself, so turn = 1 and playerIndex = 2 give the type hash ^ 1
      /// ^ 2. Unset fields are left out.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTurn) hash ^= turn_.GetHashCode();
        if (hasPlayerIndex) hash ^= playerIndex_.GetHashCode();
        if (hasRealActionPoints) hash ^= realActionPoints_.GetHashCode();
        if (hasMaxActionPointsForTurn) hash ^= maxActionPointsForTurn_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence and value must both match, so a field set to 0 is unequal to the same field left
      /// unset.
      /// </summary>
      public override bool Equals(object obj) {
        StartOfTurnEvent other = obj as StartOfTurnEvent;
        if (other == null) return false;
        if (hasTurn != other.hasTurn || (hasTurn && !turn_.Equals(other.turn_))) return false;
        if (hasPlayerIndex != other.hasPlayerIndex || (hasPlayerIndex && !playerIndex_.Equals(other.playerIndex_))) return false;
        if (hasRealActionPoints != other.hasRealActionPoints || (hasRealActionPoints && !realActionPoints_.Equals(other.realActionPoints_))) return false;
        if (hasMaxActionPointsForTurn != other.hasMaxActionPointsForTurn || (hasMaxActionPointsForTurn && !maxActionPointsForTurn_.Equals(other.maxActionPointsForTurn_))) return false;
        return true;
      }
      
      /// <summary>
      /// Each field's has-flag is passed along with its value, so PrintField can tell an unset
      /// field from one holding 0.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("turn", hasTurn, turn_, writer);
        PrintField("playerIndex", hasPlayerIndex, playerIndex_, writer);
        PrintField("realActionPoints", hasRealActionPoints, realActionPoints_, writer);
        PrintField("maxActionPointsForTurn", hasMaxActionPointsForTurn, maxActionPointsForTurn_, writer);
      }
      /// <summary>
      /// Parses the bytes and finishes with BuildParsed, so the four required-field checks in
      /// IsInitialized apply to the result.
      /// </summary>
      public static StartOfTurnEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
    }
    #endregion
    
  }
}
