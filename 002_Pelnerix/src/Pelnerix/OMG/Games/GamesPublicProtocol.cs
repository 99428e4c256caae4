/*
 * Defines DungeonRewardsEvent, a protocol-buffers lite message with a required victory flag, a
 * required OwnDofusDestroyed integer and a repeated list of Chest sub-messages, each of which
 * pairs a required ChestType with a required Reward. Instances are immutable once built: readers
 * use the Has/value getters, and the static ParseFrom overloads feed bytes, streams or coded input
 * into a fresh builder before building the message. Chest's Builder shares a read-only message
 * until the first change, then copies it into a private mutable one, and BuildPartial freezes that
 * copy again. Serialized size is computed once per instance and cached.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region the public namespace of the protocol GamesPublicProtocol
  public static partial class GamesPublicProtocol {

    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DungeonRewardsEvent : pb::GeneratedMessageLite<DungeonRewardsEvent, global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Builder> {
      private DungeonRewardsEvent() { }
      /// <summary>
      /// Fixed identifier that MessageId returns for this message type; the nested Chest returns
      /// null there.
      /// </summary>
      public const string _messageId = "025b045a-a17c-4d78-974d-0169ce429ff0";
      public const int VictoryFieldNumber = 1;
      /// <summary>
      /// Set only when victory was supplied. Because of this flag, an explicit false differs from
      /// "absent" in IsInitialized, Equals, GetHashCode and WriteTo.
      /// </summary>
      private bool hasVictory;
      private bool victory_ = false;
      public bool HasVictory {
        get { return hasVictory; }
      }
      public bool Victory {
        get { return victory_; }
      }
      
      public const int OwnDofusDestroyedFieldNumber = 2;
      private bool hasOwnDofusDestroyed;
      private int ownDofusDestroyed_ = 0;
      public bool HasOwnDofusDestroyed {
        get { return hasOwnDofusDestroyed; }
      }
      public int OwnDofusDestroyed {
        get { return ownDofusDestroyed_; }
      }
      
      public const int ChestsFieldNumber = 3;
      /// <summary>
      /// PopsicleList stays writable while a message is being filled and is frozen by MakeReadOnly,
      /// so a built message's ChestsList cannot be changed through the IList it hands out.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest> chests_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest>();
      public scg::IList<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest> ChestsList {
        get { return chests_; }
      }
      public int ChestsCount {
        get { return chests_.Count; }
      }
      public global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest GetChests(int index) {
        return chests_[index];
      }
      
      /// <summary>
      /// -1 marks "not yet computed"; any real size is 0 or more, so the sentinel cannot clash with
      /// a valid value.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private static readonly DungeonRewardsEvent defaultInstance = new DungeonRewardsEvent().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal sort order so that a field name can be looked up by binary search during
      /// parsing; WriteTo and the tags array below are indexed in this same order.
      /// </summary>
      private static readonly string[] _dungeonRewardsEventFieldNames = new string[] { "chests", "ownDofusDestroyed", "victory" };
      /// <summary>
      /// Wire tags are (field number &lt;&lt; 3) | wire type. For example, victory is 1&lt;&lt;3|0
      /// = 8 (varint), ownDofusDestroyed is 2&lt;&lt;3|0 = 16, and chests is 3&lt;&lt;3|2 = 26
      /// (length-delimited).
      /// </summary>
      private static readonly uint[] _dungeonRewardsEventFieldTags = new uint[] { 26, 16, 8 };
      
      public static DungeonRewardsEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override DungeonRewardsEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override DungeonRewardsEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Both scalar fields are required, and each chest must itself be initialized. An empty chest
      /// list passes, so a message with victory and ownDofusDestroyed set and no chests is valid.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasVictory) return false;
          if (!hasOwnDofusDestroyed) return false;
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest element in ChestsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _dungeonRewardsEventFieldNames;
        // Index 2 is "victory" in the alphabetically sorted name array, not the field number; only
        // fields whose has-flag is set are written.
        if (hasVictory) {
          output.WriteBool(1, field_names[2], Victory);
        }
        if (hasOwnDofusDestroyed) {
          output.WriteInt32(2, field_names[1], OwnDofusDestroyed);
        }
        // The repeated field is written only when non-empty, so an empty list adds no bytes.
        if (chests_.Count > 0) {
          output.WriteMessageArray(3, field_names[0], chests_);
        }
      }
      
      /// <summary>
      /// Caching is sound because a built message does not change. The first call sums the
      /// per-field sizes, for example a tag byte plus one value byte for a present bool, and later
      /// calls return the stored total.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasVictory) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Victory);
          }
          if (hasOwnDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, OwnDofusDestroyed);
          }
          // Each chest is counted as a length-delimited field 3, which adds the tag, the length
          // prefix and the chest's own serialized size.
          foreach (global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest element in ChestsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Values are XOR-combined onto the type's hash and only when present. XOR ignores the order
      /// of the chests, which still keeps equal messages hashing equal because Equals compares the
      /// lists element by element.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasVictory) hash ^= victory_.GetHashCode();
        if (hasOwnDofusDestroyed) hash ^= ownDofusDestroyed_.GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest i in chests_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        DungeonRewardsEvent other = obj as DungeonRewardsEvent;
        if (other == null) return false;
        // Presence must match first; the values are compared only when both sides have the field,
        // so unset fields holding defaults never cause a mismatch.
        if (hasVictory != other.hasVictory || (hasVictory && !victory_.Equals(other.victory_))) return false;
        if (hasOwnDofusDestroyed != other.hasOwnDofusDestroyed || (hasOwnDofusDestroyed && !ownDofusDestroyed_.Equals(other.ownDofusDestroyed_))) return false;
        // Chest lists must match in length and then position by position, so the same chests in a
        // different order are not equal.
        if(chests_.Count != other.chests_.Count) return false;
        for(int ix=0; ix < chests_.Count; ix++)
          if(!chests_[ix].Equals(other.chests_[ix])) return false;
        return true;
      }
      
      /// <summary>
      /// Fields are printed by name, with the presence flag passed along alongside each scalar
      /// value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("victory", hasVictory, victory_, writer);
        PrintField("ownDofusDestroyed", hasOwnDofusDestroyed, ownDofusDestroyed_, writer);
        PrintField("chests", chests_, writer);
      }

      
      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload follows the same path: a new builder
      /// merges the input and then BuildParsed produces the message. The delimited variants first
      /// read a length prefix from the stream.
      /// </summary>
      public static DungeonRewardsEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static DungeonRewardsEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static DungeonRewardsEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DungeonRewardsEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the chest list in place and returns the same instance, so the default instance and
      /// built messages share this read-only state.
      /// </summary>
      private DungeonRewardsEvent MakeReadOnly() {
        chests_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The builder starts out sharing the prototype rather than copying it.
      /// </summary>
      public static Builder CreateBuilder(DungeonRewardsEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reading the outer Descriptor forces GamesPublicProtocol's static initialization to run
      /// before this type is first used; the comparison result itself is discarded.
      /// </summary>
      static DungeonRewardsEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
      }
      
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        
        #region Messages
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Chest : pb::GeneratedMessageLite<Chest, Chest.Builder> {
          private Chest() { }
          /// <summary>
          /// Shared empty Chest that builders start from and that MergeFrom recognises by reference
          /// to skip merging.
          /// </summary>
          private static readonly Chest defaultInstance = new Chest().MakeReadOnly();
          private static readonly string[] _chestFieldNames = new string[] { "chestType", "reward" };
          private static readonly uint[] _chestFieldTags = new uint[] { 8, 18 };
          
          public const int ChestTypeFieldNumber = 1;
          private bool hasChestType;
          /// <summary>
          /// GOLD is the value reported when chestType is absent; HasChestType tells the two cases
          /// apart.
          /// </summary>
          private global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType chestType_ = global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType.GOLD;
          public bool HasChestType {
            get { return hasChestType; }
          }
          public global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType ChestType {
            get { return chestType_; }
          }
          
          public const int RewardFieldNumber = 2;
          private bool hasReward;
          private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward reward_;
          public bool HasReward {
            get { return hasReward; }
          }
          public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward Reward {
            // Never returns null: an absent reward reads as Reward.DefaultInstance, while
            // HasReward still reports false.
            get { return reward_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
          }
          
          private int memoizedSerializedSize = -1;
          
          public static Chest DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Chest DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Chest ThisMessage {
            get { return this; }
          }
          
          public override string MessageId {
            get { return null; }
          }

          /// <summary>
          /// Both fields are required; this check does not look inside the Reward message.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasChestType) return false;
              if (!hasReward) return false;
              return true;
            }
          }
          
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _chestFieldNames;
            if (hasChestType) {
              // The enum is written by its integer value under field 1.
              output.WriteEnum(1, field_names[0], (int) ChestType, ChestType);
            }
            if (hasReward) {
              output.WriteMessage(2, field_names[1], Reward);
            }
          }
          
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasChestType) {
                size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ChestType);
              }
              if (hasReward) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, Reward);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasChestType) hash ^= chestType_.GetHashCode();
            // Guarded by hasReward because reward_ itself may be null when the field is absent.
            if (hasReward) hash ^= reward_.GetHashCode();
            return hash;
          }
          
          public override bool Equals(object obj) {
            Chest other = obj as Chest;
            if (other == null) return false;
            if (hasChestType != other.hasChestType || (hasChestType && !chestType_.Equals(other.chestType_))) return false;
            if (hasReward != other.hasReward || (hasReward && !reward_.Equals(other.reward_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("chestType", hasChestType, chestType_, writer);
            PrintField("reward", hasReward, reward_, writer);
          }

          
          public static Chest ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Chest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Chest ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static Chest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static Chest ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Chest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          public static Chest ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Chest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static Chest ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Chest ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Chest holds no repeated fields, so there is nothing to freeze and the instance is
          /// returned as is.
          /// </summary>
          private Chest MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Chest prototype) {
            return new Builder(prototype);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Chest, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// True while result is shared (the default instance, a prototype or an already-built
            /// message) and must be copied before any change.
            /// </summary>
            private bool resultIsReadOnly;
            private Chest result;
            
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Chest cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Copy-on-write step. The first mutation replaces the shared result with a new Chest
            /// and copies the old fields into it. resultIsReadOnly is cleared before MergeFrom
            /// runs, so the PrepareBuilder call inside MergeFrom does not copy again. When the
            /// original is DefaultInstance, the merge returns at once and leaves an empty Chest.
            /// </summary>
            private Chest PrepareBuilder() {
              if (resultIsReadOnly) {
                Chest original = result;
                result = new Chest();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// The base builder reaches the message through here, so any access from it triggers
            /// the copy.
            /// </summary>
            protected override Chest MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Goes back to sharing DefaultInstance instead of allocating a new message.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A shared result can be shared again by the clone. A mutable one is copied field by
            /// field into a fresh builder, so the two builders never edit the same object.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override Chest DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest.DefaultInstance; }
            }
            
            /// <summary>
            /// Marks the result read-only and hands it out without checking IsInitialized; a later
            /// edit through this builder makes a new copy and leaves the returned message
            /// unchanged.
            /// </summary>
            public override Chest BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Only Chest messages are merged field by field here; any other message type is handed
            /// to the base implementation.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Chest) {
                return MergeFrom((Chest) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// ChestType from other overwrites the current value, while Reward is merged into any
            /// existing reward rather than replaced.
            /// </summary>
            public override Builder MergeFrom(Chest other) {
              if (other == global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.Chest.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasChestType) {
                ChestType = other.ChestType;
              }
              if (other.HasReward) {
                MergeReward(other.Reward);
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              // ReadTag returns false at the end of input, which ends the loop normally.
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag with a name comes from name-based input. The name is mapped to its
                // wire tag through the sorted name array, for example "reward" maps to index 1 and
                // then to tag 18; unknown names are passed to ParseUnknownField.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_chestFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _chestFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag without a field name cannot start any field and is rejected.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag ends this message when it is parsed as a group, so control
                    // returns to the enclosing reader.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    // Unrecognised tags are handed to ParseUnknownField and parsing continues with
                    // the next tag.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    pb::IEnumLite unknown = null; object value;
                    pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType> map = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType>();
                    // Only numbers that map to a ChestType member set the field. Any other number
                    // leaves chestType and hasChestType unchanged, because both remaining branches
                    // just break.
                    if(input.ReadEnum(ref unknown, out value, map)) {
                      result.chestType_ = (global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType) unknown.Number;
                      result.hasChestType = true;
                    } else if (value is int) break;
                    
                    break;
                  }
                  case 18: {
                    // If a reward was already read, the new bytes are merged into it, so a reward
                    // split across several field-2 entries combines into one.
                    global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.CreateBuilder();
                    if (result.hasReward) {
                      subBuilder.MergeFrom(Reward);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    // BuildPartial is used so that a reward that is not fully initialized is still
                    // stored.
                    Reward = subBuilder.BuildPartial();
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            public bool HasChestType {
              get { return result.hasChestType; }
            }
            /// <summary>
            /// Reading goes through result without copying; writing goes through SetChestType,
            /// which changes the message being built.
            /// </summary>
            public global::Pelnerix.OMG.Games.GamesPublicProtocol.DungeonRewardsEvent.Types.ChestType ChestType {
              get { return result.ChestType; }
              set { SetChestType(value); }
            }
          }
          /// <summary>
          /// Like the outer type, this forces GamesPublicProtocol's static initialization before
          /// Chest is used.
          /// </summary>
          static Chest() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPublicProtocol.Descriptor, null);
          }
        }
        
        #endregion
        
      }
      #endregion
      
    }
    #endregion
    
  }
  #endregion
  
}
#endregion Designer generated code
