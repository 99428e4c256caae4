/*
 * Defines a protocol buffer lite message that holds ten numeric values, all Int32 except one float
 * ratio, with a presence flag for each. A built message is not changed afterwards. The nested
 * Builder shares an existing message read-only and copies it on its first write, and BuildPartial
 * hands its message back and locks it again. Parsing creates a builder, merges bytes or a stream
 * into it through a tag switch, and then builds. Writing walks the same fields in field-number
 * order, and the serialized size is computed once and cached. Equality and hashing look only at
 * fields whose presence flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Player {
  #region Messages

  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class XpModification : pb::GeneratedMessageLite<XpModification, XpModification.Builder> {
      /// <summary>
      /// Each getter returns the backing field whatever its presence flag says, so an unset field
      /// and one set to zero read the same; use the matching Has property to tell them apart.
      /// </summary>
      public int OwnDofusDestroyed {
        get { return ownDofusDestroyed_; }
      }

      public bool HasOwnDofusDestroyedXp {
        get { return hasOwnDofusDestroyedXp; }
      }
      public int OwnDofusDestroyedXp {
        get { return ownDofusDestroyedXp_; }
      }

      public bool HasNewRankBonusXp {
        get { return hasNewRankBonusXp; }
      }
      public int NewRankBonusXp {
        get { return newRankBonusXp_; }
      }

      public bool HasRatio {
        get { return hasRatio; }
      }
      public float Ratio {
        get { return ratio_; }
      }

      public bool HasWinningStreak {
        get { return hasWinningStreak; }
      }
      public int WinningStreak {
        get { return winningStreak_; }
      }

      /// <summary>
      /// All ten fields are required, so a message missing any one of them reports itself
      /// uninitialized. For example, a builder holding only MatchResultXp and Ratio is not yet
      /// complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasMatchResultXp) return false;
          if (!hasDofusDestroyed) return false;
          if (!hasDofusDestroyedXp) return false;
          if (!hasFakeDofusDestroyed) return false;
          if (!hasFakeDofusDestroyedXp) return false;
          if (!hasOwnDofusDestroyed) return false;
          if (!hasOwnDofusDestroyedXp) return false;
          if (!hasNewRankBonusXp) return false;
          if (!hasRatio) return false;
          if (!hasWinningStreak) return false;
          return true;
        }
      }

      /// <summary>
      /// Fields are written in ascending field number, each only if its presence flag is set.
      /// field_names is sorted alphabetically, so its index differs from the field number:
      /// matchResultXp is field 1 but sits at index 4.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _xpModificationFieldNames;
        if (hasMatchResultXp) {
          output.WriteInt32(1, field_names[4], MatchResultXp);
        }
        if (hasDofusDestroyed) {
          output.WriteInt32(2, field_names[0], DofusDestroyed);
        }
        if (hasDofusDestroyedXp) {
          output.WriteInt32(3, field_names[1], DofusDestroyedXp);
        }
        if (hasFakeDofusDestroyed) {
          output.WriteInt32(4, field_names[2], FakeDofusDestroyed);
        }
        if (hasFakeDofusDestroyedXp) {
          output.WriteInt32(5, field_names[3], FakeDofusDestroyedXp);
        }
        if (hasOwnDofusDestroyed) {
          output.WriteInt32(6, field_names[6], OwnDofusDestroyed);
        }
        if (hasOwnDofusDestroyedXp) {
          output.WriteInt32(7, field_names[7], OwnDofusDestroyedXp);
        }
        if (hasNewRankBonusXp) {
          output.WriteInt32(8, field_names[5], NewRankBonusXp);
        }
        // Ratio is the only float and goes out as a fixed 32-bit value (wire type 5); every other
        // field is written as a varint Int32.
        if (hasRatio) {
          output.WriteFloat(9, field_names[8], Ratio);
        }
        // The read side expects this field under tag 80, which is field 10 as a varint.
        if (hasWinningStreak) {
          output.WriteInt32(WinningStreakFieldNumber, field_names[9], WinningStreak);
        }
      }

      /// <summary>
      /// A memoizedSerializedSize of -1 means the size is not yet computed. The first call sums the
      /// sizes of the present fields and stores the total, and later calls return the stored
      /// number. The builder copies before any write, so a message that has already been sized
      /// keeps its fields unchanged.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasMatchResultXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, MatchResultXp);
          }
          if (hasDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, DofusDestroyed);
          }
          if (hasDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, DofusDestroyedXp);
          }
          if (hasFakeDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(4, FakeDofusDestroyed);
          }
          if (hasFakeDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(5, FakeDofusDestroyedXp);
          }
          if (hasOwnDofusDestroyed) {
            size += pb::CodedOutputStream.ComputeInt32Size(6, OwnDofusDestroyed);
          }
          if (hasOwnDofusDestroyedXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(7, OwnDofusDestroyedXp);
          }
          if (hasNewRankBonusXp) {
            size += pb::CodedOutputStream.ComputeInt32Size(8, NewRankBonusXp);
          }
          if (hasRatio) {
            size += pb::CodedOutputStream.ComputeFloatSize(9, Ratio);
          }
          if (hasWinningStreak) {
            size += pb::CodedOutputStream.ComputeInt32Size(WinningStreakFieldNumber, WinningStreak);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash and XORs in each present field, so absent fields add nothing.
      /// Messages that are equal under Equals give equal hashes, because both methods consider the
      /// same flags and values.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMatchResultXp) hash ^= matchResultXp_.GetHashCode();
        if (hasDofusDestroyed) hash ^= dofusDestroyed_.GetHashCode();
        if (hasDofusDestroyedXp) hash ^= dofusDestroyedXp_.GetHashCode();
        if (hasFakeDofusDestroyed) hash ^= fakeDofusDestroyed_.GetHashCode();
        if (hasFakeDofusDestroyedXp) hash ^= fakeDofusDestroyedXp_.GetHashCode();
        if (hasOwnDofusDestroyed) hash ^= ownDofusDestroyed_.GetHashCode();
        if (hasOwnDofusDestroyedXp) hash ^= ownDofusDestroyedXp_.GetHashCode();
        if (hasNewRankBonusXp) hash ^= newRankBonusXp_.GetHashCode();
        if (hasRatio) hash ^= ratio_.GetHashCode();
        if (hasWinningStreak) hash ^= winningStreak_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal only if each field has the same presence flag and, when present,
      /// the same value, so a field set to 0 does not equal an unset one. Ratio is compared with
      /// float.Equals, under which NaN matches NaN.
      /// </summary>
      public override bool Equals(object obj) {
        XpModification other = obj as XpModification;
        if (other == null) return false;
        if (hasMatchResultXp != other.hasMatchResultXp || (hasMatchResultXp && !matchResultXp_.Equals(other.matchResultXp_))) return false;
        if (hasDofusDestroyed != other.hasDofusDestroyed || (hasDofusDestroyed && !dofusDestroyed_.Equals(other.dofusDestroyed_))) return false;
        if (hasDofusDestroyedXp != other.hasDofusDestroyedXp || (hasDofusDestroyedXp && !dofusDestroyedXp_.Equals(other.dofusDestroyedXp_))) return false;
        if (hasFakeDofusDestroyed != other.hasFakeDofusDestroyed || (hasFakeDofusDestroyed && !fakeDofusDestroyed_.Equals(other.fakeDofusDestroyed_))) return false;
        if (hasFakeDofusDestroyedXp != other.hasFakeDofusDestroyedXp || (hasFakeDofusDestroyedXp && !fakeDofusDestroyedXp_.Equals(other.fakeDofusDestroyedXp_))) return false;
        if (hasOwnDofusDestroyed != other.hasOwnDofusDestroyed || (hasOwnDofusDestroyed && !ownDofusDestroyed_.Equals(other.ownDofusDestroyed_))) return false;
        if (hasOwnDofusDestroyedXp != other.hasOwnDofusDestroyedXp || (hasOwnDofusDestroyedXp && !ownDofusDestroyedXp_.Equals(other.ownDofusDestroyedXp_))) return false;
        if (hasNewRankBonusXp != other.hasNewRankBonusXp || (hasNewRankBonusXp && !newRankBonusXp_.Equals(other.newRankBonusXp_))) return false;
        if (hasRatio != other.hasRatio || (hasRatio && !ratio_.Equals(other.ratio_))) return false;
        if (hasWinningStreak != other.hasWinningStreak || (hasWinningStreak && !winningStreak_.Equals(other.winningStreak_))) return false;
        return true;
      }

      /// <summary>
      /// Emits one entry per field in field-number order, passing each field's presence flag along
      /// with its value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("matchResultXp", hasMatchResultXp, matchResultXp_, writer);
        PrintField("dofusDestroyed", hasDofusDestroyed, dofusDestroyed_, writer);
        PrintField("dofusDestroyedXp", hasDofusDestroyedXp, dofusDestroyedXp_, writer);
        PrintField("fakeDofusDestroyed", hasFakeDofusDestroyed, fakeDofusDestroyed_, writer);
        PrintField("fakeDofusDestroyedXp", hasFakeDofusDestroyedXp, fakeDofusDestroyedXp_, writer);
        PrintField("ownDofusDestroyed", hasOwnDofusDestroyed, ownDofusDestroyed_, writer);
        PrintField("ownDofusDestroyedXp", hasOwnDofusDestroyedXp, ownDofusDestroyedXp_, writer);
        PrintField("newRankBonusXp", hasNewRankBonusXp, newRankBonusXp_, writer);
        PrintField("ratio", hasRatio, ratio_, writer);
        PrintField("winningStreak", hasWinningStreak, winningStreak_, writer);
      }

      /// <summary>
      /// Each ParseFrom overload starts from a fresh empty builder, merges the whole input into it
      /// and builds the result. The ExtensionRegistry variants pass the registry on to the merge.
      /// </summary>
      public static XpModification ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static XpModification ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static XpModification ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms read a length prefix first and then only that many bytes, so several
      /// messages can follow one another in one stream.
      /// </summary>
      public static XpModification ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static XpModification ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static XpModification ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged because nothing here freezes fields; read-only status
      /// is tracked instead by the builder's resultIsReadOnly flag.
      /// </summary>
      private XpModification MakeReadOnly() {
        return this;
      }

      /// <summary>
      /// ToBuilder starts from this message, shared read-only, so no copy is made until a setter
      /// runs.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(XpModification prototype) {
        return new Builder(prototype);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<XpModification, Builder> {
        /// <summary>
        /// When true, result may be shared with a built message or the default instance and must
        /// not be written to; PrepareBuilder clears the flag by making a copy.
        /// </summary>
        private bool resultIsReadOnly;
        private XpModification result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Both constructors share an existing message without copying it and mark it read-only.
        /// </summary>
        public Builder() {
          result = XpModification.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(XpModification cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write: before the first change, the shared message is replaced by a new private
        /// one and the old values are merged into it. The flag is cleared before MergeFrom because
        /// MergeFrom itself calls PrepareBuilder. If the flag were still set, that call would start
        /// the copy over again, endlessly.
        /// </summary>
        private XpModification PrepareBuilder() {
          if (resultIsReadOnly) {
            XpModification original = result;
            result = new XpModification();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        /// <summary>
        /// Reports on the current message without copying it.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// The base builder uses this for writes, and routing it through PrepareBuilder ensures it
        /// never receives the shared instance.
        /// </summary>
        protected override XpModification MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops all values by pointing back at the shared default instance instead of clearing
        /// fields one by one; the next setter then copies it.
        /// </summary>
        public override Builder Clear() {
          result = XpModification.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can safely be shared by both builders. A private result is copied
        /// through MergeFrom so that later edits on either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override XpModification DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance; }
        }

        /// <summary>
        /// Hands out the builder's message without checking IsInitialized and marks it read-only,
        /// so later setters on this builder copy it first instead of changing the message already
        /// returned. Calling it twice with no edits in between returns the same instance.
        /// </summary>
        public override XpModification BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Only another XpModification is merged field by field here; any other message type is
        /// handed to the base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is XpModification) {
            return MergeFrom((XpModification) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merging the shared default instance is skipped because it has nothing set. Only fields
        /// present in other overwrite this builder's values; the rest stay as they were. Example:
        /// this has MatchResultXp 10 and Ratio 0.5, other has only Ratio 2; the result holds
        /// MatchResultXp 10 and Ratio 2.
        /// </summary>
        public override Builder MergeFrom(XpModification other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.XpModification.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMatchResultXp) {
            MatchResultXp = other.MatchResultXp;
          }
          if (other.HasDofusDestroyed) {
            DofusDestroyed = other.DofusDestroyed;
          }
          if (other.HasDofusDestroyedXp) {
            DofusDestroyedXp = other.DofusDestroyedXp;
          }
          if (other.HasFakeDofusDestroyed) {
            FakeDofusDestroyed = other.FakeDofusDestroyed;
          }
          if (other.HasFakeDofusDestroyedXp) {
            FakeDofusDestroyedXp = other.FakeDofusDestroyedXp;
          }
          if (other.HasOwnDofusDestroyed) {
            OwnDofusDestroyed = other.OwnDofusDestroyed;
          }
          if (other.HasOwnDofusDestroyedXp) {
            OwnDofusDestroyedXp = other.OwnDofusDestroyedXp;
          }
          if (other.HasNewRankBonusXp) {
            NewRankBonusXp = other.NewRankBonusXp;
          }
          if (other.HasRatio) {
            Ratio = other.Ratio;
          }
          if (other.HasWinningStreak) {
            WinningStreak = other.WinningStreak;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input ends or an end-group tag appears. Each tag is the field
        /// number shifted left three bits plus the wire type: 8 is field 1 as a varint, and 77 is
        /// field 9 as a fixed 32-bit float. Values go straight into result after PrepareBuilder, so
        /// a field seen twice keeps its last value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a name means the input identifies fields by name. The
            // name is looked up in the sorted name table and turned into its tag, and unknown
            // names are skipped as unknown fields.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_xpModificationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _xpModificationFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // A plain zero tag is never valid in the wire format, so it aborts the parse with an
            // exception.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group; any other
                // unrecognized tag is passed to ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadInt32 reports whether a value was read, and that result becomes the presence
                // flag.
                result.hasMatchResultXp = input.ReadInt32(ref result.matchResultXp_);
                break;
              }
              case 16: {
                result.hasDofusDestroyed = input.ReadInt32(ref result.dofusDestroyed_);
                break;
              }
              case 24: {
                result.hasDofusDestroyedXp = input.ReadInt32(ref result.dofusDestroyedXp_);
                break;
              }
              case 32: {
                result.hasFakeDofusDestroyed = input.ReadInt32(ref result.fakeDofusDestroyed_);
                break;
              }
              case 40: {
                result.hasFakeDofusDestroyedXp = input.ReadInt32(ref result.fakeDofusDestroyedXp_);
                break;
              }
              case 48: {
                result.hasOwnDofusDestroyed = input.ReadInt32(ref result.ownDofusDestroyed_);
                break;
              }
              case 56: {
                result.hasOwnDofusDestroyedXp = input.ReadInt32(ref result.ownDofusDestroyedXp_);
                break;
              }
              case 64: {
                result.hasNewRankBonusXp = input.ReadInt32(ref result.newRankBonusXp_);
                break;
              }
              case 77: {
                result.hasRatio = input.ReadFloat(ref result.ratio_);
                break;
              }
              case 80: {
                result.hasWinningStreak = input.ReadInt32(ref result.winningStreak_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Builder getters read result directly and never copy; only setters and Clear methods go
        /// through PrepareBuilder.
        /// </summary>
        public bool HasMatchResultXp {
          get { return result.hasMatchResultXp; }
        }
        public int MatchResultXp {
          get { return result.MatchResultXp; }
          set { SetMatchResultXp(value); }
        }
        /// <summary>
        /// Sets the value and its presence flag together and returns the builder so calls can be
        /// chained.
        /// </summary>
        public Builder SetMatchResultXp(int value) {
          PrepareBuilder();
          result.hasMatchResultXp = true;
          result.matchResultXp_ = value;
          return this;
        }
        /// <summary>
        /// Clearing resets the flag and stores 0, so the message compares equal to one where the
        /// field was never set.
        /// </summary>
        public Builder ClearMatchResultXp() {
          PrepareBuilder();
          result.hasMatchResultXp = false;
          result.matchResultXp_ = 0;
          return this;
        }

        public bool HasDofusDestroyed {
          get { return result.hasDofusDestroyed; }
        }
        public int DofusDestroyed {
          get { return result.DofusDestroyed; }
          set { SetDofusDestroyed(value); }
        }
        public Builder SetDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasDofusDestroyed = true;
          result.dofusDestroyed_ = value;
          return this;
        }
        public Builder ClearDofusDestroyed() {
          PrepareBuilder();
          result.hasDofusDestroyed = false;
          result.dofusDestroyed_ = 0;
          return this;
        }

        public bool HasDofusDestroyedXp {
          get { return result.hasDofusDestroyedXp; }
        }
        public int DofusDestroyedXp {
          get { return result.DofusDestroyedXp; }
          set { SetDofusDestroyedXp(value); }
        }
        public Builder SetDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasDofusDestroyedXp = true;
          result.dofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearDofusDestroyedXp() {
          PrepareBuilder();
          result.hasDofusDestroyedXp = false;
          result.dofusDestroyedXp_ = 0;
          return this;
        }

        public bool HasFakeDofusDestroyed {
          get { return result.hasFakeDofusDestroyed; }
        }
        public int FakeDofusDestroyed {
          get { return result.FakeDofusDestroyed; }
          set { SetFakeDofusDestroyed(value); }
        }
        public Builder SetFakeDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasFakeDofusDestroyed = true;
          result.fakeDofusDestroyed_ = value;
          return this;
        }
        public Builder ClearFakeDofusDestroyed() {
          PrepareBuilder();
          result.hasFakeDofusDestroyed = false;
          result.fakeDofusDestroyed_ = 0;
          return this;
        }

        public bool HasFakeDofusDestroyedXp {
          get { return result.hasFakeDofusDestroyedXp; }
        }
        public int FakeDofusDestroyedXp {
          get { return result.FakeDofusDestroyedXp; }
          set { SetFakeDofusDestroyedXp(value); }
        }
        public Builder SetFakeDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasFakeDofusDestroyedXp = true;
          result.fakeDofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearFakeDofusDestroyedXp() {
          PrepareBuilder();
          result.hasFakeDofusDestroyedXp = false;
          result.fakeDofusDestroyedXp_ = 0;
          return this;
        }

        public bool HasOwnDofusDestroyed {
          get { return result.hasOwnDofusDestroyed; }
        }
        public int OwnDofusDestroyed {
          get { return result.OwnDofusDestroyed; }
          set { SetOwnDofusDestroyed(value); }
        }
        public Builder SetOwnDofusDestroyed(int value) {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = true;
          result.ownDofusDestroyed_ = value;
          return this;
        }
        public Builder ClearOwnDofusDestroyed() {
          PrepareBuilder();
          result.hasOwnDofusDestroyed = false;
          result.ownDofusDestroyed_ = 0;
          return this;
        }

        public bool HasOwnDofusDestroyedXp {
          get { return result.hasOwnDofusDestroyedXp; }
        }
        public int OwnDofusDestroyedXp {
          get { return result.OwnDofusDestroyedXp; }
          set { SetOwnDofusDestroyedXp(value); }
        }
        public Builder SetOwnDofusDestroyedXp(int value) {
          PrepareBuilder();
          result.hasOwnDofusDestroyedXp = true;
          result.ownDofusDestroyedXp_ = value;
          return this;
        }
        public Builder ClearOwnDofusDestroyedXp() {
          PrepareBuilder();
          result.hasOwnDofusDestroyedXp = false;
          result.ownDofusDestroyedXp_ = 0;
          return this;
        }

        public bool HasNewRankBonusXp {
          get { return result.hasNewRankBonusXp; }
        }
        public int NewRankBonusXp {
          get { return result.NewRankBonusXp; }
          set { SetNewRankBonusXp(value); }
        }
        public Builder SetNewRankBonusXp(int value) {
          PrepareBuilder();
          result.hasNewRankBonusXp = true;
          result.newRankBonusXp_ = value;
          return this;
        }
        public Builder ClearNewRankBonusXp() {
          PrepareBuilder();
          result.hasNewRankBonusXp = false;
          result.newRankBonusXp_ = 0;
          return this;
        }

        public bool HasRatio {
          get { return result.hasRatio; }
        }
        public float Ratio {
          get { return result.Ratio; }
          set { SetRatio(value); }
        }
        /// <summary>
        /// Any float is accepted here, including NaN or infinity, because no range check is made.
        /// </summary>
        public Builder SetRatio(float value) {
          PrepareBuilder();
          result.hasRatio = true;
          result.ratio_ = value;
          return this;
        }
        public Builder ClearRatio() {
          PrepareBuilder();
          result.hasRatio = false;
          result.ratio_ = 0F;
          return this;
        }

        public bool HasWinningStreak {
          get { return result.hasWinningStreak; }
        }
        public int WinningStreak {
          get { return result.WinningStreak; }
          set { SetWinningStreak(value); }
        }
        public Builder SetWinningStreak(int value) {
          PrepareBuilder();
          result.hasWinningStreak = true;
          result.winningStreak_ = value;
          return this;
        }
        public Builder ClearWinningStreak() {
          PrepareBuilder();
          result.hasWinningStreak = false;
          result.winningStreak_ = 0;
          return this;
        }
      }
      static XpModification() {
        // The default instance is built once here and shared by every builder created without a
        // prototype.
        defaultInstance = new XpModification().MakeReadOnly();
        // The names must stay in ordinal order for Array.BinarySearch in MergeFrom, and the tag
        // array must stay parallel to them, with names[i] mapping to tags[i]. For example,
        // "matchResultXp" at index 4 maps to tag 8.
        _xpModificationFieldNames = new string[] { "dofusDestroyed", "dofusDestroyedXp", "fakeDofusDestroyed", "fakeDofusDestroyedXp", "matchResultXp", "newRankBonusXp", "ownDofusDestroyed", "ownDofusDestroyedXp", "ratio", "winningStreak" };
        _xpModificationFieldTags = new uint[] { 16, 24, 32, 40, 8, 64, 48, 56, 77, 80 };
        // Reading the outer class's Descriptor only forces that class's static setup to run first;
        // the comparison result is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }
    
    #endregion
    
  }
  #endregion
  
}
