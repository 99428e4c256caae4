/*
 * Defines Protocol Buffers lite messages for a seasonal rank update. The event must carry a new
 * rank, an XP modification breakdown and a best-rank flag, and may carry a previous rank.
 * XpModification holds that breakdown as optional integer fields and one float. The event's
 * builder shares a message until its first edit, then copies it into a private instance it can
 * change. Parsing creates a builder, feeds the input through MergeFrom, which dispatches on wire
 * tags or on field names mapped to tags through sorted tables, and finishes with BuildParsed.
 * Serialization writes each present field in field-number order and caches the computed size.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
      #region Messages
      public sealed partial class PlayerSeasonalRankUpdateEvent : pb::GeneratedMessageLite<PlayerSeasonalRankUpdateEvent, PlayerSeasonalRankUpdateEvent.Builder> {
        
        #region Methods
        
        /// <summary>
        /// Never returns null: an unset or cleared previous rank reads as the shared PlayerRankInfo
        /// default, so check HasPreviousRank to tell absence from an empty rank.
        /// </summary>
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo PreviousRank {
          get { return previousRank_ ?? global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance; }
        }
        
        /// <summary>
        /// Presence flag for field 4, needed because NewBestRank alone reads false both when unset
        /// and when explicitly set to false.
        /// </summary>
        public bool HasNewBestRank {
          get { return hasNewBestRank; }
        }
        public bool NewBestRank {
          get { return newBestRank_; }
        }
        
        /// <summary>
        /// Requires fields 1, 2 and 4 to be present and the nested messages to be initialized in
        /// turn. The previous rank is optional, so its contents are checked only when it was set.
        /// An event built with BuildPartial can fail this check.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasNewRank) return false;
            if (!hasModifications) return false;
            if (!hasNewBestRank) return false;
            if (!NewRank.IsInitialized) return false;
            if (!Modifications.IsInitialized) return false;
            if (HasPreviousRank) {
              if (!PreviousRank.IsInitialized) return false;
            }
            return true;
          }
        }
        
        /// <summary>
        /// Emits only the present fields, in ascending field number 1 to 4; an absent field
        /// produces no bytes at all.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          // The name table is sorted alphabetically, not by field number, so each index below is
          // picked to match: 2 is newRank, 0 modifications, 3 previousRank and 1 newBestRank.
          string[] field_names = _playerSeasonalRankUpdateEventFieldNames;
          if (hasNewRank) {
            output.WriteMessage(1, field_names[2], NewRank);
          }
          if (hasModifications) {
            output.WriteMessage(2, field_names[0], Modifications);
          }
          if (hasPreviousRank) {
            output.WriteMessage(3, field_names[3], PreviousRank);
          }
          if (hasNewBestRank) {
            output.WriteBool(4, field_names[1], NewBestRank);
          }
        }
        /// <summary>
        /// Computed once and cached in memoizedSerializedSize, where -1 means not yet computed. For
        /// example, an event holding only newBestRank measures 2: one byte for tag 32 plus one byte
        /// for the bool.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasNewRank) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, NewRank);
            }
            if (hasModifications) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, Modifications);
            }
            if (hasPreviousRank) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, PreviousRank);
            }
            if (hasNewBestRank) {
              size += pb::CodedOutputStream.ComputeBoolSize(4, NewBestRank);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        /// <summary>
        /// Starts from the type's hash and XORs in the hash of each present field, so absent fields
        /// leave the value unchanged and events that Equals calls equal hash alike.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasNewRank) hash ^= newRank_.GetHashCode();
          if (hasModifications) hash ^= modifications_.GetHashCode();
          if (hasPreviousRank) hash ^= previousRank_.GetHashCode();
          if (hasNewBestRank) hash ^= newBestRank_.GetHashCode();
          return hash;
        }
        
        public override bool Equals(object obj) {
          PlayerSeasonalRankUpdateEvent other = obj as PlayerSeasonalRankUpdateEvent;
          if (other == null) return false;
          // Events differ if a field is present in only one of them; values are compared only when
          // both have the field, so leftovers in unset fields never matter.
          if (hasNewRank != other.hasNewRank || (hasNewRank && !newRank_.Equals(other.newRank_))) return false;
          if (hasModifications != other.hasModifications || (hasModifications && !modifications_.Equals(other.modifications_))) return false;
          if (hasPreviousRank != other.hasPreviousRank || (hasPreviousRank && !previousRank_.Equals(other.previousRank_))) return false;
          if (hasNewBestRank != other.hasNewBestRank || (hasNewBestRank && !newBestRank_.Equals(other.newBestRank_))) return false;
          return true;
        }
        
        /// <summary>
        /// Prints the fields by name in field-number order, passing each presence flag along with
        /// its value.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("newRank", hasNewRank, newRank_, writer);
          PrintField("modifications", hasModifications, modifications_, writer);
          PrintField("previousRank", hasPreviousRank, previousRank_, writer);
          PrintField("newBestRank", hasNewBestRank, newBestRank_, writer);
        }
        #endregion
        
        /// <summary>
        /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and
        /// finishes with BuildParsed; any ExtensionRegistry is passed through to the merge.
        /// </summary>
        public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length prefix and then only that many bytes, so several messages can be
        /// read back to back from one stream.
        /// </summary>
        public static PlayerSeasonalRankUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PlayerSeasonalRankUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Returns the same instance unchanged; read-only status is tracked by the builder's
        /// resultIsReadOnly flag, not on the message.
        /// </summary>
        private PlayerSeasonalRankUpdateEvent MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this message until its first edit, when PrepareBuilder copies it,
        /// so this instance is not altered.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PlayerSeasonalRankUpdateEvent prototype) {
          return new Builder(prototype);
        }
        
        /// <summary>
        /// Runs once before the type is first used, filling the shared default instance and the
        /// lookup tables that MergeFrom relies on.
        /// </summary>
        static PlayerSeasonalRankUpdateEvent() {
          defaultInstance = new PlayerSeasonalRankUpdateEvent().MakeReadOnly();
          // Kept in ordinal alphabetical order because MergeFrom binary-searches it; each entry's
          // tag sits at the same index in the tag table.
          _playerSeasonalRankUpdateEventFieldNames = new string[] { "modifications", "newBestRank", "newRank", "previousRank" };
          // A wire tag is the field number times 8 plus the wire type: 18 is field 2
          // length-delimited (2*8+2), 32 is field 4 varint (4*8+0), 10 is field 1 and 26 is field
          // 3, both length-delimited.
          _playerSeasonalRankUpdateEventFieldTags = new uint[] { 18, 32, 10, 26 };
          // Reading the outer class's Descriptor forces its static initialization to run first;
          // the comparison result is discarded.
          object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerSeasonalRankUpdateEvent, Builder> {
          /// <summary>
          /// True while result is shared, whether it is the default instance, a prototype or an
          /// already built message, and must be copied before any edit.
          /// </summary>
          private bool resultIsReadOnly;
          private PlayerSeasonalRankUpdateEvent result;
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// Starts out sharing the default instance, so a builder that is never edited allocates
          /// no message of its own.
          /// </summary>
          public Builder() {
            result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(PlayerSeasonalRankUpdateEvent cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Copy-on-write gate called by every mutator. When result is shared, it swaps in a new
          /// empty message and copies the old fields into it.
          /// </summary>
          private PlayerSeasonalRankUpdateEvent PrepareBuilder() {
            if (resultIsReadOnly) {
              PlayerSeasonalRankUpdateEvent original = result;
              result = new PlayerSeasonalRankUpdateEvent();
              // Must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder again;
              // with the flag still set, that call would recurse without end.
              resultIsReadOnly = false;
              // When original is the default instance, MergeFrom returns at once and the fresh
              // message simply stays empty.
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override PlayerSeasonalRankUpdateEvent MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Drops the current contents by pointing back at the shared default; nothing is copied
          /// until the next edit.
          /// </summary>
          public override Builder Clear() {
            result = defaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          /// <summary>
          /// A shared result can be shared again by the clone. A private one is copied instead, so
          /// the two builders never edit the same message.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override PlayerSeasonalRankUpdateEvent DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.DefaultInstance; }
          }
          
          /// <summary>
          /// Skips the IsInitialized check, so the result may lack required fields. Marking result
          /// read-only means a later edit on this builder copies first and leaves the returned
          /// event unchanged.
          /// </summary>
          public override PlayerSeasonalRankUpdateEvent BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Messages of other types go to the base implementation.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is PlayerSeasonalRankUpdateEvent) {
              return MergeFrom((PlayerSeasonalRankUpdateEvent) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Copies the other event's present fields into this builder. Nested messages are merged
          /// field by field through the Merge methods, while the bool simply overwrites. Merging
          /// the default instance, detected by reference, changes nothing.
          /// </summary>
          public override Builder MergeFrom(PlayerSeasonalRankUpdateEvent other) {
            if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerSeasonalRankUpdateEvent.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasNewRank) {
              MergeNewRank(other.NewRank);
            }
            if (other.HasModifications) {
              MergeModifications(other.Modifications);
            }
            if (other.HasPreviousRank) {
              MergePreviousRank(other.PreviousRank);
            }
            if (other.HasNewBestRank) {
              NewBestRank = other.NewBestRank;
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tag after tag until the input ends or an end-group tag appears, dispatching each
          /// one to its field; unrecognised tags go to ParseUnknownField.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // A zero tag with a name comes from input that names its fields. The name is mapped
              // to its wire tag through the sorted name table and the matching tag table. For
              // example, "newRank" is found at index 2 and becomes tag 10. An unknown name is kept
              // as an unknown field.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_playerSeasonalRankUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _playerSeasonalRankUpdateEventFieldTags[field_ordinal];
                else {
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 without a field name is never valid in the wire format.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes an enclosing group, so parsing stops here and leaves
                  // the rest of the input to the caller.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // A repeated occurrence of a message field merges into the value already read
                // instead of replacing it, as the wire format requires. The merged result is built
                // partially and stored through the setter.
                case 10: {
                  global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                  if (result.hasNewRank) {
                    subBuilder.MergeFrom(NewRank);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  NewRank = subBuilder.BuildPartial();
                  break;
                }
                case 18: {
                  global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.CreateBuilder();
                  if (result.hasModifications) {
                    subBuilder.MergeFrom(Modifications);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Modifications = subBuilder.BuildPartial();
                  break;
                }
                case 26: {
                  global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder();
                  if (result.hasPreviousRank) {
                    subBuilder.MergeFrom(PreviousRank);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  PreviousRank = subBuilder.BuildPartial();
                  break;
                }
                case 32: {
                  // ReadBool writes straight into the backing field, and its return value becomes
                  // the presence flag.
                  result.hasNewBestRank = input.ReadBool(ref result.newBestRank_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          public bool HasNewRank {
            get { return result.hasNewRank; }
          }
          public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo NewRank {
            get { return result.NewRank; }
            set { SetNewRank(value); }
          }
          /// <summary>
          /// Replaces the value outright. A null argument throws before the builder is touched, so
          /// a failed call leaves the result unchanged.
          /// </summary>
          public Builder SetNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasNewRank = true;
            result.newRank_ = value;
            return this;
          }
          /// <summary>
          /// Stores the message built from the given builder, not the builder itself.
          /// </summary>
          public Builder SetNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasNewRank = true;
            result.newRank_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// When a non-default rank is already present, the two are combined through a
          /// PlayerRankInfo builder; otherwise value is stored as is. Either way, the field is
          /// marked present afterwards.
          /// </summary>
          public Builder MergeNewRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasNewRank &&
                result.newRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
                result.newRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.newRank_).MergeFrom(value).BuildPartial();
            } else {
              result.newRank_ = value;
            }
            result.hasNewRank = true;
            return this;
          }
          /// <summary>
          /// Leaves the field absent, so WriteTo, SerializedSize, Equals and GetHashCode all skip
          /// it, and IsInitialized fails until it is set again.
          /// </summary>
          public Builder ClearNewRank() {
            PrepareBuilder();
            result.hasNewRank = false;
            result.newRank_ = null;
            return this;
          }
          
          public bool HasModifications {
            get { return result.hasModifications; }
          }
          public global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification Modifications {
            get { return result.Modifications; }
            set { SetModifications(value); }
          }
          /// <summary>
          /// Same rules as the new-rank setters: null throws before any edit, and the value
          /// replaces whatever was there.
          /// </summary>
          public Builder SetModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasModifications = true;
            result.modifications_ = value;
            return this;
          }
          public Builder SetModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasModifications = true;
            result.modifications_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// Combines with an existing non-default modification through an XpModification builder;
          /// otherwise it stores value directly.
          /// </summary>
          public Builder MergeModifications(global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasModifications &&
                result.modifications_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance) {
                result.modifications_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.CreateBuilder(result.modifications_).MergeFrom(value).BuildPartial();
            } else {
              result.modifications_ = value;
            }
            result.hasModifications = true;
            return this;
          }
          public Builder ClearModifications() {
            PrepareBuilder();
            result.hasModifications = false;
            result.modifications_ = null;
            return this;
          }
          
          public bool HasPreviousRank {
            get { return result.hasPreviousRank; }
          }
          public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo PreviousRank {
            get { return result.PreviousRank; }
            set { SetPreviousRank(value); }
          }
          public Builder SetPreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasPreviousRank = true;
            result.previousRank_ = value;
            return this;
          }
          public Builder SetPreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasPreviousRank = true;
            result.previousRank_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// Follows the same merge-or-replace rule as MergeNewRank, applied to field 3.
          /// </summary>
          public Builder MergePreviousRank(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasPreviousRank &&
                result.previousRank_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.DefaultInstance) {
                result.previousRank_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerRankInfo.CreateBuilder(result.previousRank_).MergeFrom(value).BuildPartial();
            } else {
              result.previousRank_ = value;
            }
            result.hasPreviousRank = true;
            return this;
          }
          /// <summary>
          /// After clearing, the event's PreviousRank getter yields the PlayerRankInfo default
          /// rather than null.
          /// </summary>
          public Builder ClearPreviousRank() {
            PrepareBuilder();
            result.hasPreviousRank = false;
            result.previousRank_ = null;
            return this;
          }
          
          public bool HasNewBestRank {
            get { return result.hasNewBestRank; }
          }
          public bool NewBestRank {
            get { return result.NewBestRank; }
            set { SetNewBestRank(value); }
          }
          /// <summary>
          /// Unlike the message setters there is no null check. Setting false still marks the field
          /// present, which IsInitialized requires.
          /// </summary>
          public Builder SetNewBestRank(bool value) {
            PrepareBuilder();
            result.hasNewBestRank = true;
            result.newBestRank_ = value;
            return this;
          }
          /// <summary>
          /// Also resets the value to false, so a cleared flag and an unset one look the same.
          /// </summary>
          public Builder ClearNewBestRank() {
            PrepareBuilder();
            result.hasNewBestRank = false;
            result.newBestRank_ = false;
            return this;
          }
          #endregion
        }
        
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class XpModification : pb::GeneratedMessageLite<XpModification, XpModification.Builder> {
        /// <summary>
        /// Wire field numbers for XpModification's fields. Changing one would break compatibility
        /// with data already encoded.
        /// </summary>
        public const int MatchResultXpFieldNumber = 1;
        public const int DofusDestroyedFieldNumber = 2;
        public const int DofusDestroyedXpFieldNumber = 3;
        public const int FakeDofusDestroyedFieldNumber = 4;
        public const int FakeDofusDestroyedXpFieldNumber = 5;
        public const int OwnDofusDestroyedFieldNumber = 6;
        public const int OwnDofusDestroyedXpFieldNumber = 7;
        public const int NewRankBonusXpFieldNumber = 8;
        /// <summary>
        /// Ratio is the only float field; every other field here is an int.
        /// </summary>
        public const int RatioFieldNumber = 9;
        public const int WinningStreakFieldNumber = 10;
        /// <summary>
        /// Shared empty instance that MergeModifications compares against by reference to choose
        /// between merging and replacing.
        /// </summary>
        private static readonly XpModification defaultInstance;
        private static readonly string[] _xpModificationFieldNames;
        private static readonly uint[] _xpModificationFieldTags;
        
        #region Constructors
        /// <summary>
        /// Private, so instances can only be created inside the class.
        /// </summary>
        private XpModification() { }
        #endregion
        
        #region Fields
        /// <summary>
        /// Each value is paired with a has-flag, so an explicit 0 can be told apart from an absent
        /// field.
        /// </summary>
        private bool hasMatchResultXp;
        private int matchResultXp_;
        private bool hasDofusDestroyed;
        private int dofusDestroyed_;
        private bool hasDofusDestroyedXp;
        private int dofusDestroyedXp_;
        private bool hasFakeDofusDestroyed;
        private int fakeDofusDestroyed_;
        private bool hasFakeDofusDestroyedXp;
        private int fakeDofusDestroyedXp_;
        private bool hasOwnDofusDestroyed;
        private int ownDofusDestroyed_;
        private bool hasOwnDofusDestroyedXp;
        private int ownDofusDestroyedXp_;
        private bool hasNewRankBonusXp;
        private int newRankBonusXp_;
        private bool hasRatio;
        private float ratio_;
        private bool hasWinningStreak;
        private int winningStreak_;
        /// <summary>
        /// -1 marks the serialized size as not yet computed.
        /// </summary>
        private int memoizedSerializedSize = -1;
        #endregion
        
        public static XpModification DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override XpModification DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override XpModification ThisMessage {
          get { return this; }
        }
        
        /// <summary>
        /// Returns null, so this message carries no message identifier.
        /// </summary>
        public override string MessageId {
          get { return null; }
        }
        
        /// <summary>
        /// Reports whether the match-result XP was set; MatchResultXp reads 0 when it was not.
        /// </summary>
        public bool HasMatchResultXp {
          get { return hasMatchResultXp; }
        }
        public int MatchResultXp {
          get { return matchResultXp_; }
        }
        
        public bool HasDofusDestroyed {
          get { return hasDofusDestroyed; }
        }
        public int DofusDestroyed {
          get { return dofusDestroyed_; }
        }
        
        public bool HasDofusDestroyedXp {
          get { return hasDofusDestroyedXp; }
        }
        public int DofusDestroyedXp {
          get { return dofusDestroyedXp_; }
        }
        
        public bool HasFakeDofusDestroyed {
          get { return hasFakeDofusDestroyed; }
        }
        public int FakeDofusDestroyed {
          get { return fakeDofusDestroyed_; }
        }
        
        public bool HasFakeDofusDestroyedXp {
          get { return hasFakeDofusDestroyedXp; }
        }
        public int FakeDofusDestroyedXp {
          get { return fakeDofusDestroyedXp_; }
        }
        
        public bool HasOwnDofusDestroyed {
          get { return hasOwnDofusDestroyed; }
        }
      }
      #endregion
      
  }
  #endregion
  
}
