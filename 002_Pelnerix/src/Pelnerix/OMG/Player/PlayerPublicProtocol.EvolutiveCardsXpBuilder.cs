/*
 * Holds the builders for two card XP messages, and the complete message for a command that buys XP
 * for one card. EvolutiveCardXp carries two optional uint32 fields, a card id and an xp value.
 * EvolutiveCardsXpEvent carries an initial flag, a repeated list of EvolutiveCardXp entries and a
 * repeated list of uint32 trading card ids. Each builder keeps a result message and a read-only
 * flag, and shares an existing instance until its first write. That first write goes through
 * PrepareBuilder, which copies the shared instance into a fresh one. Parsing reads tags from a
 * coded stream and maps field names to tags when the input carries names instead of numbers.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class EvolutiveCardsXpEvent : pb::GeneratedMessageLite<EvolutiveCardsXpEvent, EvolutiveCardsXpEvent.Builder> {
      public static partial class Types {
        public sealed partial class EvolutiveCardXp : pb::GeneratedMessageLite<EvolutiveCardXp, EvolutiveCardXp.Builder> {
          
          /// <summary>
          /// The new builder starts from DefaultInstance, so everything in the message comes from
          /// the stream, and BuildParsed turns the builder's content into the result.
          /// </summary>
          public static EvolutiveCardXp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          
          /// <summary>
          /// Returns the same instance without doing any work, because this message has only scalar
          /// fields and no lists to freeze; the builder sets its own read-only flag around this
          /// call.
          /// </summary>
          private EvolutiveCardXp MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          /// <summary>
          /// The builder shares the prototype without copying it until a setter or merge calls
          /// PrepareBuilder.
          /// </summary>
          public static Builder CreateBuilder(EvolutiveCardXp prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardXp, Builder> {
            /// <summary>
            /// True while result may be shared with others: the default instance, a prototype, or a
            /// message already returned by BuildPartial. Every mutator checks it through
            /// PrepareBuilder before writing.
            /// </summary>
            private bool resultIsReadOnly;
            private EvolutiveCardXp result;
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            /// <summary>Construct a new builder</summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(EvolutiveCardXp cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Copy-on-write step. For example, new Builder() followed by SetXp(5) reaches here
            /// with the shared DefaultInstance, allocates a new message and merges the original
            /// into it; that merge returns at once because the original is the default. Only then
            /// is 5 stored. The flag must be cleared before MergeFrom, because MergeFrom calls
            /// PrepareBuilder itself and would otherwise recurse into another copy.
            /// </summary>
            private EvolutiveCardXp PrepareBuilder() {
              if (resultIsReadOnly) {
                EvolutiveCardXp original = result;
                result = new EvolutiveCardXp();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            /// <summary>
            /// Reads result directly, so checking initialization never forces a copy.
            /// </summary>
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override EvolutiveCardXp MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Points back at the shared default instead of wiping the current result, so any
            /// message already handed out by BuildPartial keeps its values.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A read-only result can be shared by both builders. A mutable one is copied through
            /// MergeFrom, so the two builders never write to the same object.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override EvolutiveCardXp DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance; }
            }
            
            /// <summary>
            /// After this, the returned message is treated as frozen. The next setter on this
            /// builder copies it first, so later edits do not change what the caller received.
            /// </summary>
            public override EvolutiveCardXp BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Takes the typed path when the message is the same type; any other message type goes
            /// to the base implementation.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is EvolutiveCardXp) {
                return MergeFrom((EvolutiveCardXp) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Only fields whose Has flag is set in other overwrite this builder; unset fields
            /// leave existing values alone. Example: with xp 10 here and other holding only card id
            /// 3, the result is card 3 with xp 10. The default instance is skipped because it has
            /// no fields set.
            /// </summary>
            public override Builder MergeFrom(EvolutiveCardXp other) {
              if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasEvolutiveCardId) {
                EvolutiveCardId = other.EvolutiveCardId;
              }
              if (other.HasXp) {
                Xp = other.Xp;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads until ReadTag reports no more input. A field seen twice keeps the last value
            /// read, since each case simply overwrites.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // Tag 0 with a name means the stream identifies fields by name. The name is looked
                // up with ordinal binary search, which only works if the names array is in ordinal
                // order, and unknown names are skipped as unknown fields.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardXpFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _evolutiveCardXpFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // A zero tag with no name cannot belong to any field and ends parsing with an
                    // error.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message early, leaving the rest of the stream to
                    // whoever reads the enclosing group.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  // Tag 8 is field 1 with varint wire type: (1 << 3) | 0. The Has flag is set from
                  // what ReadUInt32 returns.
                  case 8: {
                    result.hasEvolutiveCardId = input.ReadUInt32(ref result.evolutiveCardId_);
                    break;
                  }
                  // Tag 16 is field 2 with varint wire type: (2 << 3) | 0.
                  case 16: {
                    result.hasXp = input.ReadUInt32(ref result.xp_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            #region Properties
            /// <summary>
            /// Reports presence separately from the value, because a value of 0 can mean either
            /// unset or explicitly set to 0.
            /// </summary>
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
              result.hasEvolutiveCardId = true;
              result.evolutiveCardId_ = value;
              return this;
            }
            /// <summary>
            /// Resets the value to 0 along with the flag, so a cleared field matches a field that
            /// was never set.
            /// </summary>
            public Builder ClearEvolutiveCardId() {
              PrepareBuilder();
              result.hasEvolutiveCardId = false;
              result.evolutiveCardId_ = 0;
              return this;
            }
            
            public bool HasXp {
              get { return result.hasXp; }
            }
            [global::System.CLSCompliant(false)]
            public uint Xp {
              get { return result.Xp; }
              set { SetXp(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetXp(uint value) {
              PrepareBuilder();
              result.hasXp = true;
              result.xp_ = value;
              return this;
            }
            /// <summary>
            /// Like ClearEvolutiveCardId, it restores both the flag and the value to their unset
            /// state.
            /// </summary>
            public Builder ClearXp() {
              PrepareBuilder();
              result.hasXp = false;
              result.xp_ = 0;
              return this;
            }
            #endregion
            
          }
          /// <summary>
          /// Reading the outer class's Descriptor property forces that class's static
          /// initialization to run before this type is used; the comparison result itself is
          /// discarded.
          /// </summary>
          static EvolutiveCardXp() {
            object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
          }
        }
        
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardsXpEvent, Builder> {
        /// <summary>
        /// Same sharing rule as the nested builder: true while result may be shared, and cleared by
        /// PrepareBuilder before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private EvolutiveCardsXpEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>Construct a new builder</summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EvolutiveCardsXpEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Same copy-on-write step as the nested builder. Merging the shared instance appends its
        /// list items to the new instance's lists and copies Initial if it is set.
        /// </summary>
        private EvolutiveCardsXpEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            EvolutiveCardsXpEvent original = result;
            result = new EvolutiveCardsXpEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EvolutiveCardsXpEvent MessageBeingBuilt {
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
        
        public override EvolutiveCardsXpEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only so that later edits to lists or Initial copy the message
        /// first instead of changing the returned one.
        /// </summary>
        public override EvolutiveCardsXpEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EvolutiveCardsXpEvent) {
            return MergeFrom((EvolutiveCardsXpEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Initial is overwritten only when set in other, while both lists are appended to rather
        /// than replaced. Example: two CardXp entries here merged with one from other gives three.
        /// </summary>
        public override Builder MergeFrom(EvolutiveCardsXpEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasInitial) {
            Initial = other.Initial;
          }
          if (other.cardXp_.Count != 0) {
            result.cardXp_.Add(other.cardXp_);
          }
          if (other.tradingCardsUsed_.Count != 0) {
            result.tradingCardsUsed_.Add(other.tradingCardsUsed_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Each occurrence of a repeated field appends to the list, so a stream holding field 2
        /// three times yields three entries.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardsXpEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _evolutiveCardsXpEventFieldTags[field_ordinal];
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
                // Tag 8 is field 1, the bool, on varint wire type.
                result.hasInitial = input.ReadBool(ref result.initial_);
                break;
              }
              // Tag 18 is field 2 with length-delimited wire type: (2 << 3) | 2. Each embedded
              // EvolutiveCardXp is parsed using its default instance as the template.
              case 18: {
                input.ReadMessageArray(tag, field_name, result.cardXp_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.DefaultInstance, extensionRegistry);
                break;
              }
              // Field 3 is accepted both unpacked (tag 24, one varint per tag) and packed (tag 26,
              // a length-delimited run of varints); ReadUInt32Array is given the tag so it can
              // read either form.
              case 24:
              case 26: {
                input.ReadUInt32Array(tag, field_name, result.tradingCardsUsed_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Properties
        public bool HasInitial {
          get { return result.hasInitial; }
        }
        public bool Initial {
          get { return result.Initial; }
          set { SetInitial(value); }
        }
        public Builder SetInitial(bool value) {
          PrepareBuilder();
          result.hasInitial = true;
          result.initial_ = value;
          return this;
        }
        public Builder ClearInitial() {
          PrepareBuilder();
          result.hasInitial = false;
          result.initial_ = false;
          return this;
        }
        
        /// <summary>
        /// Calls PrepareBuilder before returning the list, so the caller edits this builder's own
        /// copy and never a shared message. The count and index getters below read result without
        /// copying.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> CardXpList {
          get { return PrepareBuilder().cardXp_; }
        }
        public int CardXpCount {
          get { return result.CardXpCount; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp GetCardXp(int index) {
          return result.GetCardXp(index);
        }
        /// <summary>
        /// The index must already exist in the list. The null check runs before PrepareBuilder, so
        /// a rejected argument does not trigger a copy.
        /// </summary>
        public Builder SetCardXp(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.cardXp_[index] = value;
          return this;
        }
        /// <summary>
        /// Stores the message built from builderForValue, not the builder itself.
        /// </summary>
        public Builder SetCardXp(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.cardXp_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCardXp(global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.cardXp_.Add(value);
          return this;
        }
        public Builder AddCardXp(global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.cardXp_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every item of values to the list; unlike AddCardXp, there is no per-item null
        /// check here.
        /// </summary>
        public Builder AddRangeCardXp(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.EvolutiveCardsXpEvent.Types.EvolutiveCardXp> values) {
          PrepareBuilder();
          result.cardXp_.Add(values);
          return this;
        }
        public Builder ClearCardXp() {
          PrepareBuilder();
          result.cardXp_.Clear();
          return this;
        }
        
        /// <summary>
        /// Like CardXpList, it copies a shared result before exposing the list so that edits stay
        /// inside this builder.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardsUsedList {
          get { return PrepareBuilder().tradingCardsUsed_; }
        }
        public int TradingCardsUsedCount {
          get { return result.TradingCardsUsedCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCardsUsed(int index) {
          return result.GetTradingCardsUsed(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardsUsed(int index, uint value) {
          PrepareBuilder();
          result.tradingCardsUsed_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCardsUsed(uint value) {
          PrepareBuilder();
          result.tradingCardsUsed_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCardsUsed(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCardsUsed_.Add(values);
          return this;
        }
        public Builder ClearTradingCardsUsed() {
          PrepareBuilder();
          result.tradingCardsUsed_.Clear();
          return this;
        }
        #endregion
        
      }
      
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EvolutiveCardBuyXpCmd : pb::GeneratedMessageLite<EvolutiveCardBuyXpCmd, EvolutiveCardBuyXpCmd.Builder> {
      /// <summary>
      /// A fixed identifier string that MessageId returns for every instance of this command.
      /// </summary>
      public const string _messageId = "22813c57-297d-4662-8b31-17f0c18df113";
      
      /// <summary>
      /// The field number used by WriteTo and SerializedSize. Tag 8 in the tags array below is this
      /// number shifted left by 3, with varint wire type 0.
      /// </summary>
      public const int EvolutiveCardIdFieldNumber = 1;
      /// <summary>
      /// The single shared empty instance that new builders start from and that DefaultInstance
      /// returns.
      /// </summary>
      private static readonly EvolutiveCardBuyXpCmd defaultInstance = new EvolutiveCardBuyXpCmd();
      /// <summary>
      /// Indexed in step with the tags array: the name at position i maps to the tag at position i.
      /// </summary>
      private static readonly string[] _evolutiveCardBuyXpCmdFieldNames = new string[] { "evolutiveCardId" };
      private static readonly uint[] _evolutiveCardBuyXpCmdFieldTags = new uint[] { 8 };
      private bool hasEvolutiveCardId;
      private uint evolutiveCardId_;
      /// <summary>
      /// -1 means the size has not been computed yet. Any other value is the cached size from the
      /// first call to SerializedSize.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Private, so outside code obtains instances only through DefaultInstance, parsing or a
      /// builder.
      /// </summary>
      private EvolutiveCardBuyXpCmd() { }
      
      public static EvolutiveCardBuyXpCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override EvolutiveCardBuyXpCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override EvolutiveCardBuyXpCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasEvolutiveCardId {
        get { return hasEvolutiveCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint EvolutiveCardId {
        get { return evolutiveCardId_; }
      }
      
      /// <summary>
      /// The card id is the only required field, so an instance without it fails this check.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasEvolutiveCardId) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes field 1 only when it is set, passing both the number and the name so that a stream
      /// which writes names can use them.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _evolutiveCardBuyXpCmdFieldNames;
        if (hasEvolutiveCardId) {
          output.WriteUInt32(1, field_names[0], EvolutiveCardId);
        }
      }
      
      /// <summary>
      /// Caching is possible because nothing in this class changes the field after construction.
      /// For example, card id 5 gives 1 tag byte plus 1 varint byte, so 2; card id 300 needs two
      /// varint bytes, so 3.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasEvolutiveCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, EvolutiveCardId);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Mixes in the value only when it is set, matching Equals, where unset instances compare
      /// equal whatever their stored value.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasEvolutiveCardId) hash ^= evolutiveCardId_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match before values are compared. An unset id and an id explicitly set to 0
      /// are therefore not equal.
      /// </summary>
      public override bool Equals(object obj) {
        EvolutiveCardBuyXpCmd other = obj as EvolutiveCardBuyXpCmd;
        if (other == null) return false;
        if (hasEvolutiveCardId != other.hasEvolutiveCardId || (hasEvolutiveCardId && !evolutiveCardId_.Equals(other.evolutiveCardId_))) return false;
        return true;
      }
      
      /// <summary>
      /// Prints the field only when present, using the name from the names array.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("evolutiveCardId", hasEvolutiveCardId, evolutiveCardId_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload merges its input into a builder started from DefaultInstance and
      /// finishes with BuildParsed.
      /// </summary>
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first and then only that many bytes, so several messages can
      /// be read one after another from one stream.
      /// </summary>
      public static EvolutiveCardBuyXpCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EvolutiveCardBuyXpCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
    }
    
    #endregion
    
  }
  
}
#endregion Designer generated code
