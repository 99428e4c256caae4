/*
 * Defines a protocol-buffers lite message that carries a player account's state as sixteen fields:
 * scalar values, two nested messages, and four repeated lists. The message measures its own
 * encoded size, caches the result, and compares and hashes itself only over fields that are set.
 * Instances are made through the nested Builder, and the ParseFrom helpers also go through it. The
 * Builder shares a read-only message until the first write, copies it at that point, and freezes
 * it again when the message is built. A static constructor creates the frozen default instance and
 * the sorted field name and tag tables.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
  #region PlayerAccountLoadedEvent

      public sealed partial class PlayerAccountLoadedEvent : pb::GeneratedMessageLite<PlayerAccountLoadedEvent, PlayerAccountLoadedEvent.Builder> {
        
        /// <summary>
        /// Returns the number of bytes this message occupies on the wire, using the protobuf varint
        /// and length-delimited size rules for each field that is set or non-empty.
        /// </summary>
        public override int SerializedSize {
          get {
            // A value of -1 means the size has not been computed yet; any other value is cached
            // and returned as is.
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasNickName) {
              size += pb::CodedOutputStream.ComputeStringSize(1, NickName);
            }
            if (hasSeasonRank) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, SeasonRank);
            }
            if (hasTutorialStep) {
              size += pb::CodedOutputStream.ComputeInt32Size(3, TutorialStep);
            }
            if (hasKamas) {
              size += pb::CodedOutputStream.ComputeInt32Size(4, Kamas);
            }
            if (hasSelectedCardBack) {
              size += pb::CodedOutputStream.ComputeUInt32Size(5, SelectedCardBack);
            }
            {
              // The int lists are encoded packed: all elements go under one tag as a single
              // length-delimited block.
              int dataSize = 0;
              foreach (int element in GodDecksUnlockedList) {
                dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
              }
              size += dataSize;
              // An empty list writes nothing, so neither the tag nor the length is counted.
              // Example: elements 1 and 300 take 1 and 2 bytes, so dataSize is 3, and 1 tag byte
              // plus 1 length byte gives 5.
              if (godDecksUnlocked_.Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
              }
              // The payload length is kept so that writing can emit the block length without
              // walking the list again.
              godDecksUnlockedMemoizedSerializedSize = dataSize;
            }
            if (hasClientPrefs) {
              size += pb::CodedOutputStream.ComputeMessageSize(7, ClientPrefs);
            }
            if (hasFragments) {
              size += pb::CodedOutputStream.ComputeInt32Size(8, Fragments);
            }
            if (hasWheelTokens) {
              size += pb::CodedOutputStream.ComputeInt32Size(9, WheelTokens);
            }
            {
              int dataSize = 0;
              foreach (int element in TutorialBlocksList) {
                dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
              }
              size += dataSize;
              if (tutorialBlocks_.Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
              }
              tutorialBlocksMemoizedSerializedSize = dataSize;
            }
            if (hasAdmin) {
              size += pb::CodedOutputStream.ComputeBoolSize(AdminFieldNumber, Admin);
            }
            // Deck entries are not packed, so each element is counted with its own tag and length
            // prefix.
            foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo element in DecksList) {
              size += pb::CodedOutputStream.ComputeMessageSize(DecksFieldNumber, element);
            }
            if (hasAccountType) {
              size += pb::CodedOutputStream.ComputeStringSize(AccountTypeFieldNumber, AccountType);
            }
            {
              int dataSize = 0;
              foreach (int element in SeasonsToRewardList) {
                dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
              }
              size += dataSize;
              if (seasonsToReward_.Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
              }
              seasonsToRewardMemoizedSerializedSize = dataSize;
            }
            if (hasHash) {
              size += pb::CodedOutputStream.ComputeInt32Size(HashFieldNumber, Hash);
            }
            if (hasFirstDraft) {
              size += pb::CodedOutputStream.ComputeBoolSize(FirstDraftFieldNumber, FirstDraft);
            }
            // Caches the total. Later calls return it without recounting, so it goes stale if
            // fields change after the first call.
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Starts from the type's hash and XORs in each set field. Unset fields add nothing, which
        /// keeps the hash consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasNickName) hash ^= NickName.GetHashCode();
          if (hasSeasonRank) hash ^= SeasonRank.GetHashCode();
          if (hasTutorialStep) hash ^= TutorialStep.GetHashCode();
          if (hasKamas) hash ^= Kamas.GetHashCode();
          if (hasSelectedCardBack) hash ^= SelectedCardBack.GetHashCode();
          // Because list elements are XORed, order does not affect the hash. Two equal elements
          // cancel out, so [5, 5] hashes like an empty list, although Equals still tells them
          // apart.
          foreach(int i in godDecksUnlocked_)
            hash ^= i.GetHashCode();
          if (hasClientPrefs) hash ^= ClientPrefs.GetHashCode();
          if (hasFragments) hash ^= Fragments.GetHashCode();
          if (hasWheelTokens) hash ^= WheelTokens.GetHashCode();
          foreach(int i in tutorialBlocks_)
            hash ^= i.GetHashCode();
          if (hasAdmin) hash ^= Admin.GetHashCode();
          foreach(Pelnerix.OMG.Player.PlayerPublicProtocol.DeckInfo i in decks_)
            hash ^= i.GetHashCode();
          if (hasAccountType) hash ^= AccountType.GetHashCode();
          foreach(int i in seasonsToReward_)
            hash ^= i.GetHashCode();
          if (hasHash) hash ^= Hash.GetHashCode();
          if (hasFirstDraft) hash ^= FirstDraft.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Two messages are equal only if every field has the same presence flag and, where set,
        /// the same value. Lists must match in length and then element by element in order.
        /// </summary>
        public override bool Equals(object obj) {
          PlayerAccountLoadedEvent other = obj as PlayerAccountLoadedEvent;
          // Any non-message argument, including null, fails the cast and compares unequal.
          if (other == null) return false;
          if (hasNickName != other.hasNickName || (hasNickName && !nickName_.Equals(other.nickName_))) return false;
          if (hasSeasonRank != other.hasSeasonRank || (hasSeasonRank && !seasonRank_.Equals(other.seasonRank_))) return false;
          if (hasTutorialStep != other.hasTutorialStep || (hasTutorialStep && !tutorialStep_.Equals(other.tutorialStep_))) return false;
          if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
          if (hasSelectedCardBack != other.hasSelectedCardBack || (hasSelectedCardBack && !selectedCardBack_.Equals(other.selectedCardBack_))) return false;
          if(godDecksUnlocked_.Count != other.godDecksUnlocked_.Count) return false;
          for (int ix=0; ix < godDecksUnlocked_.Count; ix++) {
            if(!godDecksUnlocked_[ix].Equals(other.godDecksUnlocked_[ix])) return false;
          }
          if (hasClientPrefs != other.hasClientPrefs || (hasClientPrefs && !clientPrefs_.Equals(other.clientPrefs_))) return false;
          if (hasFragments != other.hasFragments || (hasFragments && !fragments_.Equals(other.fragments_))) return false;
          if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
          if(tutorialBlocks_.Count != other.tutorialBlocks_.Count) return false;
          for (int ix=0; ix < tutorialBlocks_.Count; ix++) {
            if(!tutorialBlocks_[ix].Equals(other.tutorialBlocks_[ix])) return false;
          }
          if (hasAdmin != other.hasAdmin || (hasAdmin && !admin_.Equals(other.admin_))) return false;
          if(decks_.Count != other.decks_.Count) return false;
          for (int ix=0; ix < decks_.Count; ix++) {
            if(!decks_[ix].Equals(other.decks_[ix])) return false;
          }
          if (hasAccountType != other.hasAccountType || (hasAccountType && !accountType_.Equals(other.accountType_))) return false;
          if(seasonsToReward_.Count != other.seasonsToReward_.Count) return false;
          for (int ix=0; ix < seasonsToReward_.Count; ix++) {
            if(!seasonsToReward_[ix].Equals(other.seasonsToReward_[ix])) return false;
          }
          if (hasHash != other.hasHash || (hasHash && !hash_.Equals(other.hash_))) return false;
          if (hasFirstDraft != other.hasFirstDraft || (hasFirstDraft && !firstDraft_.Equals(other.firstDraft_))) return false;
          return true;
        }
        
        /// <summary>
        /// Writes each field as text in declaration order. The repeated fields are passed without a
        /// presence flag because they have none.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("nickName", hasNickName, nickName_, writer);
          PrintField("seasonRank", hasSeasonRank, seasonRank_, writer);
          PrintField("tutorialStep", hasTutorialStep, tutorialStep_, writer);
          PrintField("kamas", hasKamas, kamas_, writer);
          PrintField("selectedCardBack", hasSelectedCardBack, selectedCardBack_, writer);
          PrintField("godDecksUnlocked", godDecksUnlocked_, writer);
          PrintField("clientPrefs", hasClientPrefs, clientPrefs_, writer);
          PrintField("fragments", hasFragments, fragments_, writer);
          PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
          PrintField("tutorialBlocks", tutorialBlocks_, writer);
          PrintField("admin", hasAdmin, admin_, writer);
          PrintField("decks", decks_, writer);
          PrintField("accountType", hasAccountType, accountType_, writer);
          PrintField("seasonsToReward", seasonsToReward_, writer);
          PrintField("hash", hasHash, hash_, writer);
          PrintField("firstDraft", hasFirstDraft, firstDraft_, writer);
        }
        #region MessageLite Methods
        /// <summary>
        /// Every ParseFrom overload creates a fresh Builder, merges the input into it, and returns
        /// the frozen message from BuildParsed.
        /// </summary>
        public static PlayerAccountLoadedEvent ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a length-prefixed message, so several messages can be read one after another from
        /// the same stream.
        /// </summary>
        public static PlayerAccountLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PlayerAccountLoadedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes the four repeated lists so that later list changes fail, and returns this so the
        /// call can be chained in the static constructor and BuildPartial.
        /// </summary>
        private PlayerAccountLoadedEvent MakeReadOnly() {
          godDecksUnlocked_.MakeReadOnly();
          tutorialBlocks_.MakeReadOnly();
          decks_.MakeReadOnly();
          seasonsToReward_.MakeReadOnly();
          return this;
        }
        
        /// <summary>
        /// CreateBuilder(prototype) and ToBuilder start from an existing message without copying
        /// it; copying waits until the first write.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PlayerAccountLoadedEvent prototype) {
          return new Builder(prototype);
        }
        #endregion

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadedEvent, Builder> {
          /// <summary>
          /// While true, result may be shared with the default instance, a prototype, or an already
          /// built message, so it must not be changed in place.
          /// </summary>
          private bool resultIsReadOnly;
          private PlayerAccountLoadedEvent result;
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          public Builder() {
			// A new builder shares the default instance until the first write, so creating one
			// that is never changed allocates no message.
			result = DefaultInstance;
			resultIsReadOnly = true;
          }
          internal Builder(PlayerAccountLoadedEvent cloneFrom) {
			result = cloneFrom;
			resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Copy-on-write: before the first change, result is replaced by a fresh message filled
          /// from the shared one.
          /// </summary>
          private PlayerAccountLoadedEvent PrepareBuilder() {
            if (resultIsReadOnly) {
              PlayerAccountLoadedEvent original = result;
              result = new PlayerAccountLoadedEvent();
              // The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder
              // itself; with the flag still true it would recurse again and again.
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// Gives the base class access to the mutable message, copying it first if it is still
          /// shared.
          /// </summary>
          protected override PlayerAccountLoadedEvent MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Goes back to the shared default instance without allocating. Any earlier edits are
          /// dropped.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          /// <summary>
          /// A shared result can be shared again by the clone. A private, mutable one must be
          /// copied through MergeFrom so that the two builders do not change each other's message.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override PlayerAccountLoadedEvent DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.DefaultInstance; }
          }
          
          /// <summary>
          /// Freezes the result and hands it out. Any later edit on this builder goes through
          /// PrepareBuilder and copies first, so the returned message stays unchanged.
          /// </summary>
          public override PlayerAccountLoadedEvent BuildPartial() {
            if (resultIsReadOnly) {
              // A second build without edits in between returns the same instance.
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Messages of this exact type use the typed merge. Any other message type falls to the
          /// base implementation.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PlayerAccountLoadedEvent) {
              return MergeFrom((PlayerAccountLoadedEvent) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(PlayerAccountLoadedEvent other) {
            // Merging the default instance changes nothing, so it returns before PrepareBuilder
            // and the copy that might otherwise be made.
            if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadedEvent.DefaultInstance) return this;
            PrepareBuilder();
            // Scalar fields set in other overwrite the values here. Fields not set in other keep
            // their current values.
            if (other.HasNickName) {
              NickName = other.NickName;
            }
            if (other.HasSeasonRank) {
              // Nested messages are merged field by field through MergeSeasonRank rather than
              // replaced.
              MergeSeasonRank(other.SeasonRank);
            }
            if (other.HasTutorialStep) {
              TutorialStep = other.TutorialStep;
            }
            if (other.HasKamas) {
              Kamas = other.Kamas;
            }
            if (other.HasSelectedCardBack) {
              SelectedCardBack = other.SelectedCardBack;
            }
            // Repeated lists are appended, not replaced. Example: tutorial blocks [1, 2] here and
            // [3] in other give [1, 2, 3].
            if (other.godDecksUnlocked_.Count != 0) {
              result.godDecksUnlocked_.Add(other.godDecksUnlocked_);
            }
            if (other.HasClientPrefs) {
              MergeClientPrefs(other.ClientPrefs);
            }
            if (other.HasFragments) {
              Fragments = other.Fragments;
            }
            if (other.HasWheelTokens) {
              WheelTokens = other.WheelTokens;
            }
            if (other.tutorialBlocks_.Count != 0) {
              result.tutorialBlocks_.Add(other.tutorialBlocks_);
            }
            if (other.HasAdmin) {
              Admin = other.Admin;
            }
            if (other.decks_.Count != 0) {
              result.decks_.Add(other.decks_);
            }
            if (other.HasAccountType) {
              AccountType = other.AccountType;
            }
            if (other.seasonsToReward_.Count != 0) {
              result.seasonsToReward_.Add(other.seasonsToReward_);
            }
            if (other.HasHash) {
              Hash = other.Hash;
            }
            if (other.HasFirstDraft) {
              FirstDraft = other.FirstDraft;
            }
            return this;
          }
          
          /// <summary>
          /// Stream input is merged with the empty extension registry, so no extensions are
          /// recognized.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
        }
        static PlayerAccountLoadedEvent() {
          // The default instance is frozen once and shared by every builder that has not been
          // written to.
          defaultInstance = new PlayerAccountLoadedEvent().MakeReadOnly();
          // Names are in alphabetical order, and the tag array beside them lines up index by
          // index.
          _playerAccountLoadedEventFieldNames = new string[] { "accountType", "admin", "clientPrefs", "decks", "firstDraft", "fragments", "godDecksUnlocked", "hash", "kamas", "nickName", "seasonRank", "seasonsToReward", "selectedCardBack", "tutorialBlocks", "tutorialStep", "wheelTokens" };
          // Each tag is the field number shifted left three bits, ORed with the wire type. For
          // example, nickName's 10 is field 1 with type 2, length-delimited, and tutorialStep's 24
          // is field 3 with type 0, varint.
          _playerAccountLoadedEventFieldTags = new uint[] { 106, 88, 58, 98, 128, 64, 50, 120, 32, 10, 18, 114, 40, 82, 24, 72 };
          // The comparison result is discarded; the only effect of this line comes from reading
          // the outer class's Descriptor property.
          object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
        }
      }
      
      #endregion
      
  }
  #endregion
  
}

#endregion Designer generated code
