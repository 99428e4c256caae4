/*
 * Defines play-phase messages and their builders: each field has a value plus a has-flag, and only
 * flagged fields are written, sized, hashed, compared or printed. A builder shares its result with
 * DefaultInstance, a prototype or a message it already returned until the first change, when
 * PrepareBuilder swaps in a private copy. BuildPartial then marks the result shared again, so
 * later builder calls don't alter a message already handed out. Static ParseFrom overloads feed a
 * new builder's MergeFrom and finish with BuildParsed, and WriteTo sizes a message before writing
 * it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesPlayingPublicProtocol {
    public sealed partial class CheatingPlayCardCmd : pb::GeneratedMessageLite<CheatingPlayCardCmd, CheatingPlayCardCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingPlayCardCmd, Builder> {
        /// <summary>
        /// Combines value with the stored secondary location. When one is set and isn't the shared
        /// default, a builder seeded with it merges value on top, so fields set in value win and
        /// the rest stay; otherwise value is stored as it is. For example, stored {A set} merged
        /// with value {B set} gives {A, B}.
        /// </summary>
        public Builder MergeSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder as it
          // was.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSecondaryLocation &&
              result.secondaryLocation_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            // BuildPartial is used rather than Build, so the merged location is not checked for
            // initialization here.
            result.secondaryLocation_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.secondaryLocation_).MergeFrom(value).BuildPartial();
          } else {
            result.secondaryLocation_ = value;
          }
          result.hasSecondaryLocation = true;
          return this;
        }
        /// <summary>
        /// Resets the flag and drops the reference, so a later MergeSecondaryLocation stores its
        /// value outright instead of merging.
        /// </summary>
        public Builder ClearSecondaryLocation() {
          PrepareBuilder();
          result.hasSecondaryLocation = false;
          result.secondaryLocation_ = null;
          return this;
        }
        
      }
    }

    public sealed partial class CommandErrorEvent : pb::GeneratedMessageLite<CommandErrorEvent, CommandErrorEvent.Builder> {
      /// <summary>
      /// Private, so instances come only from the static default and from builders, which create
      /// them in PrepareBuilder.
      /// </summary>
      private CommandErrorEvent() { }
      /// <summary>
      /// The shared empty instance: builders start from it, Clear returns to it, and MergeFrom
      /// skips it by reference comparison.
      /// </summary>
      private static readonly CommandErrorEvent defaultInstance = new CommandErrorEvent().MakeReadOnly();
      /// <summary>
      /// Field names in ordinal sort order, parallel to the tag array below, for the binary search
      /// used when a stream labels fields by name; a new field must keep both arrays sorted and
      /// aligned.
      /// </summary>
      private static readonly string[] _commandErrorEventFieldNames = new string[] { "error" };
      /// <summary>
      /// 10 is field 1 with wire type 2, length-delimited, the form a nested message takes: 1
      /// &lt;&lt; 3 | 2.
      /// </summary>
      private static readonly uint[] _commandErrorEventFieldTags = new uint[] { 10 };
      /// <summary>
      /// Returned by MessageId; every instance of this type reports the same value.
      /// </summary>
      private const string _messageId = "9c2e4f81-6a3d-4b17-8e05-d41f7a9b3c62";
      public static CommandErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CommandErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CommandErrorEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int ErrorFieldNumber = 1;
      private bool hasError;
      /// <summary>
      /// Stays null until set. The Error getter below substitutes Uuid.DefaultInstance, so readers
      /// never get null and must check HasError to tell an empty id from an absent one.
      /// </summary>
      private global::Pelnerix.Spin.CommonMessages.Uuid error_;
      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      /// <summary>
      /// An absent error passes; a present one must itself be initialized.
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
      /// Passes both the field number and the name, so the same call serves binary streams and
      /// streams that label fields by name.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize fills memoizedSerializedSize before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _commandErrorEventFieldNames;
        if (hasError) {
          output.WriteMessage(1, field_names[0], Error);
        }
      }
      
      /// <summary>
      /// -1 means not yet computed. The first read stores the size and later reads return it, so
      /// fields must not change after that or the cached size goes stale.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasError) {
            // Counts the tag, a varint length and the nested bytes: a Uuid whose own size is 20
            // adds 1 + 1 + 20 = 22.
            size += pb::CodedOutputStream.ComputeMessageSize(1, Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        // Seeds with the type's hash, so an empty message hashes to that alone, then XORs in each
        // present field, the same fields Equals looks at.
        int hash = GetType().GetHashCode();
        if (hasError) hash ^= error_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        CommandErrorEvent other = obj as CommandErrorEvent;
        if (other == null) return false;
        // A field matches when both sides lack it, or both have it with equal values; a value left
        // behind a cleared flag is ignored.
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("error", hasError, error_, writer);
      }
      
      /// <summary>
      /// Every ParseFrom overload runs a fresh builder's MergeFrom and ends in BuildParsed, which
      /// raises a parse error for an uninitialized result instead of returning it.
      /// </summary>
      public static CommandErrorEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The registry is passed through to MergeFrom so extensions registered in it can be read.
      /// </summary>
      public static CommandErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Delimited forms read a varint length first and then exactly that many bytes, so several
      /// messages can sit back to back on one stream.
      /// </summary>
      public static CommandErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static CommandErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance unchanged; whether a result may still be written is tracked by
      /// each builder's resultIsReadOnly flag, not by the message.
      /// </summary>
      private CommandErrorEvent MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder(prototype) and ToBuilder start a builder that shares the given message until
      /// its first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CommandErrorEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reading the outer class's Descriptor makes C# run that class's static initialization
      /// before this type is used; the comparison's result is discarded.
      /// </summary>
      static CommandErrorEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<CommandErrorEvent, Builder> {
        /// <summary>
        /// True while result may be shared with DefaultInstance, a prototype or a message already
        /// returned; every change must call PrepareBuilder first.
        /// </summary>
        private bool resultIsReadOnly;
        private CommandErrorEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Shares cloneFrom instead of copying it; the copy waits for the first change.
        /// </summary>
        internal Builder(CommandErrorEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy on write: a fresh message takes the old fields through MergeFrom. The flag is
        /// cleared before that call because MergeFrom calls PrepareBuilder again, and with the flag
        /// still set that would recurse without end.
        /// </summary>
        private CommandErrorEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            CommandErrorEvent original = result;
            result = new CommandErrorEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Goes through PrepareBuilder, so the base class only ever sees a private, writable
        /// result.
        /// </summary>
        protected override CommandErrorEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default without allocating; the next change copies it.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared by the clone as well; a private one is copied through
        /// MergeFrom so the two builders never write into one message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CommandErrorEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CommandErrorEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result shared before handing it out, so the next change copies instead of altering
        /// the returned message; two calls with no change between them return the same instance.
        /// </summary>
        public override CommandErrorEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Only a CommandErrorEvent takes the typed path; other messages go to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CommandErrorEvent) {
            return MergeFrom((CommandErrorEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(CommandErrorEvent other) {
          // Merging the shared default is a no-op, caught by reference before PrepareBuilder would
          // pay for a copy.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CommandErrorEvent.DefaultInstance) return this;
          PrepareBuilder();
          // Only set fields are merged, so an unset error in other never clears one already here.
          if (other.HasError) {
            MergeError(other.Error);
          }
          return this;
        }
        
        /// <summary>
        /// Uses ExtensionRegistry.Empty, so no extensions are known during this parse.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
      }
    }

    public sealed partial class PlayCardCmd : pb::GeneratedMessageLite<PlayCardCmd, PlayCardCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayCardCmd, Builder> {
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is PlayCardCmd) {
            return MergeFrom((PlayCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Card id is overwritten when set in other, while both locations are merged into any value
        /// already here, field by field.
        /// </summary>
        public override Builder MergeFrom(PlayCardCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.PlayCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasCardId) {
            CardId = other.CardId;
          }
          if (other.HasLocation) {
            MergeLocation(other.Location);
          }
          if (other.HasSecondaryLocation) {
            MergeSecondaryLocation(other.SecondaryLocation);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Tag 8 is the card id as a varint; 18 and 26 are the two locations as length-delimited
        /// fields 2 and 3 (2 &lt;&lt; 3 | 2 and 3 &lt;&lt; 3 | 2). A card id seen twice keeps the
        /// later value.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playCardCmdFieldTags[field_ordinal];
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
              case 8: {
                result.hasCardId = input.ReadInt32(ref result.cardId_);
                break;
              }
              case 18: {
                // A location that appears twice in the stream merges into the first: the
                // sub-builder is seeded with the current value before ReadMessage adds the new
                // bytes.
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation) {
                  subBuilder.MergeFrom(Location);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // Assigned through the property, whose setter SetLocation also sets hasLocation.
                Location = subBuilder.BuildPartial();
                break;
              }
              case 26: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                // Same seeding as for field 2, so repeated secondary locations merge as well.
                if (result.hasSecondaryLocation) {
                  subBuilder.MergeFrom(SecondaryLocation);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                SecondaryLocation = subBuilder.BuildPartial();
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasCardId {
          get { return result.hasCardId; }
        }
        public int CardId {
          get { return result.CardId; }
          set { SetCardId(value); }
        }
        /// <summary>
        /// Every int is stored, zero and negatives included; setting 0 still marks the field
        /// present, which differs from ClearCardId.
        /// </summary>
        public Builder SetCardId(int value) {
          PrepareBuilder();
          result.hasCardId = true;
          result.cardId_ = value;
          return this;
        }
        /// <summary>
        /// Returns the field to a fresh message's state: flag off, value 0.
        /// </summary>
        public Builder ClearCardId() {
          PrepareBuilder();
          result.hasCardId = false;
          result.cardId_ = 0;
          return this;
        }
        
        public bool HasLocation {
          get { return result.hasLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location {
          // Reads go straight to result without PrepareBuilder, so looking at a field never forces
          // a copy.
          get { return result.Location; }
          set { SetLocation(value); }
        }
        /// <summary>
        /// Replaces any stored location outright, unlike MergeLocation.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = value;
          return this;
        }
        /// <summary>
        /// Calls Build, which, unlike BuildPartial, runs the library's initialization check on the
        /// nested location before it is stored.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// The DefaultInstance check avoids building a merged copy when the stored value is the
        /// shared empty location; that case and the unset case both just store value.
        /// </summary>
        public Builder MergeLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasLocation &&
              result.location_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location_).MergeFrom(value).BuildPartial();
          } else {
            result.location_ = value;
          }
          result.hasLocation = true;
          return this;
        }
        public Builder ClearLocation() {
          PrepareBuilder();
          result.hasLocation = false;
          result.location_ = null;
          return this;
        }
        
        /// <summary>
        /// The members from here mirror the Location ones above, but act on field 3 and its own
        /// flag.
        /// </summary>
        public bool HasSecondaryLocation {
          get { return result.hasSecondaryLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
          get { return result.SecondaryLocation; }
          set { SetSecondaryLocation(value); }
        }
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = value;
          return this;
        }
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = builderForValue.Build();
          return this;
        }
        public Builder MergeSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasSecondaryLocation &&
              result.secondaryLocation_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.secondaryLocation_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.secondaryLocation_).MergeFrom(value).BuildPartial();
          } else {
            result.secondaryLocation_ = value;
          }
          result.hasSecondaryLocation = true;
          return this;
        }
        public Builder ClearSecondaryLocation() {
          PrepareBuilder();
          result.hasSecondaryLocation = false;
          result.secondaryLocation_ = null;
          return this;
        }
        
      }
    }

    public sealed partial class PlayCardErrorEvent : pb::GeneratedMessageLite<PlayCardErrorEvent, PlayCardErrorEvent.Builder> {
      private PlayCardErrorEvent() { }
      private static readonly PlayCardErrorEvent defaultInstance = new PlayCardErrorEvent().MakeReadOnly();
      /// <summary>
      /// Sorted ordinally ("cardId" before "error") with matching tags: 8 is field 1 as a varint
      /// and 18 is field 2, length-delimited.
      /// </summary>
      private static readonly string[] _playCardErrorEventFieldNames = new string[] { "cardId", "error" };
      private static readonly uint[] _playCardErrorEventFieldTags = new uint[] { 8, 18 };
      private const string _messageId = "58d0b3e7-1f9a-4c26-a7e4-2b6c8d0f9a13";
      public static PlayCardErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override PlayCardErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override PlayCardErrorEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int CardIdFieldNumber = 1;
      private bool hasCardId;
      /// <summary>
      /// Reads as 0 both when unset and when set to 0; HasCardId tells the two apart.
      /// </summary>
      private int cardId_ = 0;
      public bool HasCardId {
        get { return hasCardId; }
      }
      public int CardId {
        get { return cardId_; }
      }
      
      public const int ErrorFieldNumber = 2;
      private bool hasError;
      private global::Pelnerix.Spin.CommonMessages.Uuid error_;
      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid Error {
        get { return error_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      /// <summary>
      /// Only the nested error needs checking; the card id is a plain int with nothing to validate.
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
      /// Fields go out in field-number order, card id before error.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _playCardErrorEventFieldNames;
        if (hasCardId) {
          output.WriteInt32(1, field_names[0], CardId);
        }
        if (hasError) {
          output.WriteMessage(2, field_names[1], Error);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Example: card id 5 costs 1 tag byte + 1 value byte = 2; a negative id costs 1 + 10,
          // since negative int32 values are sign-extended to ten varint bytes.
          if (hasCardId) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, CardId);
          }
          if (hasError) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Uses the same presence flags as Equals, so messages that compare equal also hash alike.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasCardId) hash ^= cardId_.GetHashCode();
        if (hasError) hash ^= error_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// The card id is compared first; the first field whose flag or value differs ends the check
      /// with false.
      /// </summary>
      public override bool Equals(object obj) {
        PlayCardErrorEvent other = obj as PlayCardErrorEvent;
        if (other == null) return false;
        if (hasCardId != other.hasCardId || (hasCardId && !cardId_.Equals(other.cardId_))) return false;
        if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("cardId", hasCardId, cardId_, writer);
        PrintField("error", hasError, error_, writer);
      }
      
      public static PlayCardErrorEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static PlayCardErrorEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static PlayCardErrorEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private PlayCardErrorEvent MakeReadOnly() {
        return this;
      }
      
    }

    public sealed partial class StartOfTurnEvent : pb::GeneratedMessageLite<StartOfTurnEvent, StartOfTurnEvent.Builder> {
      public static StartOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static StartOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private StartOfTurnEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(StartOfTurnEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Same descriptor touch as in CommandErrorEvent, so the outer class is initialized before
      /// this message is used.
      /// </summary>
      static StartOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<StartOfTurnEvent, Builder> {
        /// <summary>
        /// Works like the CommandErrorEvent builder: it starts on the shared DefaultInstance with
        /// this flag set, and PrepareBuilder copies on the first change.
        /// </summary>
        private bool resultIsReadOnly;
        private StartOfTurnEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(StartOfTurnEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        private StartOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            StartOfTurnEvent original = result;
            result = new StartOfTurnEvent();
            resultIsReadOnly = false;
            // Merging the original back in copies its four int fields through the property
            // setters, whose SetX calls now see the flag cleared and skip the copy step.
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override StartOfTurnEvent MessageBeingBuilt {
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
        
        public override StartOfTurnEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent.DefaultInstance; }
        }
        
        public override StartOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is StartOfTurnEvent) {
            return MergeFrom((StartOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Each field set in other is copied through its property setter; fields unset in other
        /// keep their current value here.
        /// </summary>
        public override Builder MergeFrom(StartOfTurnEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.StartOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTurn) {
            Turn = other.Turn;
          }
          if (other.HasPlayerIndex) {
            PlayerIndex = other.PlayerIndex;
          }
          if (other.HasRealActionPoints) {
            RealActionPoints = other.RealActionPoints;
          }
          if (other.HasMaxActionPointsForTurn) {
            MaxActionPointsForTurn = other.MaxActionPointsForTurn;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// All four fields are varints, tags 8, 16, 24 and 32 for fields 1 to 4; a field seen twice
        /// keeps the later value because ReadInt32 overwrites it.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_startOfTurnEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _startOfTurnEventFieldTags[field_ordinal];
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
              case 8: {
                // ReadInt32 stores the value through the ref and returns whether one was read,
                // which becomes the flag.
                result.hasTurn = input.ReadInt32(ref result.turn_);
                break;
              }
              case 16: {
                result.hasPlayerIndex = input.ReadInt32(ref result.playerIndex_);
                break;
              }
              case 24: {
                result.hasRealActionPoints = input.ReadInt32(ref result.realActionPoints_);
                break;
              }
              case 32: {
                result.hasMaxActionPointsForTurn = input.ReadInt32(ref result.maxActionPointsForTurn_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasTurn {
          get { return result.hasTurn; }
        }
        /// <summary>
        /// The getter reads result without copying; the setter goes through SetTurn, which copies a
        /// shared result first.
        /// </summary>
        public int Turn {
          get { return result.Turn; }
          set { SetTurn(value); }
        }
        /// <summary>
        /// Stores any int with no range check here; 0 still counts as set.
        /// </summary>
        public Builder SetTurn(int value) {
          PrepareBuilder();
          result.hasTurn = true;
          result.turn_ = value;
          return this;
        }
        public Builder ClearTurn() {
          PrepareBuilder();
          result.hasTurn = false;
          result.turn_ = 0;
          return this;
        }
        
        public bool HasPlayerIndex {
          get { return result.hasPlayerIndex; }
        }
        public int PlayerIndex {
          get { return result.PlayerIndex; }
          set { SetPlayerIndex(value); }
        }
        public Builder SetPlayerIndex(int value) {
          PrepareBuilder();
          result.hasPlayerIndex = true;
          result.playerIndex_ = value;
          return this;
        }
        public Builder ClearPlayerIndex() {
          PrepareBuilder();
          result.hasPlayerIndex = false;
          result.playerIndex_ = 0;
          return this;
        }
        
        public bool HasRealActionPoints {
          get { return result.hasRealActionPoints; }
        }
        public int RealActionPoints {
          get { return result.RealActionPoints; }
          set { SetRealActionPoints(value); }
        }
        /// <summary>
        /// Set independently of MaxActionPointsForTurn; the two values are not compared in this
        /// builder.
        /// </summary>
        public Builder SetRealActionPoints(int value) {
          PrepareBuilder();
          result.hasRealActionPoints = true;
          result.realActionPoints_ = value;
          return this;
        }
        public Builder ClearRealActionPoints() {
          PrepareBuilder();
          result.hasRealActionPoints = false;
          result.realActionPoints_ = 0;
          return this;
        }
        
        public bool HasMaxActionPointsForTurn {
          get { return result.hasMaxActionPointsForTurn; }
        }
        public int MaxActionPointsForTurn {
          get { return result.MaxActionPointsForTurn; }
          set { SetMaxActionPointsForTurn(value); }
        }
        public Builder SetMaxActionPointsForTurn(int value) {
          PrepareBuilder();
          result.hasMaxActionPointsForTurn = true;
          result.maxActionPointsForTurn_ = value;
          return this;
        }
        public Builder ClearMaxActionPointsForTurn() {
          PrepareBuilder();
          result.hasMaxActionPointsForTurn = false;
          result.maxActionPointsForTurn_ = 0;
          return this;
        }
        
      }
    }

    public sealed partial class WarnEndOfTurnEvent : pb::GeneratedMessageLite<WarnEndOfTurnEvent, WarnEndOfTurnEvent.Builder> {
      private WarnEndOfTurnEvent() { }
      private static readonly WarnEndOfTurnEvent defaultInstance = new WarnEndOfTurnEvent().MakeReadOnly();
      /// <summary>
      /// Ordinal order holds ("timeRemainingMs" before "turnDurationMs"), and tags 8 and 16 at the
      /// same indices are fields 1 and 2 as varints.
      /// </summary>
      private static readonly string[] _warnEndOfTurnEventFieldNames = new string[] { "timeRemainingMs", "turnDurationMs" };
      private static readonly uint[] _warnEndOfTurnEventFieldTags = new uint[] { 8, 16 };
      private const string _messageId = "f7b4a2d9-0e85-4c3b-9a61-5d2e8c7f1b40";
      public static WarnEndOfTurnEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override WarnEndOfTurnEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override WarnEndOfTurnEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int TimeRemainingMsFieldNumber = 1;
      private bool hasTimeRemainingMs;
      /// <summary>
      /// Milliseconds in an int, so the largest value it can carry is int.MaxValue, about 24.8
      /// days.
      /// </summary>
      private int timeRemainingMs_ = 0;
      public bool HasTimeRemainingMs {
        get { return hasTimeRemainingMs; }
      }
      public int TimeRemainingMs {
        get { return timeRemainingMs_; }
      }
      
      public const int TurnDurationMsFieldNumber = 2;
      private bool hasTurnDurationMs;
      private int turnDurationMs_ = 0;
      public bool HasTurnDurationMs {
        get { return hasTurnDurationMs; }
      }
      public int TurnDurationMs {
        get { return turnDurationMs_; }
      }
      
      /// <summary>
      /// No nested messages, so every instance counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _warnEndOfTurnEventFieldNames;
        if (hasTimeRemainingMs) {
          output.WriteInt32(1, field_names[0], TimeRemainingMs);
        }
        if (hasTurnDurationMs) {
          output.WriteInt32(2, field_names[1], TurnDurationMs);
        }
      }
      
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // Example: 2000 ms remaining and a 30000 ms turn cost 1 + 2 and 1 + 3 bytes, 7 in all; a
          // field left unset adds nothing.
          if (hasTimeRemainingMs) {
            size += pb::CodedOutputStream.ComputeInt32Size(1, TimeRemainingMs);
          }
          if (hasTurnDurationMs) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, TurnDurationMs);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTimeRemainingMs) hash ^= timeRemainingMs_.GetHashCode();
        if (hasTurnDurationMs) hash ^= turnDurationMs_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// A message with timeRemainingMs set to 0 differs from an empty one: both read 0, but the
      /// flags differ.
      /// </summary>
      public override bool Equals(object obj) {
        WarnEndOfTurnEvent other = obj as WarnEndOfTurnEvent;
        if (other == null) return false;
        if (hasTimeRemainingMs != other.hasTimeRemainingMs || (hasTimeRemainingMs && !timeRemainingMs_.Equals(other.timeRemainingMs_))) return false;
        if (hasTurnDurationMs != other.hasTurnDurationMs || (hasTurnDurationMs && !turnDurationMs_.Equals(other.turnDurationMs_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("timeRemainingMs", hasTimeRemainingMs, timeRemainingMs_, writer);
        PrintField("turnDurationMs", hasTurnDurationMs, turnDurationMs_, writer);
      }
      
      public static WarnEndOfTurnEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static WarnEndOfTurnEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private WarnEndOfTurnEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(WarnEndOfTurnEvent prototype) {
        return new Builder(prototype);
      }
      
      static WarnEndOfTurnEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<WarnEndOfTurnEvent, Builder> {
        /// <summary>
        /// These two fields are the builder's whole state; Clone, Clear and BuildPartial only move
        /// result between shared and private.
        /// </summary>
        private bool resultIsReadOnly;
        private WarnEndOfTurnEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(WarnEndOfTurnEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        private WarnEndOfTurnEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            WarnEndOfTurnEvent original = result;
            result = new WarnEndOfTurnEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override WarnEndOfTurnEvent MessageBeingBuilt {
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
        
        public override WarnEndOfTurnEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.WarnEndOfTurnEvent.DefaultInstance; }
        }
        
        public override WarnEndOfTurnEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is WarnEndOfTurnEvent) {
            return MergeFrom((WarnEndOfTurnEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Copies time remaining and turn duration only when set in other, through the property
        /// setters.
        /// </summary>
        public override Builder MergeFrom(WarnEndOfTurnEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.WarnEndOfTurnEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTimeRemainingMs) {
            TimeRemainingMs = other.TimeRemainingMs;
          }
          if (other.HasTurnDurationMs) {
            TurnDurationMs = other.TurnDurationMs;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
      }
    }
  }
}

#endregion Designer generated code
