/*
 * Protocol buffer lite message code for three player messages: the builder of
 * PlayerGodStatisticsUpdateEvent, which carries one nested god statistics message;
 * PlayerAccountLoadingErrorEvent, which carries one Uuid error; and DeckInfo, which holds a deck's
 * uuid, god id, name and three lists of uint card values. Each builder works copy-on-write over a
 * result instance and a read-only flag. Writes first pass through PrepareBuilder, which swaps a
 * shared or already built result for a fresh copy, and BuildPartial freezes the result and hands
 * out that same instance. Parsing reads tags from a coded stream and dispatches on them. When the
 * stream supplies field names instead of numbers, each name is mapped to its tag through a sorted
 * name array and a parallel tag array.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Player {
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class PlayerGodStatisticsUpdateEvent : pb::GeneratedMessageLite<PlayerGodStatisticsUpdateEvent, PlayerGodStatisticsUpdateEvent.Builder> {

      #region Builder
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerGodStatisticsUpdateEvent, Builder> {

        /// <summary>
        /// A frozen result can be shared by the clone, because either builder copies it before
        /// writing; a mutable result is merged into a fresh builder so the two builders never write
        /// to one instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }

        public override PlayerGodStatisticsUpdateEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent.DefaultInstance; }
        }

        /// <summary>
        /// Freezing before returning means a later setter on this builder goes through the copy
        /// step and cannot change the message already handed out. IsInitialized is not checked
        /// here.
        /// </summary>
        public override PlayerGodStatisticsUpdateEvent BuildPartial() {
          if (resultIsReadOnly) return result;

          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of this exact type take the field-wise merge below; any other message type is
        /// passed to the base class merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerGodStatisticsUpdateEvent) {
            return MergeFrom((PlayerGodStatisticsUpdateEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// The early return compares references, so only the shared default instance is skipped. An
        /// empty message that is a different instance still triggers the copy step. A present god
        /// stat is merged into any existing one instead of replacing it.
        /// </summary>
        public override Builder MergeFrom(PlayerGodStatisticsUpdateEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatisticsUpdateEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasGodStat) {
            MergeGodStat(other.GodStat);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// ReadTag returns false at the end of input, which ends the loop. A tag of 0 with no field
        /// name throws. An end-group tag returns at once, which closes the parse of an enclosing
        /// group.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              // The binary search only works because the name array is sorted in ordinal order and
              // the tag array is kept in the same order.
              int field_ordinal = global::System.Array.BinarySearch(_playerGodStatisticsUpdateEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerGodStatisticsUpdateEventFieldTags[field_ordinal];
              else {
                // A name missing from the array is kept as an unknown field and not rejected, and
                // the loop moves on to the next tag.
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
              // Tag 10 is field 1 with wire type 2, that is (1 << 3) | 2, a length-delimited
              // embedded message. If the field was already set, the incoming bytes are merged over
              // the existing value, so repeating field 1 in the stream combines both occurrences.
              case 10: {
                global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder subBuilder = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.CreateBuilder();
                if (result.hasGodStat) {
                  subBuilder.MergeFrom(GodStat);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Assigning through the property calls SetGodStat, which throws on null; the
                // sub-builder always yields an instance.
                GodStat = subBuilder.BuildPartial();
                break;
              }
            }
          }

          return this;
        }


        public bool HasGodStat {
          get { return result.hasGodStat; }
        }
        public global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics GodStat {
          get { return result.GodStat; }
          set { SetGodStat(value); }
        }
        /// <summary>
        /// Replaces any existing value outright, unlike MergeGodStat. Null throws before the
        /// builder is touched.
        /// </summary>
        public Builder SetGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGodStat = true;
          result.godStat_ = value;
          return this;
        }
        /// <summary>
        /// Stores whatever Build returns on the given builder; failures from that call surface
        /// here.
        /// </summary>
        public Builder SetGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasGodStat = true;
          result.godStat_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges only when a value is set and it is not the shared default instance. In that case
        /// a builder over the old value absorbs the new one. Otherwise the given instance is stored
        /// as is, for example on the first merge into an empty builder.
        /// </summary>
        public Builder MergeGodStat(global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasGodStat &&
              result.godStat_ != global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.DefaultInstance) {
            result.godStat_ = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerGodStatistics.CreateBuilder(result.godStat_).MergeFrom(value).BuildPartial();
          } else {
            result.godStat_ = value;
          }
          result.hasGodStat = true;
          return this;
        }
        /// <summary>
        /// Clears the flag and the reference together, so HasGodStat reads false afterwards.
        /// </summary>
        public Builder ClearGodStat() {
          PrepareBuilder();
          result.hasGodStat = false;
          result.godStat_ = null;
          return this;
        }
      }
      #endregion

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerAccountLoadingErrorEvent : pb::GeneratedMessageLite<PlayerAccountLoadingErrorEvent, PlayerAccountLoadingErrorEvent.Builder> {
      /// <summary>
      /// Returned by MessageId; DeckInfo returns null there instead.
      /// </summary>
      public const string _messageId = "48ce580b-d5bf-4015-8703-2f8b8f59d9ec";
      public const int ErrorFieldNumber = 1;
      /// <summary>
      /// One shared empty instance. Builders start on it with the read-only flag set, so the first
      /// write copies it rather than changing it.
      /// </summary>
      private static readonly PlayerAccountLoadingErrorEvent defaultInstance = new PlayerAccountLoadingErrorEvent().MakeReadOnly();
      private static readonly string[] _playerAccountLoadingErrorEventFieldNames = new string[] { "error" };
      /// <summary>
      /// Tag 10 is field 1, (1 &lt;&lt; 3) | 2, a length-delimited embedded Uuid.
      /// </summary>
      private static readonly uint[] _playerAccountLoadingErrorEventFieldTags = new uint[] { 10 };

      private bool hasError;
      private global::Pelnerix.Spin.CommonMessages.Uuid error_;
      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize fills it on first use and returns
      /// the cached value after that.
      /// </summary>
      private int memoizedSerializedSize = -1;

      private PlayerAccountLoadingErrorEvent() { }

      public static PlayerAccountLoadingErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayerAccountLoadingErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override PlayerAccountLoadingErrorEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// The comparison result is discarded; reading Descriptor forces the outer protocol class to
      /// initialize before this type is used.
      /// </summary>
      static PlayerAccountLoadingErrorEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
      }

      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        // Falls back to the Uuid default instance when unset or cleared, so callers never get
        // null; use HasError to tell the cases apart.
        get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      /// <summary>
      /// The error is optional, so a message without one counts as initialized; a present error
      /// must itself be initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (HasError) {
            if (!Error.IsInitialized) return false;
          }
          return true;
        }
      }

      /// <summary>
      /// Writes field 1 only when it is set, passing its name from the name array as well as its
      /// number.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playerAccountLoadingErrorEventFieldNames;
        if (hasError) {
          output.WriteMessage(1, field_names[0], Error);
        }
      }

      /// <summary>
      /// An empty message has size 0. ComputeMessageSize counts the tag, the length prefix and the
      /// nested message's bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasError) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }

      /// <summary>
      /// Starts from the type's hash so that empty messages of different types differ, then XORs in
      /// the error's hash only when it is set.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasError) hash ^= Error.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        PlayerAccountLoadingErrorEvent other = obj as PlayerAccountLoadingErrorEvent;
        if (other == null) return false;
        // error_ is dereferenced only when hasError is true, and error_ is set whenever that flag
        // is.
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }

      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("error", hasError, error_, writer);
      }
      #region MergeFrom various methods
      /// <summary>
      /// Every parse overload builds a fresh builder, merges the input and finishes with
      /// BuildParsed. The delimited variants first read a length prefix and stop after that many
      /// bytes.
      /// </summary>
      public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayerAccountLoadingErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// This message holds nothing that needs freezing, so read-only state lives only in the
      /// builder's flag.
      /// </summary>
      private PlayerAccountLoadingErrorEvent MakeReadOnly() {
        return this;
      }
      #endregion

      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// Wraps the prototype without copying it; the builder's copy step copies it on the first
      /// write, so ToBuilder never changes the original.
      /// </summary>
      public static Builder CreateBuilder(PlayerAccountLoadingErrorEvent prototype) {
        return new Builder(prototype);
      }

      #region Builder
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerAccountLoadingErrorEvent, Builder> {
        /// <summary>
        /// True while result may be shared with someone else, such as the default instance, a
        /// prototype or a message already returned by BuildPartial.
        /// </summary>
        private bool resultIsReadOnly;
        private PlayerAccountLoadingErrorEvent result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(PlayerAccountLoadingErrorEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// The flag is cleared before MergeFrom runs. MergeFrom calls PrepareBuilder itself, and
        /// with the flag still set that call would copy again and recurse without end. If the
        /// original is the default instance, the merge returns at once and leaves the new empty
        /// instance.
        /// </summary>
        private PlayerAccountLoadingErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayerAccountLoadingErrorEvent original = result;
            result = new PlayerAccountLoadingErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override PlayerAccountLoadingErrorEvent MessageBeingBuilt {
          // The base builder reaches the message through this property, so it always gets a
          // private, writable instance.
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets to the shared default without allocating; the next write allocates.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }

        public override PlayerAccountLoadingErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance; }
        }
        
        public override PlayerAccountLoadingErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayerAccountLoadingErrorEvent) {
            return MergeFrom((PlayerAccountLoadingErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(PlayerAccountLoadingErrorEvent other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerAccountLoadingErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasError) {
            MergeError(other.Error);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Same scheme as the god statistics parser. Tag 10 here is the error Uuid, and a repeated
        /// occurrence is merged into the existing value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerAccountLoadingErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerAccountLoadingErrorEventFieldTags[field_ordinal];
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
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasError) {
                  subBuilder.MergeFrom(Error);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Error = subBuilder.BuildPartial();
                break;
              }
            }
          }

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
        /// Replaces any existing error; null throws.
        /// </summary>
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Merges into the current error only when one is set and is not the Uuid default instance;
        /// otherwise the given Uuid is stored directly.
        /// </summary>
        public Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasError &&
              result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.error_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
          } else {
            result.error_ = value;
          }
          result.hasError = true;
          return this;
        }
        /// <summary>
        /// After clearing, Error reads as the Uuid default instance and HasError reads false.
        /// </summary>
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          result.error_ = null;
          return this;
        }
      }
      #endregion

    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DeckInfo : pb::GeneratedMessageLite<DeckInfo, DeckInfo.Builder> {
      public const int UuidFieldNumber = 1;
      public const int GodIdFieldNumber = 2;
      public const int NameFieldNumber = 3;
      public const int CardsWithQty1FieldNumber = 4;
      public const int CardsWithQty2FieldNumber = 5;
      public const int CardsWithQty3FieldNumber = 6;
      private static readonly DeckInfo defaultInstance = new DeckInfo().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal order for the binary search, and each tag sits at its name's
      /// index. uuid is 10, (1 &lt;&lt; 3) | 2, and godId is 16, (2 &lt;&lt; 3) | 0, a varint. name
      /// is 26, (3 &lt;&lt; 3) | 2. The three card lists are 34, 42 and 50, all wire type 2, the
      /// packed encoding for repeated numbers.
      /// </summary>
      private static readonly string[] _deckInfoFieldNames = new string[] { "cardsWithQty1", "cardsWithQty2", "cardsWithQty3", "godId", "name", "uuid" };
      private static readonly uint[] _deckInfoFieldTags = new uint[] { 34, 42, 50, 16, 26, 10 };

      private bool hasUuid;
      private global::Pelnerix.Spin.CommonMessages.Uuid uuid_;
      private bool hasGodId;
      private int godId_;
      private bool hasName;
      /// <summary>
      /// Only hasName, not the string's value, records whether a name was set.
      /// </summary>
      private string name_ = "";
      /// <summary>
      /// Each card list keeps a memoized size next to it, which the length prefix of a packed list
      /// needs.
      /// </summary>
      private pbc::PopsicleList<uint> cardsWithQty1_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty1MemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardsWithQty2_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty2MemoizedSerializedSize;
      private pbc::PopsicleList<uint> cardsWithQty3_ = new pbc::PopsicleList<uint>();
      private int cardsWithQty3MemoizedSerializedSize;
      private int memoizedSerializedSize = -1;

      private DeckInfo() { }

      public static DeckInfo DefaultInstance {
        get { return defaultInstance; }
      }

      public override DeckInfo DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override DeckInfo ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// DeckInfo carries no message id, unlike PlayerAccountLoadingErrorEvent.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }

      public bool HasUuid {
        get { return hasUuid; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Uuid {
        // Returns the Uuid default instance when unset, never null.
        get { return uuid_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }

      public bool HasGodId {
        get { return hasGodId; }
      }
      /// <summary>
      /// Reads 0 when unset; check HasGodId to tell an unset id from a real 0.
      /// </summary>
      public int GodId {
        get { return godId_; }
      }

      public bool HasName {
        get { return hasName; }
      }
      public string Name {
        get { return name_; }
      }

      /// <summary>
      /// Marked not CLS-compliant because it exposes uint.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty1List {
        // Callers get a read-only view, so the message's list cannot be changed through it.
        get { return pbc::Lists.AsReadOnly(cardsWithQty1_); }
      }
      public int CardsWithQty1Count {
        get { return cardsWithQty1_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty1(int index) {
        // An index outside 0 to CardsWithQty1Count - 1 throws from the list indexer.
        return cardsWithQty1_[index];
      }

      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty2List {
        get { return pbc::Lists.AsReadOnly(cardsWithQty2_); }
      }
      public int CardsWithQty2Count {
        get { return cardsWithQty2_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty2(int index) {
        return cardsWithQty2_[index];
      }

      [global::System.CLSCompliant(false)]
      public scg::IList<uint> CardsWithQty3List {
        get { return pbc::Lists.AsReadOnly(cardsWithQty3_); }
      }
      public int CardsWithQty3Count {
        get { return cardsWithQty3_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetCardsWithQty3(int index) {
        return cardsWithQty3_[index];
      }

      /// <summary>
      /// Uuid, god id and name are all required, and the uuid must also be initialized. The card
      /// lists are not checked, so empty lists pass. For example, a deck with a uuid and a name but
      /// no god id returns false at the second check.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUuid) return false;
          if (!hasGodId) return false;
          if (!hasName) return false;
          if (!Uuid.IsInitialized) return false;
          return true;
        }
      }
    }

    #endregion
  }

}
