/*
 * Defines protocol-buffer lite messages for a player's god data: an event that carries a repeated
 * list of unlocked integers, a per-god statistics record with three required integer fields, and
 * an event that wraps a list of those records. The first two messages are changed only through
 * their nested Builder, which works copy-on-write. A builder starts from a shared read-only
 * instance and copies it into a fresh message on the first write. Parsing runs CreateBuilder, then
 * MergeFrom on the input, then BuildParsed. Stream merging matches each wire tag (field number
 * shifted left three bits, plus the wire type) to a field, or looks up a field name supplied in
 * place of a tag through a sorted name table.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {

    #region Messages

    public sealed partial class PlayerGodDecksUnlockedEvent : pb::GeneratedMessageLite<PlayerGodDecksUnlockedEvent, PlayerGodDecksUnlockedEvent.Builder> {

      /// <summary>
      /// Every ParseFrom and ParseDelimitedFrom overload uses a new Builder, merges the input and
      /// finishes with BuildParsed, so all of them share one merge path. The delimited forms first
      /// read a length prefix and stop after that many bytes.
      /// </summary>
      public static PlayerGodDecksUnlockedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodDecksUnlockedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Freezes the repeated list so a message that has been handed out can't be changed through
      /// it. The builder calls this from BuildPartial.
      /// </summary>
      private PlayerGodDecksUnlockedEvent MakeReadOnly() {
        unlocked_.MakeReadOnly();
        return this;
      }

      /// <summary>
      /// ToBuilder gives a builder that shares this message read-only and copies it only on the
      /// first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodDecksUnlockedEvent prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodDecksUnlockedEvent, Builder> {
        /// <summary>
        /// True while result is shared: the default instance, a prototype, or a message already
        /// returned by BuildPartial. Every write must go through PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerGodDecksUnlockedEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(PlayerGodDecksUnlockedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// This is the copy-on-write step: a shared result is replaced by a new message and the old
        /// contents are merged in. The flag is cleared before MergeFrom because MergeFrom calls
        /// PrepareBuilder itself, and with the flag still true that call would recurse without end.
        /// </summary>
        private PlayerGodDecksUnlockedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodDecksUnlockedEvent original = result;
            result = new PlayerGodDecksUnlockedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Reading this forces a private copy, so base-class code that writes through it never
        /// alters a shared instance.
        /// </summary>
        protected override PlayerGodDecksUnlockedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Goes back to the shared default instance instead of clearing fields, so nothing is
        /// allocated until the next write.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result can be shared with the clone as well. A private result is copied through
        /// MergeFrom so that the two builders don't change each other's message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override PlayerGodDecksUnlockedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedEvent.DefaultInstance; }
        }

        /// <summary>
        /// Marks result as shared before returning it, so the next write on this builder copies
        /// first and the returned message stays unchanged. Two calls with no writes between them
        /// return the same instance.
        /// </summary>
        public override PlayerGodDecksUnlockedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of any other type are handed to the base-class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerGodDecksUnlockedEvent) {
            return MergeFrom((PlayerGodDecksUnlockedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The default instance has nothing to add, so it is skipped without copying. Other's
        /// unlocked values are appended after the existing ones; for example, merging [1,2] into
        /// [3] gives [3,1,2].
        /// </summary>
        public override Builder MergeFrom(PlayerGodDecksUnlockedEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodDecksUnlockedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.unlocked_.Count != 0) {
            result.unlocked_.Add(other.unlocked_);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the input ends and writes values straight into result, which
        /// PrepareBuilder has already made private.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a name means the reader identifies fields by name. The
            // name is found by ordinal binary search in the sorted name table and swapped for the
            // tag at the same position in the tag table. An unknown name goes to ParseUnknownField
            // and the loop moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerGodDecksUnlockedEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodDecksUnlockedEventFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // Zero is not a valid field tag, so the input is rejected.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is embedded as a group, which returns
                // control to the enclosing parser. Any other unrecognised tag is handed to
                // ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Both tags belong to field 1: 8 is a single varint (1<<3 | 0) and 10 is the packed,
              // length-delimited form (1<<3 | 2). ReadInt32Array appends values in either form.
              case 8:
              case 10: {
                input.ReadInt32Array(tag, field_name, result.unlocked_);
                break;
              }
            }
          }

          return this;
        }


        /// <summary>
        /// Makes a private copy first, so edits through the returned list go into this builder's
        /// message and not into a shared one.
        /// </summary>
        public pbc::IPopsicleList<int> UnlockedList {
          get { return PrepareBuilder().unlocked_; }
        }
        /// <summary>
        /// The count and indexed reads use result directly and never trigger a copy.
        /// </summary>
        public int UnlockedCount {
          get { return result.UnlockedCount; }
        }
        public int GetUnlocked(int index) {
          return result.GetUnlocked(index);
        }
        /// <summary>
        /// Replaces an entry that already exists, so the index must lie within the current list.
        /// AddUnlocked and AddRangeUnlocked append instead.
        /// </summary>
        public Builder SetUnlocked(int index, int value) {
          PrepareBuilder();
          result.unlocked_[index] = value;
          return this;
        }
        public Builder AddUnlocked(int value) {
          PrepareBuilder();
          result.unlocked_.Add(value);
          return this;
        }
        public Builder AddRangeUnlocked(scg::IEnumerable<int> values) {
          PrepareBuilder();
          result.unlocked_.Add(values);
          return this;
        }
        public Builder ClearUnlocked() {
          PrepareBuilder();
          result.unlocked_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Sets up the empty default instance and the name and tag tables used by MergeFrom. The name
      /// table must stay sorted by ordinal comparison, with tags in the same order, because one
      /// BinarySearch position indexes both tables. Reading Descriptor triggers the outer class's
      /// static initialization, and the comparison result is thrown away.
      /// </summary>
      static PlayerGodDecksUnlockedEvent() {
        defaultInstance = new PlayerGodDecksUnlockedEvent().MakeReadOnly();
        _playerGodDecksUnlockedEventFieldNames = new string[] { "unlocked" };
        _playerGodDecksUnlockedEventFieldTags = new uint[] { 10 };
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodStatistics : pb::GeneratedMessageLite<PlayerGodStatistics, PlayerGodStatistics.Builder> {
      /// <summary>
      /// Shared empty instance: builders start from it and MergeFrom skips it.
      /// </summary>
      private static readonly PlayerGodStatistics defaultInstance = new PlayerGodStatistics().MakeReadOnly();
      /// <summary>
      /// The names are sorted ordinally for BinarySearch, and each tag sits at the same position as
      /// its name: gamesCount 24 (3&lt;&lt;3), god 8 (1&lt;&lt;3), victories 16 (2&lt;&lt;3), all
      /// with varint wire type 0.
      /// </summary>
      private static readonly string[] _playerGodStatisticsFieldNames = new string[] { "gamesCount", "god", "victories" };
      private static readonly uint[] _playerGodStatisticsFieldTags = new uint[] { 24, 8, 16 };

      /// <summary>
      /// Each value has a presence flag beside it, so a field that was never set can be told apart
      /// from one set to 0.
      /// </summary>
      private bool hasGod;
      private int god_;
      public const int GodFieldNumber = 1;

      private bool hasVictories;
      private int victories_;
      public const int VictoriesFieldNumber = 2;

      private bool hasGamesCount;
      private int gamesCount_;
      public const int GamesCountFieldNumber = 3;
      /// <summary>
      /// A value of -1 means the size has not been computed yet; SerializedSize stores the size on
      /// first use and reuses it afterwards.
      /// </summary>
      private int memoizedSerializedSize = -1;

      private PlayerGodStatistics() { }

      public static PlayerGodStatistics DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerGodStatistics DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerGodStatistics ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// This record has no message id, unlike PlayerGodStatisticsLoadedEvent, which returns a
      /// fixed one.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }


      public bool HasGod {
        get { return hasGod; }
      }
      public int God {
        get { return god_; }
      }

      public bool HasVictories {
        get { return hasVictories; }
      }
      public int Victories {
        get { return victories_; }
      }

      public bool HasGamesCount {
        get { return hasGamesCount; }
      }
      public int GamesCount {
        get { return gamesCount_; }
      }

      /// <summary>
      /// All three fields are required: the record counts as initialized only once god, victories
      /// and games count have each been set or read, whatever their values.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasGod) return false;
          if (!hasVictories) return false;
          if (!hasGamesCount) return false;
          return true;
        }
      }

      /// <summary>
      /// Writes only present fields, in field-number order. field_names follows the sorted name
      /// table, so god is at index 1, victories at 2 and gamesCount at 0. Reading SerializedSize
      /// first fills the memoized size.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerGodStatisticsFieldNames;
        if (hasGod) {
          output.WriteInt32(1, field_names[1], God);
        }
        if (hasVictories) {
          output.WriteInt32(2, field_names[2], Victories);
        }
        if (hasGamesCount) {
          output.WriteInt32(3, field_names[0], GamesCount);
        }
      }

      /// <summary>
      /// Adds up, for each present field, the tag size plus the varint size of its value. For
      /// example, god 5, victories 300 and games count 0 give 2 + 3 + 2 = 7 bytes; a negative value
      /// takes 10 bytes for its varint plus 1 for its tag.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasGod) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, God);
          }
          if (hasVictories) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, Victories);
          }
          if (hasGamesCount) {
            size += pb::CodedOutputStream.ComputeInt32Size(3, GamesCount);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash and XORs in present fields only, matching Equals, which
      /// ignores the stored value of an absent field.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasGod) hash ^= god_.GetHashCode();
        if (hasVictories) hash ^= victories_.GetHashCode();
        if (hasGamesCount) hash ^= gamesCount_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two records are equal when every field has the same presence on both sides and, where
      /// present, the same value. A field absent on both sides compares equal whatever value is
      /// stored behind it.
      /// </summary>
      public override bool Equals(object obj) {
        PlayerGodStatistics other = obj as PlayerGodStatistics;
        if (other == null) return false;
        if (hasGod != other.hasGod || (hasGod && !god_.Equals(other.god_))) return false;
        if (hasVictories != other.hasVictories || (hasVictories && !victories_.Equals(other.victories_))) return false;
        if (hasGamesCount != other.hasGamesCount || (hasGamesCount && !gamesCount_.Equals(other.gamesCount_))) return false;
        return true;
      }

      /// <summary>
      /// Prints each field under its schema name and passes the presence flag along with the value.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("god", hasGod, god_, writer);
        PrintField("victories", hasVictories, victories_, writer);
        PrintField("gamesCount", hasGamesCount, gamesCount_, writer);
      }

      /// <summary>
      /// These overloads read a ByteString or a byte array as one whole message without a length
      /// prefix, through the same builder path as the stream overloads.
      /// </summary>
      public static PlayerGodStatistics ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatistics ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayerGodStatistics ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static PlayerGodStatistics ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// There is nothing to freeze: the record holds only value fields, so returning itself is
      /// enough.
      /// </summary>
      private PlayerGodStatistics MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayerGodStatistics prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatistics, Builder> {
        /// <summary>
        /// This builder uses the same copy-on-write scheme: the flag is true while result is shared
        /// and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerGodStatistics result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(PlayerGodStatistics cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The flag is cleared before merging the original, so the nested PrepareBuilder call
        /// inside MergeFrom does nothing.
        /// </summary>
        private PlayerGodStatistics PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerGodStatistics original = result;
            result = new PlayerGodStatistics();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override PlayerGodStatistics MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance;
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

        public override PlayerGodStatistics DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance; }
        }

        /// <summary>
        /// Doesn't check IsInitialized. It returns result and marks it as shared, so the next
        /// setter call on this builder copies it first.
        /// </summary>
        public override PlayerGodStatistics BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerGodStatistics) {
            return MergeFrom((PlayerGodStatistics) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields that other has set, overwriting this builder's values; fields
        /// absent in other keep their current value. For example, god 2 and victories 5 merged with
        /// an other holding only victories 7 gives god 2 and victories 7.
        /// </summary>
        public override Builder MergeFrom(PlayerGodStatistics other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasGod) {
            God = other.God;
          }
          if (other.HasVictories) {
            Victories = other.Victories;
          }
          if (other.HasGamesCount) {
            GamesCount = other.GamesCount;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// A scalar read later overwrites an earlier one, so when a tag appears twice the last
        /// value wins. ReadInt32 fills the field by reference, and its return value becomes the
        /// presence flag.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Fields identified by name are mapped to tags through the sorted name table, in the
            // same way as in the unlocked-event parser.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodStatisticsFieldTags[field_ordinal];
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
              // Each tag is the field number shifted left three bits with varint wire type 0: 8 is
              // god, 16 is victories and 24 is games count.
              case 8: {
                result.hasGod = input.ReadInt32(ref result.god_);
                break;
              }
              case 16: {
                result.hasVictories = input.ReadInt32(ref result.victories_);
                break;
              }
              case 24: {
                result.hasGamesCount = input.ReadInt32(ref result.gamesCount_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasGod {
          get { return result.hasGod; }
        }
        public int God {
          get { return result.God; }
          // The setter goes through SetGod, so assigning the property also marks the field as
          // present.
          set { SetGod(value); }
        }
        public Builder SetGod(int value) {
          PrepareBuilder();
          result.hasGod = true;
          result.god_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value to 0, so the record fails IsInitialized until god is
        /// set again.
        /// </summary>
        public Builder ClearGod() {
          PrepareBuilder();
          result.hasGod = false;
          result.god_ = 0;
          return this;
        }

        public bool HasVictories {
          get { return result.hasVictories; }
        }
        public int Victories {
          get { return result.Victories; }
          set { SetVictories(value); }
        }
        public Builder SetVictories(int value) {
          PrepareBuilder();
          result.hasVictories = true;
          result.victories_ = value;
          return this;
        }
        /// <summary>
        /// Victories becomes absent and reads as 0, and the record stops counting as initialized.
        /// </summary>
        public Builder ClearVictories() {
          PrepareBuilder();
          result.hasVictories = false;
          result.victories_ = 0;
          return this;
        }

        public bool HasGamesCount {
          get { return result.hasGamesCount; }
        }
        public int GamesCount {
          get { return result.GamesCount; }
          set { SetGamesCount(value); }
        }
        public Builder SetGamesCount(int value) {
          PrepareBuilder();
          result.hasGamesCount = true;
          result.gamesCount_ = value;
          return this;
        }
        /// <summary>
        /// Games count becomes absent and reads as 0, which also makes the record uninitialized.
        /// </summary>
        public Builder ClearGamesCount() {
          PrepareBuilder();
          result.hasGamesCount = false;
          result.gamesCount_ = 0;
          return this;
        }
      }
      /// <summary>
      /// Reading Descriptor runs the outer class's static setup before this type is first used; the
      /// comparison result is discarded.
      /// </summary>
      static PlayerGodStatistics() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerGodStatisticsLoadedEvent : pb::GeneratedMessageLite<PlayerGodStatisticsLoadedEvent, PlayerGodStatisticsLoadedEvent.Builder> {
      /// <summary>
      /// Fixed id returned by MessageId for this event.
      /// </summary>
      public const string _messageId = "dcfbaa2c-8fb4-45cc-88e9-fec41bc5fa23";
      private static readonly PlayerGodStatisticsLoadedEvent defaultInstance = new PlayerGodStatisticsLoadedEvent().MakeReadOnly();
      private static readonly string[] _playerGodStatisticsLoadedEventFieldNames = new string[] { "allGodStats" };
      private static readonly uint[] _playerGodStatisticsLoadedEventFieldTags = new uint[] { 10 };

      /// <summary>
      /// Repeated field 1, with one PlayerGodStatistics per entry, each sent as a length-delimited
      /// embedded message under tag 10 (1&lt;&lt;3 | 2).
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> allGodStats_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics>();
      public const int AllGodStatsFieldNumber = 1;
      private int memoizedSerializedSize = -1;

      private PlayerGodStatisticsLoadedEvent() { }

      public static PlayerGodStatisticsLoadedEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerGodStatisticsLoadedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerGodStatisticsLoadedEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// Returns the field's backing list itself, not a copy.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics> AllGodStatsList {
        get { return allGodStats_; }
      }
    }

    #endregion

  }
}

#endregion Designer generated code
