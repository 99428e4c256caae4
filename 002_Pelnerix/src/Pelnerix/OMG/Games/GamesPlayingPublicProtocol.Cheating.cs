/*
 * Defines protocol-buffer lite message classes for two card-game commands: one carries a card id
 * and an opponent flag, the other a card id, a required location and an optional second location.
 * Each message is treated as finished once built, and its nested Builder works copy-on-write: it
 * holds a shared read-only instance and copies it into a private one only on the first change.
 * Parsing runs through the Builder, which reads tags from a coded stream straight into the
 * result's fields, and the static ParseFrom methods finish it with BuildParsed. Serialization
 * writes only fields whose presence flag is set, and each message caches its computed size.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesPlayingPublicProtocol {
  
    #region Commands

    public sealed partial class CheatingDrawCardCmd : pb::GeneratedMessageLite<CheatingDrawCardCmd, CheatingDrawCardCmd.Builder> {

      /// <summary>
      /// Reading the outer class's Descriptor runs that class's static setup before this message
      /// type is used; the comparison result is thrown away.
      /// </summary>
      static CheatingDrawCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingDrawCardCmd, Builder> {
        /// <summary>
        /// When true, result may be shared (the default instance, a cloned message or an already
        /// built one) and must not be written to; PrepareBuilder copies it first.
        /// </summary>
        private bool resultIsReadOnly;
        private CheatingDrawCardCmd result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          // Starting from the shared default instance costs no allocation until a setter or merge
          // calls PrepareBuilder.
          result = CheatingDrawCardCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Shares cloneFrom without copying, so ToBuilder and Clone stay cheap; the first change
        /// copies it.
        /// </summary>
        internal Builder(CheatingDrawCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Copy-on-write step: replaces the shared result with a new empty message, clears the
        /// flag, then merges the old fields back in. The flag is cleared before MergeFrom, so the
        /// nested PrepareBuilder call inside that merge returns at once instead of copying again.
        /// </summary>
        private CheatingDrawCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CheatingDrawCardCmd original = result;
            result = new CheatingDrawCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Library code that writes through MessageBeingBuilt always gets a private, writable copy.
        /// </summary>
        protected override CheatingDrawCardCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops all fields by going back to the shared default, with no per-field clearing.
        /// </summary>
        public override Builder Clear() {
          result = CheatingDrawCardCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A read-only result can be shared by both builders; a writable one is copied field by
        /// field, so later edits on either builder do not show in the other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CheatingDrawCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingDrawCardCmd.DefaultInstance; }
        }

        /// <summary>
        /// Marks result read-only before handing it out, so any later change on this builder copies
        /// first and the returned message stays unchanged. A builder that was never modified
        /// returns its shared instance as it is.
        /// </summary>
        public override CheatingDrawCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Same-type messages take the typed merge below; any other message type is handed to the
        /// base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CheatingDrawCardCmd) {
            return MergeFrom((CheatingDrawCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CheatingDrawCardCmd other) {
          // Merging the default instance (compared by reference) has no set fields, so it returns
          // before PrepareBuilder and causes no copy.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingDrawCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields marked present in other overwrite this builder; fields other leaves unset
          // keep their current values.
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          if (other.HasOpponent) {
            Opponent = other.Opponent;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tag by tag until the stream reports no more, writing values straight into result
        /// through ref parameters, so PrepareBuilder must run first.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a field name comes from a name-keyed input; the name is looked up in
            // the sorted name array and the parallel tag array gives its binary tag.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingDrawCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingDrawCardCmdFieldTags[field_ordinal];
              else {
                // A name not in the array is passed on as an unknown field and the loop moves to
                // the next tag.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never valid for a real field, so it stops parsing with an exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a group inside another
                // message; every other unrecognised tag is kept or skipped by ParseUnknownField.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with varint wire type: (1 << 3) | 0 = 8.
              case 8: {
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
              // Tag 16 is field 2 as a varint: (2 << 3) | 0 = 16, read as a bool.
              case 16: {
                result.hasOpponent = input.ReadBool(ref result.opponent_);
                break;
              }
            }
          }

          return this;
        }


        public bool HasTradingCardId {
           get { return result.hasTradingCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        /// <summary>
        /// Clearing sets both the presence flag and the value back, so HasTradingCardId is false
        /// and the getter reads 0.
        /// </summary>
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }

        public bool HasOpponent {
           get { return result.hasOpponent; }
        }
        public bool Opponent {
          get { return result.Opponent; }
          set { SetOpponent(value); }
        }
        /// <summary>
        /// Setting the flag is what makes the value count as present, even when it is false.
        /// </summary>
        public Builder SetOpponent(bool value) {
          PrepareBuilder();
          result.hasOpponent = true;
          result.opponent_ = value;
          return this;
        }
        public Builder ClearOpponent() {
          PrepareBuilder();
          result.hasOpponent = false;
          result.opponent_ = false;
          return this;
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class CheatingPlayCardCmd : pb::GeneratedMessageLite<CheatingPlayCardCmd, CheatingPlayCardCmd.Builder> {

      /// <summary>
      /// Constant id returned by MessageId for this message type.
      /// </summary>
      public const string _messageId = "139111af-984a-41d7-9361-6ac5c29da81f";

      /// <summary>
      /// Single shared empty instance; builders start from it and compare against it by reference.
      /// </summary>
      private static readonly CheatingPlayCardCmd defaultInstance = new CheatingPlayCardCmd().MakeReadOnly();

      /// <summary>
      /// Names are kept in ordinal order so the builder can binary-search them, and the tag array
      /// is parallel to it: location maps to 18, secondaryLocation to 26, tradingCardId to 8.
      /// </summary>
      private static readonly string[] _cheatingPlayCardCmdFieldNames = new string[] { "location", "secondaryLocation", "tradingCardId" };
      private static readonly uint[] _cheatingPlayCardCmdFieldTags = new uint[] { 18, 26, 8 };

      public const int TradingCardIdFieldNumber = 1;
      private bool hasTradingCardId;
      private uint tradingCardId_;
      public const int LocationFieldNumber = 2;
      private bool hasLocation;
      private global::Pelnerix.OMG.Games.Common.Location location_;
      public const int SecondaryLocationFieldNumber = 3;
      private bool hasSecondaryLocation;
      private global::Pelnerix.OMG.Games.Common.Location secondaryLocation_;

      /// <summary>
      /// -1 means not yet computed; SerializedSize fills it on first use.
      /// </summary>
      private int memoizedSerializedSize = -1;
      private CheatingPlayCardCmd() { }

      public static CheatingPlayCardCmd DefaultInstance {
        get { return defaultInstance; }
      }

      public override CheatingPlayCardCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override CheatingPlayCardCmd ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      public bool HasTradingCardId {
        get { return hasTradingCardId; }
      }
      [global::System.CLSCompliant(false)]
      public uint TradingCardId {
        get { return tradingCardId_; }
      }

      public bool HasLocation {
        get { return hasLocation; }
      }
      public global::Pelnerix.OMG.Games.Common.Location Location {
        // Never returns null: an unset location reads as the shared default Location.
        get { return location_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }

      public bool HasSecondaryLocation {
        get { return hasSecondaryLocation; }
      }
      public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
        get { return secondaryLocation_ ?? global::Pelnerix.OMG.Games.Common.Location.DefaultInstance; }
      }

      /// <summary>
      /// tradingCardId and location must both be present and the location itself initialized; the
      /// second location is checked only when present, so leaving it out is allowed.
      /// </summary>
      public override bool IsInitialized {
        get {
          if(!hasTradingCardId) return false;
          if(!hasLocation) return false;
          if (!Location.IsInitialized) return false;
          if (HasSecondaryLocation) {
            if (!SecondaryLocation.IsInitialized) return false;
          }
          return true;
        }
      }

      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize fills the memoized size before writing; the local value itself is
        // not used.
        int size = SerializedSize;
        string[] field_names = _cheatingPlayCardCmdFieldNames;
        if (hasTradingCardId) {
          // field_names is in name order, not field-number order, so field 1 uses index 2, field 2
          // index 0 and field 3 index 1.
          output.WriteUInt32(1, field_names[2], TradingCardId);
        }
        if (hasLocation) {
          output.WriteMessage(2, field_names[0], Location);
        }
        if (hasSecondaryLocation) {
          output.WriteMessage(3, field_names[1], SecondaryLocation);
        }
      }

      /// <summary>
      /// Adds the encoded size of each present field and caches the total. For example, a card id
      /// of 300 costs one tag byte plus two varint bytes, 3 in all; a message field adds its tag, a
      /// length prefix and the nested size.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasTradingCardId) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, TradingCardId);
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
      /// Starts from the type's hash and XORs in each present field, so unset fields add nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasTradingCardId) hash ^= tradingCardId_.GetHashCode();
        if (hasLocation) hash ^= location_.GetHashCode();
        if (hasSecondaryLocation) hash ^= secondaryLocation_.GetHashCode();
        return hash;
      }

      public override bool Equals(object obj) {
        CheatingPlayCardCmd other = obj as CheatingPlayCardCmd;
        if (other == null) return false;
        // Presence must match as well as value: a message with tradingCardId explicitly set to 0
        // is not equal to one where it is unset.
        if (hasTradingCardId != other.hasTradingCardId || (hasTradingCardId && !tradingCardId_.Equals(other.tradingCardId_))) return false;
        if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_))) return false;
        if (hasSecondaryLocation != other.hasSecondaryLocation || (hasSecondaryLocation && !secondaryLocation_.Equals(other.secondaryLocation_))) return false;
        return true;
      }

      /// <summary>
      /// Passes each field's presence flag along with its value so the printer can leave out unset
      /// fields.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("tradingCardId", hasTradingCardId, tradingCardId_, writer);
        PrintField("location", hasLocation, location_, writer);
        PrintField("secondaryLocation", hasSecondaryLocation, secondaryLocation_, writer);
      }

      /// <summary>
      /// Every ParseFrom overload builds a fresh builder, merges the input into it and finishes
      /// with BuildParsed; the delimited variants first read a length prefix that bounds the
      /// message.
      /// </summary>
      public static CheatingPlayCardCmd ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }      
      public static CheatingPlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CheatingPlayCardCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the instance itself; no fields are frozen, and read-only status is tracked only by
      /// the builder's flag.
      /// </summary>
      private CheatingPlayCardCmd MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this message until its first change, so ToBuilder does not copy.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CheatingPlayCardCmd prototype) {
        return new Builder(prototype);
      }


      static CheatingPlayCardCmd() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.Descriptor, null);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CheatingPlayCardCmd, Builder> {
        private bool resultIsReadOnly;
        private CheatingPlayCardCmd result;

        protected override Builder ThisBuilder {
          get { return this; }
        }

        public Builder() {
          result = CheatingPlayCardCmd.DefaultInstance;
          resultIsReadOnly = true;
        }

        internal Builder(CheatingPlayCardCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// Same copy-on-write step as the other builder: swap in a fresh message, clear the flag,
        /// then merge the shared one back so the nested call does not copy again.
        /// </summary>
        private CheatingPlayCardCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CheatingPlayCardCmd original = result;
            result = new CheatingPlayCardCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }

        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        protected override CheatingPlayCardCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        public override Builder Clear() {
          result = CheatingPlayCardCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Shares a read-only result; a writable one is copied so the two builders never write to
        /// the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override CheatingPlayCardCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingPlayCardCmd.DefaultInstance; }
        }

        /// <summary>
        /// After this call, result counts as shared, so the next setter copies it and the returned
        /// message is left as it was.
        /// </summary>
        public override CheatingPlayCardCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CheatingPlayCardCmd) {
            return MergeFrom((CheatingPlayCardCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        public override Builder MergeFrom(CheatingPlayCardCmd other) {
          // Skips the default instance by reference, before any copy is made.
          if (other == global::Pelnerix.OMG.Games.GamesPlayingPublicProtocol.CheatingPlayCardCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasTradingCardId) {
            TradingCardId = other.TradingCardId;
          }
          if (other.HasLocation) {
            // Location fields are merged into the existing one rather than replacing it, so
            // other's unset sub-fields keep this builder's values.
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
        /// Fills result in place from the stream; PrepareBuilder runs first because the cases below
        /// write into result through ref parameters.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_cheatingPlayCardCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _cheatingPlayCardCmdFieldTags[field_ordinal];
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
                result.hasTradingCardId = input.ReadUInt32(ref result.tradingCardId_);
                break;
              }
              // Tag 18 is field 2 with length-delimited wire type: (2 << 3) | 2 = 18. If a
              // location is already present, the sub-builder starts from it, so a field that
              // appears twice in the stream merges into one value instead of the later one
              // replacing it.
              case 18: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation) {
                  subBuilder.MergeFrom(Location);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial does not check the nested message's required fields; the Location
                // setter also sets hasLocation.
                Location = subBuilder.BuildPartial();
                break;
              }
              // Tag 26 is field 3, length-delimited: (3 << 3) | 2 = 26, merged into any second
              // location already read in the same way.
              case 26: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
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


        public bool HasTradingCardId {
           get { return result.hasTradingCardId; }
        }
        [global::System.CLSCompliant(false)]
        public uint TradingCardId {
          get { return result.TradingCardId; }
          set { SetTradingCardId(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetTradingCardId(uint value) {
          PrepareBuilder();
          result.hasTradingCardId = true;
          result.tradingCardId_ = value;
          return this;
        }
        public Builder ClearTradingCardId() {
          PrepareBuilder();
          result.hasTradingCardId = false;
          result.tradingCardId_ = 0;
          return this;
        }

        public bool HasLocation {
           get { return result.hasLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location Location {
          get { return result.Location; }
          set { SetLocation(value); }
        }
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          // Null is rejected before PrepareBuilder, so a failed call leaves the builder's result
          // unchanged.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = value;
          return this;
        }
        /// <summary>
        /// Stores the message built from builderForValue, not the builder itself, so later changes
        /// to that builder do not reach this field.
        /// </summary>
        public Builder SetLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasLocation = true;
          result.location_ = builderForValue.Build();
          return this;
        }
        public Builder MergeLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Merges field by field only when a real location is already present; when the field is
          // unset or holds the shared default, value is stored as is.
          if (result.hasLocation &&
              result.location_ != global::Pelnerix.OMG.Games.Common.Location.DefaultInstance) {
            result.location_ = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder(result.location_).MergeFrom(value).BuildPartial();
          } else {
            result.location_ = value;
          }
          result.hasLocation = true;
          return this;
        }
        /// <summary>
        /// Sets the field to null; the Location getter then returns the default Location again.
        /// </summary>
        public Builder ClearLocation() {
          PrepareBuilder();
          result.hasLocation = false;
          result.location_ = null;
          return this;
        }

        public bool HasSecondaryLocation {
           get { return result.hasSecondaryLocation; }
        }
        public global::Pelnerix.OMG.Games.Common.Location SecondaryLocation {
          get { return result.SecondaryLocation; }
          set { SetSecondaryLocation(value); }
        }
        /// <summary>
        /// Rejects null; use ClearLocation to unset the main location instead.
        /// </summary>
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = value;
          return this;
        }
        /// <summary>
        /// Builds builderForValue once here, so the stored second location is a finished message
        /// independent of that builder.
        /// </summary>
        public Builder SetSecondaryLocation(global::Pelnerix.OMG.Games.Common.Location.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasSecondaryLocation = true;
          result.secondaryLocation_ = builderForValue.Build();
          return this;
        }
      }
    }

    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
