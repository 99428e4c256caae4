/*
 * Defines protocol buffer lite messages for the games-playing protocol: an error event carrying a
 * Uuid, an empty resign command, and a play-card command with a card id, a required location and
 * an optional second location. Each message is paired with a nested Builder that holds a `result`
 * instance and a `resultIsReadOnly` flag. The first change through a builder copies the shared
 * instance, and BuildPartial hands that instance out and marks it read-only again. Parsing runs
 * from the static ParseFrom helpers into a fresh Builder and through MergeFrom(ICodedInputStream),
 * which maps field names or wire tags to fields and passes unrecognised ones to ParseUnknownField.
 * Serialization uses SerializedSize, which caches its result, and WriteTo, which emits present
 * fields in field-number order.
 */
using pb = global::Google.ProtocolBuffers;

namespace Pelnerix.OMG.Games {
  #region Messages

  public static partial class GamesPlayingPublicProtocol {

    #region Commands

    #region GamesPlayingPublicProtocol.CommandErrorEvent

    public sealed partial class CommandErrorEvent : pb::GeneratedMessageLite<CommandErrorEvent, CommandErrorEvent.Builder> {
      #region Message Builder
      public sealed partial class Builder : pb::GeneratedBuilderLite<CommandErrorEvent, Builder> {

        /// <summary>
        /// Reads fields into this builder until the stream ends or an end-group tag closes an
        /// enclosing group. Only tag 10 is recognised: field number 1 shifted left three bits, plus
        /// wire type 2 for a length-delimited message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Detaches from any shared read-only instance before the loop writes into result.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name means the stream keyed the field by name. The name is
            // replaced by its wire tag, so the switch below handles both forms alike.
            if(tag == 0 && field_name != null) {
              // BinarySearch only finds names if the name array is sorted with this same ordinal
              // comparer.
              int field_ordinal = global::System.Array.BinarySearch(_commandErrorEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _commandErrorEventFieldTags[field_ordinal];
              else {
                // A name with no match cannot be mapped to a tag, so it is kept as unknown and the
                // loop moves on.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A zero tag left without a name is not a valid field key, so parsing stops with an
              // exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was nested as a group and its content is
                // finished. Returning hands control back to the reader of the outer message.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // When Error is already set, its fields seed the sub-builder. A repeated
                // occurrence then merges into the earlier value instead of replacing it.
                if (result.hasError) {
                  subBuilder.MergeFrom(Error);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial keeps the merged value without requiring it to be fully
                // initialized, and the setter then marks hasError.
                Error = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Error
        public bool HasError {
          get { return result.hasError; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid Error {
          get { return result.Error; }
          set { SetError(value); }
        }
        /// <summary>
        /// Rejects null, copies on write, then records the value and its presence flag together.
        /// </summary>
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        /// <summary>
        /// Overload taking a Uuid builder; a null builder is rejected before anything changes.
        /// </summary>
        public Builder SetError(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasError = true;
          result.error_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// If Error is already set to a non-default value, the two are merged through a Uuid
        /// builder: fields set in value extend or override the existing ones. If Error is absent or
        /// is the default instance, value is stored as it is.
        /// </summary>
        public Builder MergeError(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasError &&
              result.error_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.error_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.error_).MergeFrom(value).BuildPartial();
          }
          else {
            result.error_ = value;
          }
          result.hasError = true;
          return this;
        }
        /// <summary>
        /// Clears both the flag and the stored reference, returning Error to the unset state.
        /// </summary>
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          result.error_ = null;
          return this;
        }
        #endregion
        
      }
      #endregion

    }
    #endregion

    #region GamesPlayingPublicProtocol.ResignCmd

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ResignCmd : pb::GeneratedMessageLite<ResignCmd, ResignCmd.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId; ResignCmd has no fields, so the identifier and the
      /// type are all that mark a resign command.
      /// </summary>
      public const string _messageId = "6173e18e-1330-4579-8022-35eccffbcaab";
      private static readonly ResignCmd defaultInstance = new ResignCmd().MakeReadOnly();
      /// <summary>
      /// Both tables are empty, so any field found by name while parsing goes to ParseUnknownField.
      /// </summary>
      private static readonly string[] _resignCmdFieldNames = new string[] {  };
      private static readonly uint[] _resignCmdFieldTags = new uint[] {  };
      
      /// <summary>
      /// -1 marks the size as not yet computed; SerializedSize replaces it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Private, so instances come only from the default instance or a Builder.
      /// </summary>
      private ResignCmd() { }
      
      public static ResignCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override ResignCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ResignCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      /// <summary>
      /// There are no required fields, so every instance counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize fills the size cache. With no fields nothing is written, so the
      /// encoded form is empty.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
      }
      /// <summary>
      /// First call sees -1, computes 0 and caches it; later calls return the cached 0 directly.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// The hash depends only on the type, which matches Equals treating any two ResignCmd
      /// instances as equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any non-null ResignCmd equals any other, because there are no field values to compare.
      /// </summary>
      public override bool Equals(object obj) {
        ResignCmd other = obj as ResignCmd;
        if (other == null)
          return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      #region MessageLite Methods
      

      /// <summary>
      /// Each ParseFrom overload creates a new Builder, merges the input into it and finishes with
      /// BuildParsed. The overloads differ only in input source and extension registry.
      /// </summary>
      public static ResignCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ResignCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ResignCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ResignCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ResignCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Delimited variants read a length prefix first, so several messages can be read one after
      /// another from one stream.
      /// </summary>
      public static ResignCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ResignCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ResignCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance; read-only status is tracked by the Builder's flag, not by the
      /// message.
      /// </summary>
      private ResignCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first change copies it.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ResignCmd prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      /// <summary>
      /// Reading the outer class's Descriptor makes its static initializer run before ResignCmd is
      /// used; the comparison result is discarded.
      /// </summary>
      static ResignCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      #region Message Builder
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ResignCmd, Builder> {
        /// <summary>
        /// True while result may be shared with others, such as the default instance, a prototype
        /// or an already built message. Any code that writes must call PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private Games.GamesPlayingPublicProtocol.ResignCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts from the shared default instance without allocating; the copy waits for the first
        /// change.
        /// </summary>
        public Builder() {
          result = Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares cloneFrom until the first change, so ToBuilder allocates nothing if no edits
        /// follow.
        /// </summary>
        internal Builder(ResignCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step: allocates a private instance and merges the original into it. The
        /// flag is cleared before MergeFrom runs, so MergeFrom's own call back into PrepareBuilder
        /// finds a writable result and does not recurse.
        /// </summary>
        private ResignCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ResignCmd original = result;
            result = new ResignCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ResignCmd MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }
        
        /// <summary>
        /// Resets to the default instance instead of clearing in place, because result may be
        /// shared.
        /// </summary>
        public override Builder Clear() {
          result = Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders; a writable one is copied so the two
        /// builders never write to one instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ResignCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and marks it read-only, so the next change through this builder copies
        /// instead of altering the returned message. Repeated calls with no changes in between
        /// return the same instance.
        /// </summary>
        public override ResignCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of other types go to the base merge; a ResignCmd takes the typed path.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ResignCmd) {
            return MergeFrom((ResignCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the default instance changes nothing; otherwise the builder only detaches, since
        /// there are no fields to copy.
        /// </summary>
        public override Builder MergeFrom(ResignCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.ResignCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the other readers; with no fields, every tag other than zero or end-group
        /// is kept as unknown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_resignCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _resignCmdFieldTags[field_ordinal];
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
            }
          }
          
          return this;
        }
        
      }
      #endregion
      
    }
    #endregion
    #region GamesPlayingPublicProtocol.PlayCardCmd

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayCardCmd : pb::GeneratedMessageLite<PlayCardCmd, PlayCardCmd.Builder> {
      public const string _messageId = "5625aad3-0249-4cfa-b1c0-b3b2a6724de6";
      private static readonly PlayCardCmd defaultInstance = new PlayCardCmd().MakeReadOnly();
      /// <summary>
      /// The names are in ordinal order for the binary search, and each pairs with the tag at the
      /// same index. 8 is field 1 as a varint (1 &lt;&lt; 3 | 0); 18 and 26 are fields 2 and 3 as
      /// length-delimited messages (2 &lt;&lt; 3 | 2, 3 &lt;&lt; 3 | 2).
      /// </summary>
      private static readonly string[] _playCardCmdFieldNames = new string[] { "cardId", "location", "secondaryLocation" };
      private static readonly uint[] _playCardCmdFieldTags = new uint[] { 8, 18, 26 };

      #region Fields
      /// <summary>
      /// Each field has a presence flag beside its value. The flag, not the value, decides whether
      /// the field is written, sized, hashed or compared.
      /// </summary>
      public const int CardIdFieldNumber = 1;
      private bool hasCardId;
      private int cardId_;
      public const int LocationFieldNumber = 2;
      private bool hasLocation;
      private global::Pelnerix.OMG.Games.Common.Location location_;
      public const int SecondaryLocationFieldNumber = 3;
      private bool hasSecondaryLocation;
      private global::Pelnerix.OMG.Games.Common.Location secondaryLocation_;
      #endregion
      
      private int memoizedSerializedSize = -1;
      private PlayCardCmd() { }
      
      public static PlayCardCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override PlayCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayCardCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }

      #region Getters for fields
      
      public bool HasCardId {
        get { return hasCardId; }
      }
      public int CardId {
        get { return cardId_; }
      }
      
      public bool HasLocation {
        get { return hasLocation; }
      }
      /// <summary>
      /// Falls back to the Location default instance when nothing is stored, so this never returns
      /// null even when HasLocation is false.
      /// </summary>
      public global::Pelnerix.OMG.Games.Common.Location Location {
        get { return location_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      
      public bool HasSecondaryLocation {
        get { return hasSecondaryLocation; }
      }
      public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
        get { return secondaryLocation_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }
      #endregion

      /// <summary>
      /// Card id and location are required, and the location must itself be initialized. The
      /// secondary location is optional but, when present, must also be initialized. For example, a
      /// command with cardId 7 and no location fails here.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasCardId) {
            return false;
          }
          if (!hasLocation) {
            return false;
          }
          if (!Location.IsInitialized) {
            return false;
          }
          if (HasSecondaryLocation) {
            if (!SecondaryLocation.IsInitialized) {
              return false;
            }
          }
          return true;
        }
      }
      
      /// <summary>
      /// Computes and caches the size first, then writes the present fields in field-number order.
      /// Each field's name from the name table is passed along with its number.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
        string[] field_names = _playCardCmdFieldNames;
        if (hasCardId) {
          output.WriteInt32(1, field_names[0], CardId);
        }
        if (hasLocation) {
          output.WriteMessage(2, field_names[1], Location);
        }
        if (hasSecondaryLocation) {
          output.WriteMessage(3, field_names[2], SecondaryLocation);
        }
      }
      /// <summary>
      /// Adds up the encoded size of each present field and caches the total. For example, cardId 5
      /// alone takes one tag byte plus one varint byte, giving 2.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, CardId);
          }
          if (hasLocation) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Location);
          }
          if (hasSecondaryLocation) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, SecondaryLocation);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type hash and XORs in each present field, so equal messages hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCardId) {
          hash ^= cardId_.GetHashCode();
        }
        if (hasLocation) {
          hash ^= location_.GetHashCode();
        }
        if (hasSecondaryLocation) {
          hash ^= secondaryLocation_.GetHashCode();
        }
        return hash;
      }
      
      /// <summary>
      /// Equal only when every field has the same presence on both sides and, where present, equal
      /// values.
      /// </summary>
      public override bool Equals(object obj) {
        PlayCardCmd other = obj as PlayCardCmd;
        if (other == null)
          return false;
        if (hasCardId != other.hasCardId || (hasCardId && !cardId_.Equals(other.cardId_)))
          return false;
        if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_)))
          return false;
        if (hasSecondaryLocation != other.hasSecondaryLocation || (hasSecondaryLocation && !secondaryLocation_.Equals(other.secondaryLocation_)))
          return false;
        return true;
      }
      
      /// <summary>
      /// Prints each field by name together with its presence flag.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardId", hasCardId, cardId_, writer);
        PrintField("location", hasLocation, location_, writer);
        PrintField("secondaryLocation", hasSecondaryLocation, secondaryLocation_, writer);
      }
      #region MessageLite Methods
      

      public static PlayCardCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static PlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static PlayCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private PlayCardCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(PlayCardCmd prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      /// <summary>
      /// Forces the outer class's static initialization through its Descriptor before PlayCardCmd
      /// is used.
      /// </summary>
      static PlayCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      #region Message Builder
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayCardCmd, Builder> {
        private bool resultIsReadOnly;
        private Games.GamesPlayingPublicProtocol.PlayCardCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(PlayCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write: makes a private PlayCardCmd and merges the original into it. The flag is
        /// cleared first, so the merge's own PrepareBuilder call does nothing.
        /// </summary>
        private PlayCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            PlayCardCmd original = result;
            result = new PlayCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override PlayCardCmd MessageBeingBuilt {
          get {
            return PrepareBuilder();
          }
        }
        
        public override Builder Clear() {
          result = Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result and copies a writable one, so the clone and this builder stay
        /// independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override PlayCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns result and marks it read-only, so later edits through this builder copy instead
        /// of changing the returned command. No IsInitialized check is made here.
        /// </summary>
        public override PlayCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
      }
      #endregion
      
    }
    #endregion
    
    #endregion
    
  }
  #endregion
  
}
