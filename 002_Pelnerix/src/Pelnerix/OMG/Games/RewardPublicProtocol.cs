/*
 * Defines two immutable protocol-buffer messages, Reward and its nested EvolutiveCardXpReward, and
 * gives each a mutable Builder through which every instance is filled. Data comes in through a
 * Builder's setters or through ParseFrom, which runs the input through Builder.MergeFrom and then
 * builds the result. Data goes out through WriteTo, which first calls SerializedSize because that
 * pass stores the packed-list byte lengths WriteTo writes. A Builder shares its current message
 * until the first change and then copies it, and building marks it shared again, so a message that
 * has been handed out is never altered afterwards. Reward holds one nested EvolutiveCardXpReward,
 * which merges field by field rather than being replaced.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class RewardPublicProtocol {
    
    #region Extension registration
    /// <summary>
    /// Does nothing, because no message in this file declares an extension, so the registry passed
    /// in stays unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Stays null. The nested message classes reference it in their static constructors, which
    /// makes this class initialize before them.
    /// </summary>
    internal static readonly object Descriptor;
    static RewardPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Reward : pb::GeneratedMessageLite<Reward, Reward.Builder> {
      /// <summary>
      /// Shared empty Reward returned by DefaultInstance and used as a new Builder's starting
      /// point. Its lists are frozen by MakeReadOnly, so no builder can change it in place.
      /// </summary>
      private static readonly Reward defaultInstance = new Reward().MakeReadOnly();
      /// <summary>
      /// Names are sorted in ordinal order so the parser can look them up with Array.BinarySearch.
      /// Index i here pairs with index i in _rewardFieldTags, and WriteTo picks names by these same
      /// indexes (kamas is index 6, for example).
      /// </summary>
      private static readonly string[] _rewardFieldNames = new string[] { "boosterUUID", "cardBack", "customisations", "evoCardXpBonus", "fragments", "godUnlocked", "kamas", "offerings", "tradingCardIds", "wheelTokens" };
      /// <summary>
      /// Wire tags for the names above, each being field number shifted left by three plus the wire
      /// type. boosterUUID maps to 10 = 1&lt;&lt;3 | 2 (length-delimited, packed) and kamas to 16 =
      /// 2&lt;&lt;3 | 0 (varint). Reordering either array without the other breaks name-based
      /// parsing.
      /// </summary>
      private static readonly uint[] _rewardFieldTags = new uint[] { 10, 34, 82, 66, 72, 42, 16, 58, 26, 48 };

      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class EvolutiveCardXpReward : pb::GeneratedMessageLite<EvolutiveCardXpReward, EvolutiveCardXpReward.Builder> {
          /// <summary>
          /// Shared empty instance that a new Builder starts from and that the Reward getter
          /// returns while no bonus is set.
          /// </summary>
          private static readonly EvolutiveCardXpReward defaultInstance = new EvolutiveCardXpReward().MakeReadOnly();
          /// <summary>
          /// Sorted ordinally for binary search. overallBonusFactor sits at index 2, which is why
          /// WriteTo passes field_names[2] for field 1.
          /// </summary>
          private static readonly string[] _evolutiveCardXpRewardFieldNames = new string[] { "bonusOnCardPlayed", "bonusOnDofusDestroyed", "overallBonusFactor" };
          /// <summary>
          /// Parallel to the names: 16 and 24 are varint tags for fields 2 and 3, while 13 =
          /// 1&lt;&lt;3 | 5 marks field 1 as a fixed 32-bit float.
          /// </summary>
          private static readonly uint[] _evolutiveCardXpRewardFieldTags = new uint[] { 16, 24, 13 };
          
          /// <summary>
          /// Private, so instances come only from the static default or from a Builder.
          /// </summary>
          private EvolutiveCardXpReward() {}

          /// <summary>
          /// Each field pairs a value with a has-flag, so a value explicitly set to zero is still
          /// written and compared while an unset one is skipped. The value getter returns the
          /// stored value, 0 by default, whatever the flag says.
          /// </summary>
          public const int OverallBonusFactorFieldNumber = 1;
          private bool hasOverallBonusFactor;
          private float overallBonusFactor_;
          public bool HasOverallBonusFactor {
            get { return hasOverallBonusFactor; }
          }
          public float OverallBonusFactor {
            get { return overallBonusFactor_; }
          }

          public const int BonusOnCardPlayedFieldNumber = 2;
          private bool hasBonusOnCardPlayed;
          private int bonusOnCardPlayed_;
          public bool HasBonusOnCardPlayed {
            get { return hasBonusOnCardPlayed; }
          }
          public int BonusOnCardPlayed {
            get { return bonusOnCardPlayed_; }
          }

          public const int BonusOnDofusDestroyedFieldNumber = 3;
          private bool hasBonusOnDofusDestroyed;
          private int bonusOnDofusDestroyed_;
          public bool HasBonusOnDofusDestroyed {
            get { return hasBonusOnDofusDestroyed; }
          }
          public int BonusOnDofusDestroyed {
            get { return bonusOnDofusDestroyed_; }
          }

          public static EvolutiveCardXpReward DefaultInstance {
            get { return defaultInstance; }
          }

          public override EvolutiveCardXpReward DefaultInstanceForType {
            get { return DefaultInstance; }
          }

          protected override EvolutiveCardXpReward ThisMessage {
            get { return this; }
          }

          public override string MessageId {
            get { return null; }
          }

          /// <summary>
          /// No field is required, so building never rejects this message for missing fields.
          /// </summary>
          public override bool IsInitialized {
            get {
              return true;
            }
          }
          
          /// <summary>
          /// Writes only the fields whose has-flag is set, in field-number order 1, 2, 3. The names
          /// passed alongside come from the sorted array, which is why the indexes run 2, 0, 1.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _evolutiveCardXpRewardFieldNames;
            if (hasOverallBonusFactor) {
              output.WriteFloat(1, field_names[2], OverallBonusFactor);
            }
            if (hasBonusOnCardPlayed) {
              output.WriteInt32(2, field_names[0], BonusOnCardPlayed);
            }
            if (hasBonusOnDofusDestroyed) {
              output.WriteInt32(3, field_names[1], BonusOnDofusDestroyed);
            }
          }
          
          /// <summary>
          /// -1 means not yet computed. The size is cached on first read and never reset, so it
          /// relies on the message no longer changing by then.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasOverallBonusFactor) {
                // A float always takes four bytes plus one tag byte, so this adds 5. Int32 sizes
                // vary with the value: 5 costs 1 byte, but any negative number costs 10.
                size += pb::CodedOutputStream.ComputeFloatSize(1, OverallBonusFactor);
              }
              if (hasBonusOnCardPlayed) {
                size += pb::CodedOutputStream.ComputeInt32Size(2, BonusOnCardPlayed);
              }
              if (hasBonusOnDofusDestroyed) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, BonusOnDofusDestroyed);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          /// <summary>
          /// Starts from the type's hash and XORs in each present field, so two messages that
          /// Equals treats as equal get the same hash.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasOverallBonusFactor) hash ^= overallBonusFactor_.GetHashCode();
            if (hasBonusOnCardPlayed) hash ^= bonusOnCardPlayed_.GetHashCode();
            if (hasBonusOnDofusDestroyed) hash ^= bonusOnDofusDestroyed_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// The has-flags must match, and where a field is set its values must match too. A field
          /// set to 0 therefore does not equal the same field left unset.
          /// </summary>
          public override bool Equals(object obj) {
            EvolutiveCardXpReward other = obj as EvolutiveCardXpReward;
            if (other == null) return false;
            if (hasOverallBonusFactor != other.hasOverallBonusFactor || (hasOverallBonusFactor && !overallBonusFactor_.Equals(other.overallBonusFactor_))) return false;
            if (hasBonusOnCardPlayed != other.hasBonusOnCardPlayed || (hasBonusOnCardPlayed && !bonusOnCardPlayed_.Equals(other.bonusOnCardPlayed_))) return false;
            if (hasBonusOnDofusDestroyed != other.hasBonusOnDofusDestroyed || (hasBonusOnDofusDestroyed && !bonusOnDofusDestroyed_.Equals(other.bonusOnDofusDestroyed_))) return false;
            return true;
          }

          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("overallBonusFactor", hasOverallBonusFactor, overallBonusFactor_, writer);
            PrintField("bonusOnCardPlayed", hasBonusOnCardPlayed, bonusOnCardPlayed_, writer);
            PrintField("bonusOnDofusDestroyed", hasBonusOnDofusDestroyed, bonusOnDofusDestroyed_, writer);
          }
          /// <summary>
          /// Each ParseFrom overload starts a fresh Builder, merges the input into it and returns
          /// the built message. Malformed input such as a zero tag throws
          /// InvalidProtocolBufferException during the merge.
          /// </summary>
          public static EvolutiveCardXpReward ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Expects a length prefix before the message bytes, so several messages can follow one
          /// another on one stream.
          /// </summary>
          public static EvolutiveCardXpReward ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static EvolutiveCardXpReward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Nothing needs freezing because this type has no list fields. Builder.BuildPartial
          /// still calls it, the same way it does for Reward.
          /// </summary>
          private EvolutiveCardXpReward MakeReadOnly() {
            return this;
          }
          
          /// <summary>
          /// CreateBuilder() starts from the empty default, while CreateBuilder(prototype) and
          /// ToBuilder start from an existing message. In both cases nothing is copied until the
          /// first change.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(EvolutiveCardXpReward prototype) {
            return new Builder(prototype);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<EvolutiveCardXpReward, Builder> {
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// A new builder points at the shared default and marks it read-only, so reads cost
            /// nothing and the first setter triggers the copy in PrepareBuilder.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(EvolutiveCardXpReward cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }

            /// <summary>
            /// True while result may be shared with other code, such as the default, a prototype or
            /// an already built message, and so must not be written to.
            /// </summary>
            private bool resultIsReadOnly;
            private EvolutiveCardXpReward result;
            
            /// <summary>
            /// Copy-on-write step that every mutator runs first: if result is shared, it swaps in a
            /// new instance and merges the old values into it. The flag is cleared before
            /// MergeFrom, so MergeFrom's own call to PrepareBuilder sees a private result and does
            /// not copy again.
            /// </summary>
            private EvolutiveCardXpReward PrepareBuilder() {
              if (resultIsReadOnly) {
                EvolutiveCardXpReward original = result;
                result = new EvolutiveCardXpReward();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            /// <summary>
            /// Goes through PrepareBuilder, so the base class only ever receives the private,
            /// writable instance.
            /// </summary>
            protected override EvolutiveCardXpReward MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Drops all changes by pointing back at the shared default instead of clearing fields
            /// one by one.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A shared result can simply be shared again. A private one is merged into a new
            /// builder so the two builders never write to the same instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }

            public override EvolutiveCardXpReward DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance; }
            }
            
            /// <summary>
            /// Marks result shared and hands it out without copying. Because the flag is set again,
            /// any later change on this builder copies first and leaves the returned message as it
            /// was.
            /// </summary>
            public override EvolutiveCardXpReward BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Messages of any other type are passed to the base class's handling.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is EvolutiveCardXpReward) {
                return MergeFrom((EvolutiveCardXpReward) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Copies each field that other has set, overwriting this builder's value. Unset fields
            /// in other leave the builder untouched, and merging the default instance changes
            /// nothing, so that case returns at once.
            /// </summary>
            public override Builder MergeFrom(EvolutiveCardXpReward other) {
              if (other == global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasOverallBonusFactor) {
                OverallBonusFactor = other.OverallBonusFactor;
              }
              if (other.HasBonusOnCardPlayed) {
                BonusOnCardPlayed = other.BonusOnCardPlayed;
              }
              if (other.HasBonusOnDofusDestroyed) {
                BonusOnDofusDestroyed = other.BonusOnDofusDestroyed;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tag after tag until the stream ends or an end-group tag appears. Known tags
            /// fill result directly, and everything else goes to ParseUnknownField. A field that
            /// appears twice keeps its last value.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              pb::ICodedInputStream _input = input;
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // A zero tag with a name means the input identifies fields by name. The name is
                // mapped back to its numeric tag so the switch below handles both kinds of input
                // the same way.
                if(tag == 0 && field_name != null) {
                  // BinarySearch returns a negative number for a name not in the list, which sends
                  // the field to ParseUnknownField and skips the switch.
                  int field_ordinal = global::System.Array.BinarySearch(_evolutiveCardXpRewardFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _evolutiveCardXpRewardFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // Zero is never a valid field tag, so a zero arriving with no name is treated as
                  // corrupt input.
                  case 0: {
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // Ends this message when it is being read as a group inside an outer message,
                    // leaving the end tag to the caller.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 13: {
                    // The Read helpers write the value through ref, and the bool they return is
                    // stored as the has-flag.
                    result.hasOverallBonusFactor = _input.ReadFloat(ref result.overallBonusFactor_);
                    break;
                  }
                  case 16: {
                    result.hasBonusOnCardPlayed = _input.ReadInt32(ref result.bonusOnCardPlayed_);
                    break;
                  }
                  case 24: {
                    result.hasBonusOnDofusDestroyed = _input.ReadInt32(ref result.bonusOnDofusDestroyed_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            /// <summary>
            /// Builder getters read result without PrepareBuilder, because reading a shared
            /// instance needs no copy.
            /// </summary>
            public bool HasOverallBonusFactor {
              get { return result.hasOverallBonusFactor; }
            }
            public float OverallBonusFactor {
              get { return result.OverallBonusFactor; }
              set { SetOverallBonusFactor(value); }
            }
            /// <summary>
            /// Sets both value and has-flag, so even 0F is later written to the wire.
            /// </summary>
            public Builder SetOverallBonusFactor(float value) {
              PrepareBuilder();
              result.hasOverallBonusFactor = true;
              result.overallBonusFactor_ = value;
              return this;
            }
            /// <summary>
            /// Resets the flag and zeroes the value, so WriteTo, Equals and GetHashCode treat the
            /// field as never set.
            /// </summary>
            public Builder ClearOverallBonusFactor() {
              PrepareBuilder();
              result.hasOverallBonusFactor = false;
              result.overallBonusFactor_ = 0F;
              return this;
            }
            
            public bool HasBonusOnCardPlayed {
              get { return result.hasBonusOnCardPlayed; }
            }
            public int BonusOnCardPlayed {
              get { return result.BonusOnCardPlayed; }
              set { SetBonusOnCardPlayed(value); }
            }
            public Builder SetBonusOnCardPlayed(int value) {
              PrepareBuilder();
              result.hasBonusOnCardPlayed = true;
              result.bonusOnCardPlayed_ = value;
              return this;
            }
            public Builder ClearBonusOnCardPlayed() {
              PrepareBuilder();
              result.hasBonusOnCardPlayed = false;
              result.bonusOnCardPlayed_ = 0;
              return this;
            }
            
            public bool HasBonusOnDofusDestroyed {
              get { return result.hasBonusOnDofusDestroyed; }
            }
            public int BonusOnDofusDestroyed {
              get { return result.BonusOnDofusDestroyed; }
              set { SetBonusOnDofusDestroyed(value); }
            }
            public Builder SetBonusOnDofusDestroyed(int value) {
              PrepareBuilder();
              result.hasBonusOnDofusDestroyed = true;
              result.bonusOnDofusDestroyed_ = value;
              return this;
            }
            public Builder ClearBonusOnDofusDestroyed() {
              PrepareBuilder();
              result.hasBonusOnDofusDestroyed = false;
              result.bonusOnDofusDestroyed_ = 0;
              return this;
            }
          }
          /// <summary>
          /// Touching the outer class's Descriptor makes RewardPublicProtocol's static constructor
          /// run before this type is used.
          /// </summary>
          static EvolutiveCardXpReward() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.RewardPublicProtocol.Descriptor, null);
          }
        }
        
      }
      #endregion
      
      /// <summary>
      /// Private, so Reward instances come only from DefaultInstance, the parser or a Builder.
      /// </summary>
      private Reward() {}

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Reward, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default, and the first change copies it through PrepareBuilder.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(Reward cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        private bool resultIsReadOnly;
        private Reward result;
        
        /// <summary>
        /// Same copy-on-write step as the nested builder's. The new Reward starts with empty,
        /// writable lists and MergeFrom appends the old lists into them, so the shared instance's
        /// frozen lists are never touched.
        /// </summary>
        private Reward PrepareBuilder() {
          if (resultIsReadOnly) {
            Reward original = result;
            result = new Reward();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Reward MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Pointing back at the default discards every list and scalar at once. The previous
        /// private result is simply abandoned.
        /// </summary>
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

        public override Reward DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes result's six lists through MakeReadOnly before handing it out. Later list edits
        /// through this builder go to a fresh copy.
        /// </summary>
        public override Reward BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Reward) {
            return MergeFrom((Reward) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Scalars that other has set overwrite this builder's values, lists are appended, and the
        /// nested evoCardXpBonus is merged field by field. Example: a builder with kamas 5 and
        /// boosterUUID [1], merged with kamas 7 and boosterUUID [2, 3], ends with kamas 7 and
        /// boosterUUID [1, 2, 3].
        /// </summary>
        public override Builder MergeFrom(Reward other) {
          if (other == global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.DefaultInstance) return this;
          PrepareBuilder();
          // A list from other is appended only when it has elements, and duplicates are kept:
          // merging [4] into [4] gives [4, 4].
          if (other.boosterUUID_.Count != 0) {
            result.boosterUUID_.Add(other.boosterUUID_);
          }
          if (other.HasKamas) {
            Kamas = other.Kamas;
          }
          if (other.tradingCardIds_.Count != 0) {
            result.tradingCardIds_.Add(other.tradingCardIds_);
          }
          if (other.cardBack_.Count != 0) {
            result.cardBack_.Add(other.cardBack_);
          }
          if (other.godUnlocked_.Count != 0) {
            result.godUnlocked_.Add(other.godUnlocked_);
          }
          if (other.HasWheelTokens) {
            WheelTokens = other.WheelTokens;
          }
          if (other.offerings_.Count != 0) {
            result.offerings_.Add(other.offerings_);
          }
          // Merges rather than replaces, so a bonus field set only on this side survives.
          if (other.HasEvoCardXpBonus) {
            MergeEvoCardXpBonus(other.EvoCardXpBonus);
          }
          if (other.HasFragments) {
            Fragments = other.Fragments;
          }
          if (other.customisations_.Count != 0) {
            result.customisations_.Add(other.customisations_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the nested builder's. Repeated fields append each value or packed run they
        /// meet, scalars keep the last value seen, and the nested message merges each occurrence
        /// into what was already read.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          pb::ICodedInputStream _input = input;
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // A name missing from the sorted array gives a negative ordinal and is passed on as
              // an unknown field.
              int field_ordinal = global::System.Array.BinarySearch(_rewardFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _rewardFieldTags[field_ordinal];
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
              // Each repeated number field accepts two tags. 10 is the packed form of field 1
              // (wire type 2, one length-prefixed run) and 8 is its plain varint form, so data in
              // either encoding reads into the same list.
              case 10:
              case 8: {
                input.ReadUInt32Array(tag, field_name, result.boosterUUID_);
                break;
              }
              case 16: {
                // kamas here, wheelTokens (48) and fragments (72) are plain varints, and only
                // their last occurrence counts.
                result.hasKamas = _input.ReadInt32(ref result.kamas_);
                break;
              }
              case 26:
              case 24: {
                input.ReadUInt32Array(tag, field_name, result.tradingCardIds_);
                break;
              }
              case 34:
              case 32: {
                input.ReadUInt32Array(tag, field_name, result.cardBack_);
                break;
              }
              case 42:
              case 40: {
                // ReadInt32Array keeps entries signed. 42 is the packed tag and 40 the unpacked
                // tag of field 5.
                input.ReadInt32Array(tag, field_name, result.godUnlocked_);
                break;
              }
              case 48: {
                result.hasWheelTokens = _input.ReadInt32(ref result.wheelTokens_);
                break;
              }
              case 58:
              case 56: {
                input.ReadUInt32Array(tag, field_name, result.offerings_);
                break;
              }
              case 66: {
                // Seeds a sub-builder with any bonus already read, so a second occurrence of field
                // 8 merges into the first instead of replacing it.
                Types.EvolutiveCardXpReward.Builder subBuilder = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.CreateBuilder();
                if (result.hasEvoCardXpBonus) {
                  subBuilder.MergeFrom(EvoCardXpBonus);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial is enough here because the nested type has no required fields to
                // check.
                EvoCardXpBonus = subBuilder.BuildPartial();
                break;
              }
              case 72: {
                result.hasFragments = _input.ReadInt32(ref result.fragments_);
                break;
              }
              case 82:
              case 80: {
                input.ReadUInt32Array(tag, field_name, result.customisations_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region boosterUUID
        /// <summary>
        /// Marked non-CLS-compliant because uint appears in a public signature.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> BoosterUUIDList {
          // Returns the builder's own mutable list after PrepareBuilder, so edits made through it
          // land in the private copy and appear in the next Build.
          get { return PrepareBuilder().boosterUUID_; }
        }
        /// <summary>
        /// Counts and indexed reads go straight to result and never trigger a copy.
        /// </summary>
        public int BoosterUUIDCount {
          get { return result.BoosterUUIDCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetBoosterUUID(int index) {
          return result.GetBoosterUUID(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetBoosterUUID(int index, uint value) {
          PrepareBuilder();
          // Replaces an existing element, so the index must be below BoosterUUIDCount.
          result.boosterUUID_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddBoosterUUID(uint value) {
          PrepareBuilder();
          result.boosterUUID_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeBoosterUUID(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          // Appends all values, in order, after the existing ones.
          result.boosterUUID_.Add(values);
          return this;
        }
        public Builder ClearBoosterUUID() {
          PrepareBuilder();
          result.boosterUUID_.Clear();
          return this;
        }
        #endregion
        
        #region kamas
        /// <summary>
        /// Same has-flag pattern as the nested type: SetKamas(0) still marks the field present, and
        /// WriteTo then emits tag 16 followed by a zero byte.
        /// </summary>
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
        public Builder ClearKamas() {
          PrepareBuilder();
          result.hasKamas = false;
          result.kamas_ = 0;
          return this;
        }
        #endregion
        
        #region tradingCardIds
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> TradingCardIdsList {
          get { return PrepareBuilder().tradingCardIds_; }
        }
        public int TradingCardIdsCount {
          get { return result.TradingCardIdsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetTradingCardIds(int index) {
          return result.GetTradingCardIds(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardIds(int index, uint value) {
          PrepareBuilder();
          result.tradingCardIds_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddTradingCardIds(uint value) {
          PrepareBuilder();
          result.tradingCardIds_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeTradingCardIds(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.tradingCardIds_.Add(values);
          return this;
        }
        public Builder ClearTradingCardIds() {
          PrepareBuilder();
          result.tradingCardIds_.Clear();
          return this;
        }
        #endregion
        
        #region cardBack
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CardBackList {
          get { return PrepareBuilder().cardBack_; }
        }
        public int CardBackCount {
          get { return result.CardBackCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCardBack(int index) {
          return result.GetCardBack(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCardBack(int index, uint value) {
          PrepareBuilder();
          result.cardBack_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCardBack(uint value) {
          PrepareBuilder();
          result.cardBack_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCardBack(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.cardBack_.Add(values);
          return this;
        }
        public Builder ClearCardBack() {
          PrepareBuilder();
          result.cardBack_.Clear();
          return this;
        }
        #endregion
        
        #region godUnlocked
        /// <summary>
        /// Unlike the other lists, this one holds signed int, so it needs no CLSCompliant(false)
        /// and is parsed with ReadInt32Array.
        /// </summary>
        public pbc::IPopsicleList<int> GodUnlockedList {
          get { return PrepareBuilder().godUnlocked_; }
        }
        public int GodUnlockedCount {
          get { return result.GodUnlockedCount; }
        }
        public int GetGodUnlocked(int index) {
          return result.GetGodUnlocked(index);
        }
        public Builder SetGodUnlocked(int index, int value) {
          PrepareBuilder();
          result.godUnlocked_[index] = value;
          return this;
        }
        public Builder AddGodUnlocked(int value) {
          PrepareBuilder();
          result.godUnlocked_.Add(value);
          return this;
        }
        public Builder AddRangeGodUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.godUnlocked_.Add(values);
          return this;
        }
        public Builder ClearGodUnlocked() {
          PrepareBuilder();
          result.godUnlocked_.Clear();
          return this;
        }
        #endregion
        
        #region wheelTokens
        /// <summary>
        /// Scalar field 6, which follows the same has-flag rules as kamas.
        /// </summary>
        public bool HasWheelTokens {
          get { return result.hasWheelTokens; }
        }
        public int WheelTokens {
          get { return result.WheelTokens; }
          set { SetWheelTokens(value); }
        }
        public Builder SetWheelTokens(int value) {
          PrepareBuilder();
          result.hasWheelTokens = true;
          result.wheelTokens_ = value;
          return this;
        }
        public Builder ClearWheelTokens() {
          PrepareBuilder();
          result.hasWheelTokens = false;
          result.wheelTokens_ = 0;
          return this;
        }
        #endregion
        
        #region offerings
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> OfferingsList {
          get { return PrepareBuilder().offerings_; }
        }
        public int OfferingsCount {
          get { return result.OfferingsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetOfferings(int index) {
          return result.GetOfferings(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetOfferings(int index, uint value) {
          PrepareBuilder();
          result.offerings_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddOfferings(uint value) {
          PrepareBuilder();
          result.offerings_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeOfferings(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.offerings_.Add(values);
          return this;
        }
        public Builder ClearOfferings() {
          PrepareBuilder();
          result.offerings_.Clear();
          return this;
        }
        #endregion
        
        #region evoCardXpBonus
        public bool HasEvoCardXpBonus {
          get { return result.hasEvoCardXpBonus; }
        }
        public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward EvoCardXpBonus {
          get { return result.EvoCardXpBonus; }
          set { SetEvoCardXpBonus(value); }
        }
        /// <summary>
        /// Rejects null with ThrowIfNull before touching result, so a failed call leaves the
        /// builder unchanged.
        /// </summary>
        public Builder SetEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasEvoCardXpBonus = true;
          result.evoCardXpBonus_ = value;
          return this;
        }
        /// <summary>
        /// Builds the given sub-builder immediately. Later changes to that sub-builder do not reach
        /// this Reward, because its built message is shared and the sub-builder copies before
        /// writing.
        /// </summary>
        public Builder SetEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasEvoCardXpBonus = true;
          result.evoCardXpBonus_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If a non-default bonus is already present, it is copied into a builder and value is
        /// merged over it, so only the fields value has set change. Otherwise value is stored as
        /// is. Example: a current bonusOnCardPlayed of 3, merged with a value that sets only
        /// overallBonusFactor 1.5, keeps 3 and gains 1.5.
        /// </summary>
        public Builder MergeEvoCardXpBonus(global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasEvoCardXpBonus &&
              result.evoCardXpBonus_ != global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance) {
            // CreateBuilder shares the current bonus and copies it on the merge, so the instance
            // previously stored is left unchanged.
            result.evoCardXpBonus_ = global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.CreateBuilder(result.evoCardXpBonus_).MergeFrom(value).BuildPartial();
          } else {
            result.evoCardXpBonus_ = value;
          }
          result.hasEvoCardXpBonus = true;
          return this;
        }
        /// <summary>
        /// Stores null, and the EvoCardXpBonus getter then returns the default instance rather than
        /// null.
        /// </summary>
        public Builder ClearEvoCardXpBonus() {
          PrepareBuilder();
          result.hasEvoCardXpBonus = false;
          result.evoCardXpBonus_ = null;
          return this;
        }
        #endregion
        
        #region fragments
        /// <summary>
        /// Scalar field 9, with the same has-flag rules as kamas.
        /// </summary>
        public bool HasFragments {
          get { return result.hasFragments; }
        }
        public int Fragments {
          get { return result.Fragments; }
          set { SetFragments(value); }
        }
        public Builder SetFragments(int value) {
          PrepareBuilder();
          result.hasFragments = true;
          result.fragments_ = value;
          return this;
        }
        public Builder ClearFragments() {
          PrepareBuilder();
          result.hasFragments = false;
          result.fragments_ = 0;
          return this;
        }
        #endregion
        
        #region customisations
        /// <summary>
        /// Field 10 follows the same list pattern as boosterUUID, including the copy made by
        /// PrepareBuilder before the list is handed out.
        /// </summary>
        [global::System.CLSCompliant(false)]
        public pbc::IPopsicleList<uint> CustomisationsList {
          get { return PrepareBuilder().customisations_; }
        }
        public int CustomisationsCount {
          get { return result.CustomisationsCount; }
        }
        [global::System.CLSCompliant(false)]
        public uint GetCustomisations(int index) {
          return result.GetCustomisations(index);
        }
        [global::System.CLSCompliant(false)]
        public Builder SetCustomisations(int index, uint value) {
          PrepareBuilder();
          result.customisations_[index] = value;
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddCustomisations(uint value) {
          PrepareBuilder();
          result.customisations_.Add(value);
          return this;
        }
        [global::System.CLSCompliant(false)]
        public Builder AddRangeCustomisations(scg::IEnumerable<uint> values) {
          PrepareBuilder();
          result.customisations_.Add(values);
          return this;
        }
        public Builder ClearCustomisations() {
          PrepareBuilder();
          result.customisations_.Clear();
          return this;
        }
        #endregion
        
      }
      /// <summary>
      /// Touching Descriptor forces RewardPublicProtocol's static constructor to run before Reward
      /// is first used.
      /// </summary>
      static Reward() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.RewardPublicProtocol.Descriptor, null);
      }

      #region Fields
      /// <summary>
      /// Field numbers as used on the wire. Each repeated field also keeps a memoized byte length,
      /// which SerializedSize fills and WriteTo reads as the packed run's length prefix.
      /// </summary>
      public const int BoosterUUIDFieldNumber = 1;
      /// <summary>
      /// Byte length of the packed values alone, without tag or length prefix. It is only valid
      /// after SerializedSize has run.
      /// </summary>
      private int boosterUUIDMemoizedSerializedSize;
      /// <summary>
      /// PopsicleList can be frozen by MakeReadOnly, after which the built message's list no longer
      /// accepts changes.
      /// </summary>
      private pbc::PopsicleList<uint> boosterUUID_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> BoosterUUIDList {
        // Hands out a read-only view, so callers cannot change a built message through it.
        get { return pbc::Lists.AsReadOnly(boosterUUID_); }
      }
      public int BoosterUUIDCount {
        get { return boosterUUID_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetBoosterUUID(int index) {
        return boosterUUID_[index];
      }

      public const int KamasFieldNumber = 2;
      private bool hasKamas;
      private int kamas_;
      public bool HasKamas {
        get { return hasKamas; }
      }
      public int Kamas {
        get { return kamas_; }
      }

      public const int TradingCardIdsFieldNumber = 3;
      private int tradingCardIdsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> tradingCardIds_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> TradingCardIdsList {
        get { return pbc::Lists.AsReadOnly(tradingCardIds_); }
      }
      public int TradingCardIdsCount {
        get { return tradingCardIds_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetTradingCardIds(int index) {
        return tradingCardIds_[index];
      }

      public const int CardBackFieldNumber = 4;
      private int cardBackMemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardBack_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardBackList {
        get { return pbc::Lists.AsReadOnly(cardBack_); }
      }
      public int CardBackCount {
        get { return cardBack_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardBack(int index) {
        return cardBack_[index];
      }

      public const int GodUnlockedFieldNumber = 5;
      private int godUnlockedMemoizedSerializedSize;
      private pbc::PopsicleList<int> godUnlocked_ = new pbc::PopsicleList<int>();
      public scg::IList<int> GodUnlockedList {
        get { return pbc::Lists.AsReadOnly(godUnlocked_); }
      }
      public int GodUnlockedCount {
        get { return godUnlocked_.Count; }
      }
      public int GetGodUnlocked(int index) {
        return godUnlocked_[index];
      }

      public const int WheelTokensFieldNumber = 6;
      private bool hasWheelTokens;
      private int wheelTokens_;
      public bool HasWheelTokens {
        get { return hasWheelTokens; }
      }
      public int WheelTokens {
        get { return wheelTokens_; }
      }

      public const int OfferingsFieldNumber = 7;
      private int offeringsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> offerings_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> OfferingsList {
        get { return pbc::Lists.AsReadOnly(offerings_); }
      }
      public int OfferingsCount {
        get { return offerings_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetOfferings(int index) {
        return offerings_[index];
      }

      public const int EvoCardXpBonusFieldNumber = 8;
      private bool hasEvoCardXpBonus;
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward evoCardXpBonus_;
      public bool HasEvoCardXpBonus {
        get { return hasEvoCardXpBonus; }
      }
      public global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward EvoCardXpBonus {
        // Falls back to the default instance while the field is unset, so callers never see null.
        get { return evoCardXpBonus_ ?? global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward.Types.EvolutiveCardXpReward.DefaultInstance; }
      }

      public const int FragmentsFieldNumber = 9;
      private bool hasFragments;
      private int fragments_;
      public bool HasFragments {
        get { return hasFragments; }
      }
      public int Fragments {
        get { return fragments_; }
      }

      public const int CustomisationsFieldNumber = 10;
      private int customisationsMemoizedSerializedSize;
      private pbc::PopsicleList<uint> customisations_ = new pbc::PopsicleList<uint>();
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CustomisationsList {
        get { return pbc::Lists.AsReadOnly(customisations_); }
      }
      public int CustomisationsCount {
        get { return customisations_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCustomisations(int index) {
        return customisations_[index];
      }
      #endregion
      
      public static Reward DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override Reward DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override Reward ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return null; }
      }

      /// <summary>
      /// Always true, because Reward has no required fields.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Calls SerializedSize first so the per-list memoized lengths exist before any packed list
      /// is written. Empty lists and scalars whose flag is clear are skipped entirely.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _rewardFieldNames;
        if (boosterUUID_.Count > 0) {
          // Writes tag 10, then the stored byte length, then each value as a varint.
          output.WritePackedUInt32Array(1, field_names[0], boosterUUIDMemoizedSerializedSize, boosterUUID_);
        }
        if (hasKamas) {
          // Each scalar passes its field number together with the index of its name in the sorted
          // array: kamas 6, wheelTokens 9, fragments 4.
          output.WriteInt32(2, field_names[6], Kamas);
        }
        if (tradingCardIds_.Count > 0) {
          output.WritePackedUInt32Array(3, field_names[8], tradingCardIdsMemoizedSerializedSize, tradingCardIds_);
        }
        if (cardBack_.Count > 0) {
          output.WritePackedUInt32Array(4, field_names[1], cardBackMemoizedSerializedSize, cardBack_);
        }
        if (godUnlocked_.Count > 0) {
          output.WritePackedInt32Array(5, field_names[5], godUnlockedMemoizedSerializedSize, godUnlocked_);
        }
        if (hasWheelTokens) {
          output.WriteInt32(6, field_names[9], WheelTokens);
        }
        if (offerings_.Count > 0) {
          output.WritePackedUInt32Array(7, field_names[7], offeringsMemoizedSerializedSize, offerings_);
        }
        if (hasEvoCardXpBonus) {
          // Written as a tag, the length of the sub-message, and then the nested message's own
          // encoding.
          output.WriteMessage(8, field_names[3], EvoCardXpBonus);
        }
        if (hasFragments) {
          output.WriteInt32(9, field_names[4], Fragments);
        }
        if (customisations_.Count > 0) {
          output.WritePackedUInt32Array(10, field_names[2], customisationsMemoizedSerializedSize, customisations_);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed. The total and the per-list lengths are stored
      /// together on first read and not recomputed.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          {
            // Worked example: boosterUUID [1, 300] gives dataSize 1 + 2 = 3 bytes, then one tag
            // byte and one length byte, so the field adds 5 bytes. An empty list adds nothing but
            // still sets the memoized length to 0.
            int dataSize = 0;
            foreach (uint element in BoosterUUIDList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (boosterUUID_.Count != 0) {
              // The 1 is the single-byte tag. Every packed field here has a number below 16, so
              // its tag value stays under 128 and fits in one byte.
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            boosterUUIDMemoizedSerializedSize = dataSize;
          }
          if (hasKamas) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Kamas);
          }
          {
            int dataSize = 0;
            foreach (uint element in TradingCardIdsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (tradingCardIds_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            tradingCardIdsMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            foreach (uint element in CardBackList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (cardBack_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            cardBackMemoizedSerializedSize = dataSize;
          }
          {
            int dataSize = 0;
            // godUnlocked uses signed sizes, so a negative entry costs 10 bytes, against 1 to 5
            // for entries in the unsigned lists.
            foreach (int element in GodUnlockedList) {
              dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
            }
            size += dataSize;
            if (godUnlocked_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            godUnlockedMemoizedSerializedSize = dataSize;
          }
          if (hasWheelTokens) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, WheelTokens);
          }
          {
            int dataSize = 0;
            foreach (uint element in OfferingsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (offerings_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            offeringsMemoizedSerializedSize = dataSize;
          }
          if (hasEvoCardXpBonus) {
            // Adds the tag, the nested message's length prefix and its bytes.
            size += pb::CodedOutputStream.ComputeMessageSize(8, EvoCardXpBonus);
          }
          if (hasFragments) {
            size += pb::CodedOutputStream.ComputeInt32Size(9, Fragments);
          }
          {
            int dataSize = 0;
            foreach (uint element in CustomisationsList) {
              dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
            }
            size += dataSize;
            if (customisations_.Count != 0) {
              size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
            }
            customisationsMemoizedSerializedSize = dataSize;
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR folds in every list element and each present scalar, so element order does not affect
      /// the hash, while Equals below does compare in order.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(uint i in boosterUUID_)
          hash ^= i.GetHashCode();
        if (hasKamas) hash ^= kamas_.GetHashCode();
        foreach(uint i in tradingCardIds_)
          hash ^= i.GetHashCode();
        foreach(uint i in cardBack_)
          hash ^= i.GetHashCode();
        foreach(int i in godUnlocked_)
          hash ^= i.GetHashCode();
        if (hasWheelTokens) hash ^= wheelTokens_.GetHashCode();
        foreach(uint i in offerings_)
          hash ^= i.GetHashCode();
        if (hasEvoCardXpBonus) hash ^= evoCardXpBonus_.GetHashCode();
        if (hasFragments) hash ^= fragments_.GetHashCode();
        foreach(uint i in customisations_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Lists must match in length and then element by element in order. Scalars and the nested
      /// bonus follow the has-flag rule, so an unset field never equals one set to its default.
      /// </summary>
      public override bool Equals(object obj) {
        Reward other = obj as Reward;
        if (other == null) return false;
        if(boosterUUID_.Count != other.boosterUUID_.Count) return false;
        for (int ix=0; ix < boosterUUID_.Count; ix++) {
          if(!boosterUUID_[ix].Equals(other.boosterUUID_[ix])) return false;
        }
        if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
        if(tradingCardIds_.Count != other.tradingCardIds_.Count) return false;
        for (int ix=0; ix < tradingCardIds_.Count; ix++) {
          if(!tradingCardIds_[ix].Equals(other.tradingCardIds_[ix])) return false;
        }
        if(cardBack_.Count != other.cardBack_.Count) return false;
        for (int ix=0; ix < cardBack_.Count; ix++) {
          if(!cardBack_[ix].Equals(other.cardBack_[ix])) return false;
        }
        if(godUnlocked_.Count != other.godUnlocked_.Count) return false;
        for (int ix=0; ix < godUnlocked_.Count; ix++) {
          if(!godUnlocked_[ix].Equals(other.godUnlocked_[ix])) return false;
        }
        if (hasWheelTokens != other.hasWheelTokens || (hasWheelTokens && !wheelTokens_.Equals(other.wheelTokens_))) return false;
        if(offerings_.Count != other.offerings_.Count) return false;
        for (int ix=0; ix < offerings_.Count; ix++) {
          if(!offerings_[ix].Equals(other.offerings_[ix])) return false;
        }
        if (hasEvoCardXpBonus != other.hasEvoCardXpBonus || (hasEvoCardXpBonus && !evoCardXpBonus_.Equals(other.evoCardXpBonus_))) return false;
        if (hasFragments != other.hasFragments || (hasFragments && !fragments_.Equals(other.fragments_))) return false;
        if(customisations_.Count != other.customisations_.Count) return false;
        for (int ix=0; ix < customisations_.Count; ix++) {
          if(!customisations_[ix].Equals(other.customisations_[ix])) return false;
        }
        return true;
      }

      /// <summary>
      /// Prints fields in field-number order, passing each scalar's has-flag along with its value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("boosterUUID", boosterUUID_, writer);
        PrintField("kamas", hasKamas, kamas_, writer);
        PrintField("tradingCardIds", tradingCardIds_, writer);
        PrintField("cardBack", cardBack_, writer);
        PrintField("godUnlocked", godUnlocked_, writer);
        PrintField("wheelTokens", hasWheelTokens, wheelTokens_, writer);
        PrintField("offerings", offerings_, writer);
        PrintField("evoCardXpBonus", hasEvoCardXpBonus, evoCardXpBonus_, writer);
        PrintField("fragments", hasFragments, fragments_, writer);
        PrintField("customisations", customisations_, writer);
      }
      /// <summary>
      /// Each ParseFrom overload runs a fresh Builder's MergeFrom over the input and returns the
      /// built Reward. Because no field is required, well-formed input, even empty input, yields a
      /// message.
      /// </summary>
      public static Reward ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static Reward ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Reward ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a length prefix first and then exactly that many bytes, so the stream can hold
      /// further messages after this one.
      /// </summary>
      public static Reward ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static Reward ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static Reward ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes all six lists so that the Reward handed out by BuildPartial, and the shared
      /// default, reject later list changes. Scalar fields need no freezing because only the
      /// builder's private copy is ever written.
      /// </summary>
      private Reward MakeReadOnly() {
        boosterUUID_.MakeReadOnly();
        tradingCardIds_.MakeReadOnly();
        cardBack_.MakeReadOnly();
        godUnlocked_.MakeReadOnly();
        offerings_.MakeReadOnly();
        customisations_.MakeReadOnly();
        return this;
      }
      
      /// <summary>
      /// CreateBuilder(prototype) and ToBuilder share the prototype until the first change, so a
      /// builder that is never changed costs no copy.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Reward prototype) {
        return new Builder(prototype);
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
