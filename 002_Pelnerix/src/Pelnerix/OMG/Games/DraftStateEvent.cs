/*
 * Defines an immutable protocol buffer message describing draft state (step, opening times,
 * refused gods, card lists, completed fights, tokens, bet, reward), plus a nested Fight message
 * for each finished fight. A message is produced by a Builder or by the ParseFrom overloads, which
 * merge bytes into a Builder and call BuildParsed. The static constructor creates the read-only
 * default instance and the name and tag tables. SerializedSize caches the total size and the body
 * size of each packed list, and WriteTo reads those cached sizes, so the size must be computed
 * before writing. Equality and hashing consider only fields whose presence flag is set, plus every
 * element of the repeated lists.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
#region Designer generated code
namespace Pelnerix.OMG.Games {
  public static partial class GamesDraftPublicProtocol {
    #region Messages
    public sealed partial class DraftStateEvent : pb::GeneratedMessageLite<DraftStateEvent, DraftStateEvent.Builder> {
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Fight : pb::GeneratedMessageLite<Fight, Fight.Builder> {
          /// <summary>
          /// Shared per-type tables: the frozen default instance, and the field names and wire tags
          /// used when writing fields by name.
          /// </summary>
          private static readonly Fight defaultInstance;
          private static readonly string[] _fightFieldNames;
          private static readonly uint[] _fightFieldTags;

          /// <summary>
          /// The constructor is private, so instances come only from code inside this class and its
          /// Builder.
          /// </summary>
          private Fight() {}
          public static Fight DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Fight DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Fight ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// Null here means the message carries no message identifier of its own.
          /// </summary>
          public override string MessageId {
            get { return null; }
          }
          
          /// <summary>
          /// Each field number constant is the number written into the wire tag by WriteTo and used
          /// by SerializedSize.
          /// </summary>
          public const int OpponentFieldNumber = 1;
          /// <summary>
          /// Each field pairs a value with a separate presence flag, so an explicitly sent "" or 0
          /// can be told apart from a field that was never set.
          /// </summary>
          private bool hasOpponent;
          private string opponent_ = "";
          public bool HasOpponent {
            get { return hasOpponent; }
          }
          public string Opponent {
            get { return opponent_; }
          }

          public const int WinFieldNumber = 2;
          private bool hasWin;
          private bool win_;
          public bool HasWin {
            get { return hasWin; }
          }
          public bool Win {
            get { return win_; }
          }

          public const int DurationInSecondsFieldNumber = 3;
          private bool hasDurationInSeconds;
          private uint durationInSeconds_;
          public bool HasDurationInSeconds {
            get { return hasDurationInSeconds; }
          }
          /// <summary>
          /// Marked non CLS-compliant only because the property exposes uint, which is not a CLS
          /// type.
          /// </summary>
          [global::System.CLSCompliant(false)]
          public uint DurationInSeconds {
            get { return durationInSeconds_; }
          }

          public const int TurnsFieldNumber = 4;
          private bool hasTurns;
          private uint turns_;
          public bool HasTurns {
            get { return hasTurns; }
          }
          [global::System.CLSCompliant(false)]
          public uint Turns {
            get { return turns_; }
          }

          public const int AllInFieldNumber = 5;
          private bool hasAllIn;
          private bool allIn_;
          public bool HasAllIn {
            get { return hasAllIn; }
          }
          public bool AllIn {
            get { return allIn_; }
          }

          /// <summary>
          /// TokensModification is a signed int32. Under protobuf varint encoding a negative value
          /// such as -3 is sign-extended and costs 10 bytes plus the tag, while 3 costs 1 byte plus
          /// the tag.
          /// </summary>
          public const int TokensModificationFieldNumber = 6;
          private bool hasTokensModification;
          private int tokensModification_;
          public bool HasTokensModification {
            get { return hasTokensModification; }
          }
          public int TokensModification {
            get { return tokensModification_; }
          }
          
          /// <summary>
          /// Opponent, Win, DurationInSeconds, Turns and TokensModification must all be present for
          /// the fight to count as initialized. AllIn is optional and is not checked.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasOpponent) return false;
              if (!hasWin) return false;
              if (!hasDurationInSeconds) return false;
              if (!hasTurns) return false;
              if (!hasTokensModification) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Fields are written in field-number order, and only when their flag is set. The second
          /// argument is an index into _fightFieldNames, not the field number.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _fightFieldNames;
            if (hasOpponent) {
              output.WriteString(1, field_names[2], Opponent);
            }
            if (hasWin) {
              output.WriteBool(2, field_names[5], Win);
            }
            if (hasDurationInSeconds) {
              output.WriteUInt32(3, field_names[1], DurationInSeconds);
            }
            if (hasTurns) {
              output.WriteUInt32(4, field_names[4], Turns);
            }
            if (hasAllIn) {
              output.WriteBool(5, field_names[0], AllIn);
            }
            if (hasTokensModification) {
              output.WriteInt32(6, field_names[3], TokensModification);
            }
          }
          
          /// <summary>
          /// -1 marks "not yet computed". The cache holds because a built message's fields have no
          /// setters and its lists are frozen.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
            
              size = 0;
              if (hasOpponent) {
                // A string costs one tag byte, a varint length and the UTF-8 bytes, so Opponent
                // "abc" adds 1 + 1 + 3 = 5 bytes.
                size += pb::CodedOutputStream.ComputeStringSize(1, Opponent);
              }
              if (hasWin) {
                size += pb::CodedOutputStream.ComputeBoolSize(2, Win);
              }
              if (hasDurationInSeconds) {
                // A uint32 is varint-encoded. DurationInSeconds 300 needs 2 data bytes plus 1 tag
                // byte, which is 3 bytes.
                size += pb::CodedOutputStream.ComputeUInt32Size(3, DurationInSeconds);
              }
              if (hasTurns) {
                size += pb::CodedOutputStream.ComputeUInt32Size(4, Turns);
              }
              if (hasAllIn) {
                size += pb::CodedOutputStream.ComputeBoolSize(5, AllIn);
              }
              if (hasTokensModification) {
                size += pb::CodedOutputStream.ComputeInt32Size(6, TokensModification);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          /// <summary>
          /// The hash starts from the runtime type and XORs in the hash of each present field, so
          /// unset fields do not affect it.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasOpponent) hash ^= opponent_.GetHashCode();
            if (hasWin) hash ^= win_.GetHashCode();
            if (hasDurationInSeconds) hash ^= durationInSeconds_.GetHashCode();
            if (hasTurns) hash ^= turns_.GetHashCode();
            if (hasAllIn) hash ^= allIn_.GetHashCode();
            if (hasTokensModification) hash ^= tokensModification_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Two fights are equal only if every presence flag matches and every present value is
          /// equal. A value whose flag is unset is ignored even if it differs.
          /// </summary>
          public override bool Equals(object obj) {
            Fight other = obj as Fight;
            if (other == null) return false;
            if (hasOpponent != other.hasOpponent || (hasOpponent && !opponent_.Equals(other.opponent_))) return false;
            if (hasWin != other.hasWin || (hasWin && !win_.Equals(other.win_))) return false;
            if (hasDurationInSeconds != other.hasDurationInSeconds || (hasDurationInSeconds && !durationInSeconds_.Equals(other.durationInSeconds_))) return false;
            if (hasTurns != other.hasTurns || (hasTurns && !turns_.Equals(other.turns_))) return false;
            if (hasAllIn != other.hasAllIn || (hasAllIn && !allIn_.Equals(other.allIn_))) return false;
            if (hasTokensModification != other.hasTokensModification || (hasTokensModification && !tokensModification_.Equals(other.tokensModification_))) return false;
            return true;
          }
          
        }
        
      }
      #endregion
      
      /// <summary>
      /// Runs once before the type is first used and builds the frozen default instance that
      /// DefaultInstance returns.
      /// </summary>
      static DraftStateEvent() {
        defaultInstance = new DraftStateEvent().MakeReadOnly();
        // The names are in alphabetical order, so a field's index differs from its field number.
        // For example, WriteTo reaches "step" through index 9 and "bet" through index 0.
        _draftStateEventFieldNames = new string[] { "bet", "currentGod", "deckTradingCards", "draftReward", "entrancePrice", "fightsDone", "godsRefused", "lastResultSeen", "pendingCards", "step", "times", "tokens", "tokensCountPerKama" };
        // Each tag is fieldNumber * 8 + wireType. Step is 1 * 8 + 0 = 8 (varint), times is 2 * 8 +
        // 2 = 18 (length-delimited), and draftReward is 13 * 8 + 2 = 106.
        _draftStateEventFieldTags = new uint[] { 80, 40, 50, 106, 24, 66, 34, 88, 58, 8, 18, 72, 96 };
        // Reading the outer class's Descriptor makes its static setup run before this message is
        // used. The comparison result is thrown away.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      
      /// <summary>
      /// Callers get a read-only view of pendingCards_, so they cannot change the message through
      /// this list.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> PendingCardsList {
        get { return pbc::Lists.AsReadOnly(pendingCards_); }
      }
      public int PendingCardsCount {
        get { return pendingCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetPendingCards(int index) {
        return pendingCards_[index];
      }
      
      /// <summary>
      /// Returns the backing list itself. Once MakeReadOnly has run on it, the list rejects
      /// changes.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight> FightsDoneList {
        get { return fightsDone_; }
      }
      public int FightsDoneCount {
        get { return fightsDone_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight GetFightsDone(int index) {
        return fightsDone_[index];
      }
      
      public bool HasTokens {
        get { return hasTokens; }
      }
      [global::System.CLSCompliant(false)]
      public uint Tokens {
        get { return tokens_; }
      }
      
      public bool HasBet {
        get { return hasBet; }
      }
      [global::System.CLSCompliant(false)]
      public uint Bet {
        get { return bet_; }
      }
      
      public bool HasLastResultSeen {
        get { return hasLastResultSeen; }
      }
      public bool LastResultSeen {
        get { return lastResultSeen_; }
      }
      
      public bool HasTokensCountPerKama {
        get { return hasTokensCountPerKama; }
      }
      [global::System.CLSCompliant(false)]
      public uint TokensCountPerKama {
        get { return tokensCountPerKama_; }
      }
      
      public bool HasDraftReward {
        get { return hasDraftReward; }
      }
      /// <summary>
      /// Returns the Reward default instance instead of null when no reward was stored. Use
      /// HasDraftReward to tell the two cases apart.
      /// </summary>
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward DraftReward {
        get { return draftReward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
      }
      
      /// <summary>
      /// Step is the only required scalar. Every element of times and fightsDone must also be
      /// initialized, so one Fight without an Opponent fails the whole message. DraftReward is not
      /// checked here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasStep) return false;
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime element in TimesList) {
            if (!element.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight element in FightsDoneList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Reading SerializedSize first is not just for its result. It fills the three packed-list
      /// size caches that the WritePackedUInt32Array calls below read, and those calls would
      /// otherwise get stale or unset lengths.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _draftStateEventFieldNames;
        if (hasStep) {
          // The enum is passed both as its int wire value and as the typed value. The int is what
          // gets written.
          output.WriteEnum(1, field_names[9], (int) Step, Step);
        }
        // A repeated message field writes one tagged entry per element, and nothing at all when
        // the list is empty.
        if (times_.Count > 0) {
          output.WriteMessageArray(2, field_names[10], times_);
        }
        if (hasEntrancePrice) {
          output.WriteUInt32(3, field_names[4], EntrancePrice);
        }
        if (godsRefused_.Count > 0) {
          // Packed lists are written as one tag, one length and the concatenated varints. The
          // length comes from the cache that SerializedSize filled.
          output.WritePackedUInt32Array(4, field_names[6], godsRefusedMemoizedSerializedSize, godsRefused_);
        }
        if (hasCurrentGod) {
          output.WriteUInt32(5, field_names[1], CurrentGod);
        }
        if (deckTradingCards_.Count > 0) {
          output.WritePackedUInt32Array(6, field_names[2], deckTradingCardsMemoizedSerializedSize, deckTradingCards_);
        }
        if (pendingCards_.Count > 0) {
          output.WritePackedUInt32Array(7, field_names[8], pendingCardsMemoizedSerializedSize, pendingCards_);
        }
        if (fightsDone_.Count > 0) {
          output.WriteMessageArray(8, field_names[5], fightsDone_);
        }
        if (hasTokens) {
          output.WriteUInt32(9, field_names[11], Tokens);
        }
        if (hasBet) {
          output.WriteUInt32(10, field_names[0], Bet);
        }
        if (hasLastResultSeen) {
          output.WriteBool(11, field_names[7], LastResultSeen);
        }
        if (hasTokensCountPerKama) {
          output.WriteUInt32(12, field_names[12], TokensCountPerKama);
        }
        if (hasDraftReward) {
          output.WriteMessage(13, field_names[3], DraftReward);
        }
      }
      
      /// <summary>
      /// Sums the encoded size of every present field in the same order as WriteTo, then caches the
      /// result. The packed-list body sizes are stored as side effects.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasStep) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Step);
          }
          // Each OpeningTime is counted separately, with its own tag and length prefix.
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime element in TimesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          if (hasEntrancePrice) {
            size += pb::CodedOutputStream.ComputeUInt32Size(3, EntrancePrice);
          }
          {
            // Packed block: dataSize is the sum of the varint sizes of the elements, without tags.
            int dataSize = 0;
            foreach (uint element in GodsRefusedList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (godsRefused_.Count != 0) {
              // The 1 is the single tag byte, since tags 34, 50 and 58 are below 128. For example,
              // GodsRefused [1, 300] gives dataSize 1 + 2 = 3, plus 1 length byte and 1 tag byte,
              // for 5 bytes in total. An empty list adds nothing.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            // Stored even when the list is empty, in which case it is 0. WriteTo skips empty
            // lists, so a zero is never written.
            godsRefusedMemoizedSerializedSize = dataSize;
          }
          if (hasCurrentGod) {
            size += pb::CodedOutputStream.ComputeUInt32Size(5, CurrentGod);
          }
          {
            int dataSize = 0;
            foreach (uint element in DeckTradingCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (deckTradingCards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            deckTradingCardsMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in PendingCardsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (pendingCards_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            pendingCardsMemoizedSerializedSize = dataSize;
          }
          // Each Fight adds its tag, a length varint and its own SerializedSize.
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight element in FightsDoneList) {
            size += pb::CodedOutputStream.ComputeMessageSize(8, element);
          }
          if (hasTokens) {
            size += pb::CodedOutputStream.ComputeUInt32Size(9, Tokens);
          }
          if (hasBet) {
            size += pb::CodedOutputStream.ComputeUInt32Size(10, Bet);
          }
          if (hasLastResultSeen) {
            size += pb::CodedOutputStream.ComputeBoolSize(11, LastResultSeen);
          }
          if (hasTokensCountPerKama) {
            size += pb::CodedOutputStream.ComputeUInt32Size(12, TokensCountPerKama);
          }
          if (hasDraftReward) {
            size += pb::CodedOutputStream.ComputeMessageSize(13, DraftReward);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Repeated elements are XORed in without regard to their position, so [1, 2] and [2, 1] hash
      /// the same. A repeated pair such as [5, 5] cancels out to no effect. This still agrees with
      /// Equals, because equal messages always produce equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasStep) hash ^= step_.GetHashCode();
        foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime i in times_)
          hash ^= i.GetHashCode();
        if (hasEntrancePrice) hash ^= entrancePrice_.GetHashCode();
        foreach (uint i in godsRefused_)
          hash ^= i.GetHashCode();
        if (hasCurrentGod) hash ^= currentGod_.GetHashCode();
        foreach (uint i in deckTradingCards_)
          hash ^= i.GetHashCode();
        foreach (uint i in pendingCards_)
          hash ^= i.GetHashCode();
        foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight i in fightsDone_)
          hash ^= i.GetHashCode();
        if (hasTokens) hash ^= tokens_.GetHashCode();
        if (hasBet) hash ^= bet_.GetHashCode();
        if (hasLastResultSeen) hash ^= lastResultSeen_.GetHashCode();
        if (hasTokensCountPerKama) hash ^= tokensCountPerKama_.GetHashCode();
        if (hasDraftReward) hash ^= draftReward_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Single fields compare by presence and then value. Repeated fields compare by count and
      /// then element by element in order, so the same cards in a different order make the messages
      /// unequal.
      /// </summary>
      public override bool Equals(object obj) {
        DraftStateEvent other = obj as DraftStateEvent;
        if (other == null) return false;
        if (hasStep != other.hasStep || (hasStep && !step_.Equals(other.step_))) return false;
        if(times_.Count != other.times_.Count) return false;
        for (int ix = 0; ix < times_.Count; ix++) {
          if(!times_[ix].Equals(other.times_[ix])) return false;
        }
        if (hasEntrancePrice != other.hasEntrancePrice || (hasEntrancePrice && !entrancePrice_.Equals(other.entrancePrice_))) return false;
        if(godsRefused_.Count != other.godsRefused_.Count) return false;
        for (int ix = 0; ix < godsRefused_.Count; ix++) {
          if(!godsRefused_[ix].Equals(other.godsRefused_[ix])) return false;
        }
        if (hasCurrentGod != other.hasCurrentGod || (hasCurrentGod && !currentGod_.Equals(other.currentGod_))) return false;
        if(deckTradingCards_.Count != other.deckTradingCards_.Count) return false;
        for (int ix = 0; ix < deckTradingCards_.Count; ix++) {
          if(!deckTradingCards_[ix].Equals(other.deckTradingCards_[ix])) return false;
        }
        if(pendingCards_.Count != other.pendingCards_.Count) return false;
        for (int ix = 0; ix < pendingCards_.Count; ix++) {
          if(!pendingCards_[ix].Equals(other.pendingCards_[ix])) return false;
        }
        if(fightsDone_.Count != other.fightsDone_.Count) return false;
        for (int ix = 0; ix < fightsDone_.Count; ix++) {
          if(!fightsDone_[ix].Equals(other.fightsDone_[ix])) return false;
        }
        if (hasTokens != other.hasTokens || (hasTokens && !tokens_.Equals(other.tokens_))) return false;
        if (hasBet != other.hasBet || (hasBet && !bet_.Equals(other.bet_))) return false;
        if (hasLastResultSeen != other.hasLastResultSeen || (hasLastResultSeen && !lastResultSeen_.Equals(other.lastResultSeen_))) return false;
        if (hasTokensCountPerKama != other.hasTokensCountPerKama || (hasTokensCountPerKama && !tokensCountPerKama_.Equals(other.tokensCountPerKama_))) return false;
        if (hasDraftReward != other.hasDraftReward || (hasDraftReward && !draftReward_.Equals(other.draftReward_))) return false;
        return true;
      }
      
      /// <summary>
      /// Writes a readable text form in field-number order. Single fields pass their presence flag,
      /// and repeated fields pass the whole list.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("step", hasStep, step_, writer);
        PrintField("times", times_, writer);
        PrintField("entrancePrice", hasEntrancePrice, entrancePrice_, writer);
        PrintField("godsRefused", godsRefused_, writer);
        PrintField("currentGod", hasCurrentGod, currentGod_, writer);
        PrintField("deckTradingCards", deckTradingCards_, writer);
        PrintField("pendingCards", pendingCards_, writer);
        PrintField("fightsDone", fightsDone_, writer);
        PrintField("tokens", hasTokens, tokens_, writer);
        PrintField("bet", hasBet, bet_, writer);
        PrintField("lastResultSeen", hasLastResultSeen, lastResultSeen_, writer);
        PrintField("tokensCountPerKama", hasTokensCountPerKama, tokensCountPerKama_, writer);
        PrintField("draftReward", hasDraftReward, draftReward_, writer);
      }
      #region MessageLite Members
      /// <summary>
      /// Every overload builds a fresh Builder, merges the input into it and calls BuildParsed. The
      /// overloads differ only in the input source and in whether an extension registry is
      /// supplied.
      /// </summary>
      public static DraftStateEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a varint length prefix first, so several messages can be read
      /// one after another from a single stream.
      /// </summary>
      public static DraftStateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static DraftStateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DraftStateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes all five repeated lists so the instance can be shared. It is called for the
      /// default instance in the static constructor.
      /// </summary>
      private DraftStateEvent MakeReadOnly() {
        times_.MakeReadOnly();
        godsRefused_.MakeReadOnly();
        deckTradingCards_.MakeReadOnly();
        pendingCards_.MakeReadOnly();
        fightsDone_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder copies this message into a new Builder through CreateBuilder(prototype), so
      /// edits produce a new message and leave this one unchanged.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DraftStateEvent prototype) {
        return new Builder(prototype);
      }
      #endregion
    }
    #endregion
    
  }
}
#endregion Designer generated code
