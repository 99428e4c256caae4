/*
 * Defines the Fight record nested in DraftStateEvent (printing, parse entry points and builder)
 * and the builder for DraftStateEvent itself, on the Google.ProtocolBuffers lite runtime. Bytes
 * enter through a ParseFrom overload, which creates a fresh Builder, lets its MergeFrom loop read
 * each tag straight into the fields of the builder's result, and finishes with BuildParsed. Each
 * builder shares an existing message until its first write, and PrepareBuilder copies that message
 * before anything changes. Fight values reach a DraftStateEvent through its fightsDone_ list (tag
 * 66), and the outer builder's parse loop reads them with Fight.DefaultInstance as the prototype.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  public static partial class GamesDraftPublicProtocol {

  #region Messages
    public sealed partial class DraftStateEvent : pb::GeneratedMessageLite<DraftStateEvent, DraftStateEvent.Builder> {
      public static partial class Types {
        public sealed partial class Fight : pb::GeneratedMessageLite<Fight, Fight.Builder> {
          /// <summary>
          /// Writes each field with its presence flag so PrintField can decide what to print for
          /// unset fields; fields come out in declaration order, not the alphabetical order of
          /// _fightFieldNames.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("opponent", hasOpponent, opponent_, writer);
            PrintField("win", hasWin, win_, writer);
            PrintField("durationInSeconds", hasDurationInSeconds, durationInSeconds_, writer);
            PrintField("turns", hasTurns, turns_, writer);
            PrintField("allIn", hasAllIn, allIn_, writer);
            PrintField("tokensModification", hasTokensModification, tokensModification_, writer);
          }

          /// <summary>
          /// Every ParseFrom and ParseDelimitedFrom overload follows the same path: a new empty
          /// Builder, one MergeFrom over the whole input, then BuildParsed to produce the message.
          /// </summary>
          public static Fight ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static Fight ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static Fight ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static Fight ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static Fight ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static Fight ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// The delimited form reads a varint length prefix first and consumes only that many
          /// bytes, so several Fight messages can be read one after another from the same stream.
          /// </summary>
          public static Fight ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static Fight ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static Fight ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static Fight ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Returns the same instance without freezing anything; immutability is kept by the
          /// builders' resultIsReadOnly flag, which stops them writing into an instance once it has
          /// been handed out.
          /// </summary>
          private Fight MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          /// <summary>
          /// The new builder starts out sharing this instance, so calling ToBuilder costs nothing
          /// until a setter or merge forces a copy.
          /// </summary>
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Fight prototype) {
            return new Builder(prototype);
          }
          
          /// <summary>
          /// defaultInstance is assigned here first, so the name and tag tables below are filled in
          /// during the same type initialization, before any parse can look them up.
          /// </summary>
          static Fight() {
            defaultInstance = new Fight().MakeReadOnly();
            // Kept in ordinal sorted order because the parse loop finds names with
            // Array.BinarySearch using StringComparer.Ordinal; adding a name out of order would
            // break those lookups.
            _fightFieldNames = new string[] { "allIn", "durationInSeconds", "opponent", "tokensModification", "turns", "win" };
            // Parallel to the names above, each value is field number times eight plus wire type:
            // "opponent" at index 2 maps to 10, which is field 1 with wire type 2
            // (length-delimited), and "win" maps to 16, field 2 as a varint.
            _fightFieldTags = new uint[] { 40, 24, 10, 48, 32, 16 };
            // The comparison result is thrown away; reading Descriptor forces the static setup of
            // GamesDraftPublicProtocol to run before this type is used.
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Fight, Builder> {
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Starts by sharing DefaultInstance with the flag set, so an unused builder never
            /// allocates a Fight.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Shares cloneFrom without copying it; the read-only flag makes the first mutation
            /// copy it, so the prototype never changes.
            /// </summary>
            internal Builder(Fight cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// True while result may be shared with callers or with DefaultInstance; every mutator
            /// checks it through PrepareBuilder before writing.
            /// </summary>
            private bool resultIsReadOnly;
            private Fight result;
            
            /// <summary>
            /// Copy-on-write step: on the first write it swaps in a fresh Fight and merges the
            /// shared one into it, so any later write changes only the private copy.
            /// </summary>
            private Fight PrepareBuilder() {
              if (resultIsReadOnly) {
                Fight original = result;
                result = new Fight();
                resultIsReadOnly = false;
                // The flag is cleared before this merge because MergeFrom calls PrepareBuilder
                // again; with the flag still set, that inner call would start the copy over.
                MergeFrom(original);
              }
              return result;
            }
            
            /// <summary>
            /// Reads result without PrepareBuilder, so checking a builder that still shares a
            /// message causes no copy.
            /// </summary>
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Going through PrepareBuilder means the base class always receives a private,
            /// writable instance.
            /// </summary>
            protected override Fight MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Drops any copy and goes back to sharing DefaultInstance, so the next write allocates
            /// a new Fight.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            /// <summary>
            /// A shared result can be shared again safely; a private one is copied field by field
            /// through MergeFrom so the two builders do not write into the same object.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override Fight DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight.DefaultInstance; }
            }
            
            /// <summary>
            /// Marks the result as shared before returning it, so a later setter on this builder
            /// copies first and the returned message stays unchanged.
            /// </summary>
            public override Fight BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Fight values take the typed merge; any other message type goes to the base class.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Fight) {
                return MergeFrom((Fight) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Copies only fields whose presence flag is set in other, overwriting this builder's
            /// values; unset fields in other leave current values untouched.
            /// </summary>
            public override Builder MergeFrom(Fight other) {
              // Merging the default instance changes nothing, so this returns before
              // PrepareBuilder and avoids an allocation.
              if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasOpponent) {
                Opponent = other.Opponent;
              }
              if (other.HasWin) {
                Win = other.Win;
              }
              if (other.HasDurationInSeconds) {
                DurationInSeconds = other.DurationInSeconds;
              }
              if (other.HasTurns) {
                Turns = other.Turns;
              }
              if (other.HasAllIn) {
                AllIn = other.AllIn;
              }
              if (other.HasTokensModification) {
                TokensModification = other.TokensModification;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            /// <summary>
            /// Reads tags until ReadTag returns false, writing each known field straight into
            /// result; a later occurrence of a field replaces the earlier value.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              // Needed before the loop because the cases write into result's fields directly
              // instead of going through the setters.
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A tag of 0 together with a name comes from a reader that identifies fields by
                // name; the name is turned into the numeric tag, so "turns" becomes 32.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_fightFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _fightFieldTags[field_ordinal];
                  else {
                    // Unknown names go to ParseUnknownField and the loop carries on, so they never
                    // reach the case 0 throw.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // Tag 0 can only arrive here without a usable name, and 0 is never a valid field
                  // tag.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is being read as a group inside
                    // an outer message; any other unknown tag is passed on.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  // The Read* calls return whether a value was read, and that result becomes the
                  // presence flag, so a failed read leaves the field marked as unset.
                  case 10: {
                    result.hasOpponent = input.ReadString(ref result.opponent_);
                    break;
                  }
                  case 16: {
                    result.hasWin = input.ReadBool(ref result.win_);
                    break;
                  }
                  case 24: {
                    result.hasDurationInSeconds = input.ReadUInt32(ref result.durationInSeconds_);
                    break;
                  }
                  case 32: {
                    result.hasTurns = input.ReadUInt32(ref result.turns_);
                    break;
                  }
                  case 40: {
                    result.hasAllIn = input.ReadBool(ref result.allIn_);
                    break;
                  }
                  // Field 6 is a signed int32, unlike the uint32 counters above, so negative
                  // values are kept.
                  case 48: {
                    result.hasTokensModification = input.ReadInt32(ref result.tokensModification_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            public bool HasOpponent {
              get { return result.hasOpponent; }
            }
            public string Opponent {
              get { return result.Opponent; }
              set { SetOpponent(value); }
            }
            /// <summary>
            /// The null check runs before PrepareBuilder, so a rejected value does not cause a
            /// copy.
            /// </summary>
            public Builder SetOpponent(string value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasOpponent = true;
              result.opponent_ = value;
              return this;
            }
            public Builder ClearOpponent() {
              PrepareBuilder();
              result.hasOpponent = false;
              // Clearing resets both the flag and the stored value, so HasOpponent goes false and
              // later reads of Opponent see the reset string.
              result.opponent_ = "";
              return this;
            }
            
            public bool HasWin {
              get { return result.hasWin; }
            }
            public bool Win {
              get { return result.Win; }
              set { SetWin(value); }
            }
            public Builder SetWin(bool value) {
              PrepareBuilder();
              result.hasWin = true;
              result.win_ = value;
              return this;
            }
            public Builder ClearWin() {
              PrepareBuilder();
              result.hasWin = false;
              result.win_ = false;
              return this;
            }
            
            public bool HasDurationInSeconds {
              get { return result.hasDurationInSeconds; }
            }
            /// <summary>
            /// uint is not CLS-compliant, which is why the unsigned accessors here and below carry
            /// this attribute.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public uint DurationInSeconds {
              get { return result.DurationInSeconds; }
              set { SetDurationInSeconds(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetDurationInSeconds(uint value) {
              PrepareBuilder();
              result.hasDurationInSeconds = true;
              result.durationInSeconds_ = value;
              return this;
            }
            public Builder ClearDurationInSeconds() {
              PrepareBuilder();
              result.hasDurationInSeconds = false;
              result.durationInSeconds_ = 0;
              return this;
            }
            
            public bool HasTurns {
              get { return result.hasTurns; }
            }
            [global::System.CLSCompliant(false)]
            public uint Turns {
              get { return result.Turns; }
              set { SetTurns(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetTurns(uint value) {
              PrepareBuilder();
              result.hasTurns = true;
              result.turns_ = value;
              return this;
            }
            public Builder ClearTurns() {
              PrepareBuilder();
              result.hasTurns = false;
              result.turns_ = 0;
              return this;
            }
            
            public bool HasAllIn {
              get { return result.hasAllIn; }
            }
            public bool AllIn {
              get { return result.AllIn; }
              set { SetAllIn(value); }
            }
            public Builder SetAllIn(bool value) {
              PrepareBuilder();
              result.hasAllIn = true;
              result.allIn_ = value;
              return this;
            }
            public Builder ClearAllIn() {
              PrepareBuilder();
              result.hasAllIn = false;
              result.allIn_ = false;
              return this;
            }
            
            public bool HasTokensModification {
              get { return result.hasTokensModification; }
            }
            public int TokensModification {
              get { return result.TokensModification; }
              set { SetTokensModification(value); }
            }
            public Builder SetTokensModification(int value) {
              PrepareBuilder();
              result.hasTokensModification = true;
              result.tokensModification_ = value;
              return this;
            }
            public Builder ClearTokensModification() {
              PrepareBuilder();
              result.hasTokensModification = false;
              result.tokensModification_ = 0;
              return this;
            }
          }
        }
        
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DraftStateEvent, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Works like Fight.Builder: it shares DefaultInstance or a prototype until PrepareBuilder
        /// copies it on the first write.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(DraftStateEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        private bool resultIsReadOnly;
        private DraftStateEvent result;
        
        /// <summary>
        /// The same copy-on-write step as in Fight.Builder; the flag is cleared before the merge so
        /// the recursive PrepareBuilder inside MergeFrom does nothing.
        /// </summary>
        private DraftStateEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            DraftStateEvent original = result;
            result = new DraftStateEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override DraftStateEvent MessageBeingBuilt {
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
        
        public override DraftStateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// After this returns, the next write on this builder copies first, so the message handed
        /// out keeps its values.
        /// </summary>
        public override DraftStateEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DraftStateEvent) {
            return MergeFrom((DraftStateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Scalar fields set in other overwrite this builder's values, repeated lists are appended,
        /// and the nested reward is merged rather than replaced.
        /// </summary>
        public override Builder MergeFrom(DraftStateEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasStep) {
            Step = other.Step;
          }
          // Appending means merging two events that each hold two opening times gives four, not
          // two; duplicates are kept.
          if (other.times_.Count != 0) {
            result.times_.Add(other.times_);
          }
          if (other.HasEntrancePrice) {
            EntrancePrice = other.EntrancePrice;
          }
          if (other.godsRefused_.Count != 0) {
            result.godsRefused_.Add(other.godsRefused_);
          }
          if (other.HasCurrentGod) {
            CurrentGod = other.CurrentGod;
          }
          if (other.deckTradingCards_.Count != 0) {
            result.deckTradingCards_.Add(other.deckTradingCards_);
          }
          if (other.pendingCards_.Count != 0) {
            result.pendingCards_.Add(other.pendingCards_);
          }
          if (other.fightsDone_.Count != 0) {
            result.fightsDone_.Add(other.fightsDone_);
          }
          if (other.HasTokens) {
            Tokens = other.Tokens;
          }
          if (other.HasBet) {
            Bet = other.Bet;
          }
          if (other.HasLastResultSeen) {
            LastResultSeen = other.LastResultSeen;
          }
          if (other.HasTokensCountPerKama) {
            TokensCountPerKama = other.TokensCountPerKama;
          }
          // MergeDraftReward combines fields from both rewards, so fields set only in the current
          // reward survive.
          if (other.HasDraftReward) {
            MergeDraftReward(other.DraftReward);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// The same tag loop as Fight's, over this message's own name and tag tables; repeated
        /// fields grow with each occurrence instead of being replaced.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // Resolves a field name to its tag through _draftStateEventFieldNames, which must
              // therefore stay in ordinal sorted order.
              int field_ordinal = global::System.Array.BinarySearch(_draftStateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _draftStateEventFieldTags[field_ordinal];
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
              // Field 1 is read as an enum through the DraftStep map; if ReadEnum returns false,
              // step and its flag stay as they were and the raw value in unknown is dropped.
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.DraftStep>())) {
                  result.step_ = (global::Pelnerix.OMG.Games.Common.DraftStep) enumValue.Number;
                  result.hasStep = true;
                }
                break;
              }
              // Field 2 as length-delimited messages: each occurrence adds one OpeningTime parsed
              // with that type's DefaultInstance as the prototype.
              case 18: {
                input.ReadMessageArray(tag, field_name, result.times_, global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                result.hasEntrancePrice = input.ReadUInt32(ref result.entrancePrice_);
                break;
              }
              // Field 4 is accepted both as single varints (tag 32) and as a packed
              // length-delimited block (tag 34); ReadUInt32Array appends values from either form.
              case 32:
              case 34: {
                input.ReadUInt32Array(tag, field_name, result.godsRefused_);
                break;
              }
              case 40: {
                result.hasCurrentGod = input.ReadUInt32(ref result.currentGod_);
                break;
              }
              case 48:
              case 50: {
                input.ReadUInt32Array(tag, field_name, result.deckTradingCards_);
                break;
              }
              case 56:
              case 58: {
                input.ReadUInt32Array(tag, field_name, result.pendingCards_);
                break;
              }
              // Field 8 adds one Fight per occurrence, so fightsDone_ keeps the order in which
              // fights appear in the input.
              case 66: {
                input.ReadMessageArray(tag, field_name, result.fightsDone_, global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight.DefaultInstance, extensionRegistry);
                break;
              }
              case 72: {
                result.hasTokens = input.ReadUInt32(ref result.tokens_);
                break;
              }
              case 80: {
                result.hasBet = input.ReadUInt32(ref result.bet_);
                break;
              }
              case 88: {
                result.hasLastResultSeen = input.ReadBool(ref result.lastResultSeen_);
                break;
              }
              case 96: {
                result.hasTokensCountPerKama = input.ReadUInt32(ref result.tokensCountPerKama_);
                break;
              }
              // Field 13 is a nested Reward message; it is assembled in a separate builder and
              // stored back once that message has been read.
              case 106: {
                global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                // Seeding the builder with the reward already held makes a second occurrence of
                // field 13 merge into the first instead of replacing it.
                if (result.hasDraftReward) {
                  subBuilder.MergeFrom(DraftReward);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial is used so that an incomplete reward does not throw here.
                DraftReward = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Fields
        
        public bool HasStep {
          get { return result.hasStep; }
        }
        public global::Pelnerix.OMG.Games.Common.DraftStep Step {
          get { return result.Step; }
          set { SetStep(value); }
        }
        /// <summary>
        /// DraftStep is a value type, so unlike SetOpponent there is no null check.
        /// </summary>
        public Builder SetStep(global::Pelnerix.OMG.Games.Common.DraftStep value) {
          PrepareBuilder();
          result.hasStep = true;
          result.step_ = value;
          return this;
        }
        public Builder ClearStep() {
          PrepareBuilder();
          result.hasStep = false;
          // Clearing resets the flag and puts INTRODUCTION_VIDEO back as the stored value, which
          // Step may return after a clear.
          result.step_ = global::Pelnerix.OMG.Games.Common.DraftStep.INTRODUCTION_VIDEO;
          return this;
        }
        #endregion
      }
    }
    #endregion
    
  }
}

#endregion Designer generated code
