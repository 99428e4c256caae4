/*
 * Defines three lite protocol-buffer messages inside GamesDraftPublicProtocol. OpeningTime pairs
 * two DateAndTime values, From and To. DateAndTime carries two required uint32 fields.
 * DraftStateEvent holds a snapshot made of a step, a list of OpeningTime entries, several uint
 * lists and values, fights and a reward. Each message is changed only through its Builder, which
 * shares a read-only result until the first mutation and then copies it in PrepareBuilder;
 * BuildPartial freezes it again. Parsing reads tags from an ICodedInputStream, maps field names to
 * tags through sorted name and tag tables, and parses DateAndTime values nested inside
 * OpeningTime's fields 1 and 2.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesDraftPublicProtocol {
    #region Messages
    public sealed partial class OpeningTime : pb::GeneratedMessageLite<OpeningTime, OpeningTime.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<OpeningTime, Builder> {

        #region Construction
        /// <summary>
        /// A read-only result cannot change, so the clone can share it. A result still being edited
        /// is copied with MergeFrom, so later edits to either builder stay separate.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        #endregion

        #region MessageLite methods
        public override OpeningTime DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.DefaultInstance; }
        }

        /// <summary>
        /// Freezes the current result and returns it without copying. A later setter goes through
        /// PrepareBuilder, which sees resultIsReadOnly and starts a fresh message, so the returned
        /// OpeningTime is not changed by further use of this builder. Two calls with no edits in
        /// between return the same instance.
        /// </summary>
        public override OpeningTime BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Sends an OpeningTime to the typed overload; any other message type goes to the base
        /// implementation.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is OpeningTime) {
            return MergeFrom((OpeningTime) other);
          }
          base.MergeFrom(other);
          return this;
        }

        public override Builder MergeFrom(OpeningTime other) {
          // This is a reference check against the shared default instance. Merging it would change
          // nothing, so the copy in PrepareBuilder is skipped.
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields present in other are merged. From goes through MergeFrom(DateAndTime) and
          // To goes through MergeTo, so an existing nested value is combined with the incoming one
          // rather than replaced.
          if (other.HasFrom) {
            MergeFrom(other.From);
          }
          if (other.HasTo) {
            MergeTo(other.To);
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }

        /// <summary>
        /// Reads tags until the stream ends or an end-group tag is met. Fields already set in the
        /// builder are kept unless the stream supplies them again.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // An input that reports a field name instead of a numeric tag returns tag 0. The name
            // is binary-searched in _openingTimeFieldNames with ordinal comparison and replaced by
            // the tag at the same index. An unknown name goes to ParseUnknownField and the loop
            // moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_openingTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _openingTimeFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A tag of 0 that is still left after name mapping is not a valid wire tag, so
              // parsing stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means the end of this message as an embedded group, so control
                // returns to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 (From) with the length-delimited wire type 2: (1 << 3) | 2 = 10.
              // Any existing From is loaded into the sub-builder first, so a second occurrence in
              // the stream merges into it instead of replacing it.
              case 10: {
                global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.Builder subBuilder = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.CreateBuilder();
                if (result.hasFrom) {
                  subBuilder.MergeFrom(From);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                From = subBuilder.BuildPartial();
                break;
              }
              // Tag 18 is field 2 (To): (2 << 3) | 2 = 18. It is handled the same way as From.
              case 18: {
                global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.Builder subBuilder = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.CreateBuilder();
                if (result.hasTo) {
                  subBuilder.MergeFrom(To);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                To = subBuilder.BuildPartial();
                break;
              }
            }
          }
          return this;
        }
        #endregion


        #region Properties
        public bool HasFrom {
          get { return result.hasFrom; }
        }
        public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime From {
          get { return result.From; }
          set { SetFrom(value); }
        }
        /// <summary>
        /// Replaces From outright, and a null value throws. PrepareBuilder runs before the write,
        /// so a shared read-only result is copied first.
        /// </summary>
        public Builder SetFrom(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFrom = true;
          result.from_ = value;
          return this;
        }
        /// <summary>
        /// Stores builderForValue.Build(). Build checks IsInitialized, so a DateAndTime builder
        /// missing either required field is rejected at this point. Later edits to builderForValue
        /// do not reach this field.
        /// </summary>
        public Builder SetFrom(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasFrom = true;
          result.from_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Field-level merge for From, an overload of MergeFrom chosen by its DateAndTime
        /// parameter. When From is already set to something other than the default instance, the
        /// two values are merged field by field and value's present fields win. For example,
        /// {weekDay 2, utcTimeInSec 100} merged with {utcTimeInSec 500} gives {weekDay 2,
        /// utcTimeInSec 500}. Otherwise value is stored as given.
        /// </summary>
        public Builder MergeFrom(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasFrom &&
              result.from_ != global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance) {
            // BuildPartial is used here, so the merged value is not checked for required fields.
            result.from_ = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.CreateBuilder(result.from_).MergeFrom(value).BuildPartial();
          } else {
            result.from_ = value;
          }
          result.hasFrom = true;
          return this;
        }
        /// <summary>
        /// Removes both the presence flag and the stored reference, so HasFrom reports false
        /// afterwards.
        /// </summary>
        public Builder ClearFrom() {
          PrepareBuilder();
          result.hasFrom = false;
          result.from_ = null;
          return this;
        }
        public bool HasTo {
          get { return result.hasTo; }
        }
        public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime To {
          get { return result.To; }
          set { SetTo(value); }
        }
        public Builder SetTo(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasTo = true;
          result.to_ = value;
          return this;
        }
        public Builder SetTo(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasTo = true;
          result.to_ = builderForValue.Build();
          return this;
        }
        /// <summary>
        /// Applies the same merge rule to To as MergeFrom(DateAndTime) applies to From.
        /// </summary>
        public Builder MergeTo(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          if (result.hasTo &&
              result.to_ != global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance) {
            result.to_ = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.CreateBuilder(result.to_).MergeFrom(value).BuildPartial();
          } else {
            result.to_ = value;
          }
          result.hasTo = true;
          return this;
        }
        public Builder ClearTo() {
          PrepareBuilder();
          result.hasTo = false;
          result.to_ = null;
          return this;
        }
        #endregion
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DateAndTime : pb::GeneratedMessageLite<DateAndTime, DateAndTime.Builder> {
      /// <summary>
      /// With the varint wire type 0, these field numbers give the tags 8 and 16 that the parser
      /// switches on.
      /// </summary>
      public const int WeekDayFieldNumber = 1;
      public const int UtcTimeInSecFieldNumber = 2;
      private static readonly DateAndTime defaultInstance = new DateAndTime().MakeReadOnly();
      /// <summary>
      /// The names are kept in ordinal order ("utcTimeInSec" before "weekDay") because parsing
      /// binary-searches this array. _dateAndTimeFieldTags is aligned by index, so 16 pairs with
      /// utcTimeInSec and 8 pairs with weekDay. Reordering one array without the other breaks name
      /// lookup.
      /// </summary>
      private static readonly string[] _dateAndTimeFieldNames = new string[] { "utcTimeInSec", "weekDay" };
      private static readonly uint[] _dateAndTimeFieldTags = new uint[] { 16, 8 };
      /// <summary>
      /// Each value has its own presence flag, so an explicit 0 is different from an unset field in
      /// Equals, GetHashCode and WriteTo.
      /// </summary>
      private bool hasWeekDay;
      private uint weekDay_;
      private bool hasUtcTimeInSec;
      private uint utcTimeInSec_;

      #region Construction
      private DateAndTime() { }
      #endregion

      #region Singleton methods
      public static DateAndTime DefaultInstance {
        get { return defaultInstance; }
      }

      public override DateAndTime DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override DateAndTime ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// This type has no message id, unlike DraftStateEvent, which returns _messageId.
      /// </summary>
      public override string MessageId {
        get { return null; }
      }
      #endregion

      #region Fields
      public bool HasWeekDay {
        get { return hasWeekDay; }
      }
      /// <summary>
      /// The attribute is needed because uint is not a CLS-compliant type.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public uint WeekDay {
        get { return weekDay_; }
      }

      public bool HasUtcTimeInSec {
        get { return hasUtcTimeInSec; }
      }
      [global::System.CLSCompliant(false)]
      public uint UtcTimeInSec {
        get { return utcTimeInSec_; }
      }
      #endregion

      #region MessageLite Lifecycle Methods
      /// <summary>
      /// Both fields are required, so the message counts as initialized only when weekDay and
      /// utcTimeInSec are both present.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasWeekDay) return false;
          if (!hasUtcTimeInSec) return false;
          return true;
        }
      }
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Writes only the present fields, in field-number order. The name comes from the sorted
      /// table, so field 1 uses index 1 ("weekDay") and field 2 uses index 0.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _dateAndTimeFieldNames;
        if (hasWeekDay) {
          output.WriteUInt32(1, field_names[1], WeekDay);
        }
        if (hasUtcTimeInSec) {
          output.WriteUInt32(2, field_names[0], UtcTimeInSec);
        }
      }

      /// <summary>
      /// The size is computed once and cached; -1 means it has not been computed yet. Each present
      /// field costs one tag byte plus its varint. For example, weekDay 3 takes 1 + 1 = 2 bytes and
      /// utcTimeInSec 1,000,000 takes 1 + 3 = 4 bytes, for a total of 6.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasWeekDay) {
            size += pb::CodedOutputStream.ComputeUInt32Size(1, WeekDay);
          }
          if (hasUtcTimeInSec) {
            size += pb::CodedOutputStream.ComputeUInt32Size(2, UtcTimeInSec);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion

      /// <summary>
      /// Starts from the type's hash and XORs in only the present fields, which keeps it consistent
      /// with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasWeekDay) hash ^= weekDay_.GetHashCode();
        if (hasUtcTimeInSec) hash ^= utcTimeInSec_.GetHashCode();
        return hash;
      }

      /// <summary>
      /// Two messages are equal only when both presence flags match and, where a field is present,
      /// the values match. An unset field is therefore not equal to a field set to 0.
      /// </summary>
      public override bool Equals(object obj) {
        DateAndTime other = obj as DateAndTime;
        if (other == null) return false;
        if (hasWeekDay != other.hasWeekDay || (hasWeekDay && !weekDay_.Equals(other.weekDay_))) return false;
        if (hasUtcTimeInSec != other.hasUtcTimeInSec || (hasUtcTimeInSec && !utcTimeInSec_.Equals(other.utcTimeInSec_))) return false;
        return true;
      }

      /// <summary>
      /// Passes each field's presence flag along with its value and leaves the handling of unset
      /// fields to PrintField.
      /// </summary>
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("weekDay", hasWeekDay, weekDay_, writer);
        PrintField("utcTimeInSec", hasUtcTimeInSec, utcTimeInSec_, writer);
      }
      #region Static Methods
      /// <summary>
      /// Each ParseFrom overload fills a new builder and finishes with BuildParsed, which rejects a
      /// result whose IsInitialized is false. Input lacking either required field therefore fails
      /// to parse.
      /// </summary>
      public static DateAndTime ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DateAndTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DateAndTime ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DateAndTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DateAndTime ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DateAndTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first, so several messages can follow one
      /// another on one stream.
      /// </summary>
      public static DateAndTime ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static DateAndTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static DateAndTime ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DateAndTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      #endregion
      /// <summary>
      /// DateAndTime holds only value fields, so there is nothing to freeze and the same instance
      /// is returned.
      /// </summary>
      private DateAndTime MakeReadOnly() {
        return this;
      }

      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this instance until its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DateAndTime prototype) {
        return new Builder(prototype);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DateAndTime, Builder> {
        protected override Builder ThisBuilder {
          get { return this; }
        }
        private bool resultIsReadOnly;
        private DateAndTime result;

        #region Construction
        /// <summary>
        /// A new builder shares the default instance read-only, and nothing is allocated until the
        /// first mutation.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(DateAndTime cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }

        /// <summary>
        /// This copy-on-write step runs before every mutation. When the current result is shared, a
        /// fresh DateAndTime is created and the old values are merged into it. The flag is cleared
        /// before MergeFrom runs because MergeFrom and the setters it calls invoke PrepareBuilder
        /// again, which would otherwise recurse without end.
        /// </summary>
        private DateAndTime PrepareBuilder() {
          if (resultIsReadOnly) {
            DateAndTime original = result;
            result = new DateAndTime();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        #endregion

        #region MessageLite methods
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }

        /// <summary>
        /// Going through PrepareBuilder means this always yields the builder's own mutable copy,
        /// never a shared instance.
        /// </summary>
        protected override DateAndTime MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Resets by sharing the default instance again, and leaves a previously built result
        /// untouched.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// Uses the same sharing rule as OpeningTime's Clone.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }


        public override DateAndTime DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance; }
        }

        public override DateAndTime BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DateAndTime) {
            return MergeFrom((DateAndTime) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Copies only the fields present in other, overwriting this builder's values for them;
        /// fields absent in other keep their current values.
        /// </summary>
        public override Builder MergeFrom(DateAndTime other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasWeekDay) {
            WeekDay = other.WeekDay;
          }
          if (other.HasUtcTimeInSec) {
            UtcTimeInSec = other.UtcTimeInSec;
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
          // Name-to-tag mapping, invalid-tag and end-group handling work as in OpeningTime's
          // parser.
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_dateAndTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _dateAndTimeFieldTags[field_ordinal];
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
              // Tag 8 is field 1 with the varint wire type: (1 << 3) | 0 = 8. The value is read
              // straight into result, and the presence flag takes ReadUInt32's return value.
              case 8: {
                result.hasWeekDay = input.ReadUInt32(ref result.weekDay_);
                break;
              }
              // Tag 16 is field 2: (2 << 3) | 0 = 16.
              case 16: {
                result.hasUtcTimeInSec = input.ReadUInt32(ref result.utcTimeInSec_);
                break;
              }
            }
          }
          return this;
        }
        #endregion


        #region Properties
        public bool HasWeekDay {
          get { return result.hasWeekDay; }
        }
        [global::System.CLSCompliant(false)]
        public uint WeekDay {
          get { return result.WeekDay; }
          set { SetWeekDay(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetWeekDay(uint value) {
          PrepareBuilder();
          result.hasWeekDay = true;
          result.weekDay_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to 0 and removes presence, so IsInitialized is false until the field is
        /// set again.
        /// </summary>
        public Builder ClearWeekDay() {
          PrepareBuilder();
          result.hasWeekDay = false;
          result.weekDay_ = 0;
          return this;
        }

        public bool HasUtcTimeInSec {
          get { return result.hasUtcTimeInSec; }
        }
        [global::System.CLSCompliant(false)]
        public uint UtcTimeInSec {
          get { return result.UtcTimeInSec; }
          set { SetUtcTimeInSec(value); }
        }
        [global::System.CLSCompliant(false)]
        public Builder SetUtcTimeInSec(uint value) {
          PrepareBuilder();
          result.hasUtcTimeInSec = true;
          result.utcTimeInSec_ = value;
          return this;
        }
        public Builder ClearUtcTimeInSec() {
          PrepareBuilder();
          result.hasUtcTimeInSec = false;
          result.utcTimeInSec_ = 0;
          return this;
        }
        #endregion
      }
      /// <summary>
      /// Reading GamesDraftPublicProtocol.Descriptor makes the outer class run its static
      /// initialization before DateAndTime is first used. The comparison result is discarded.
      /// </summary>
      static DateAndTime() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
    }
    #endregion

    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DraftStateEvent : pb::GeneratedMessageLite<DraftStateEvent, DraftStateEvent.Builder> {
      /// <summary>
      /// MessageId returns this constant, whereas DateAndTime returns null there.
      /// </summary>
      public const string _messageId = "7aa6dc60-2644-48b0-a6c7-c0ce116e7aaa";
      public const int StepFieldNumber = 1;
      public const int TimesFieldNumber = 2;
      public const int EntrancePriceFieldNumber = 3;
      public const int GodsRefusedFieldNumber = 4;
      public const int CurrentGodFieldNumber = 5;
      public const int DeckTradingCardsFieldNumber = 6;
      public const int PendingCardsFieldNumber = 7;
      public const int FightsDoneFieldNumber = 8;
      public const int TokensFieldNumber = 9;
      public const int BetFieldNumber = 10;
      public const int LastResultSeenFieldNumber = 11;
      public const int TokensCountPerKamaFieldNumber = 12;
      public const int DraftRewardFieldNumber = 13;
      private static readonly DraftStateEvent defaultInstance;
      private static readonly string[] _draftStateEventFieldNames;
      private static readonly uint[] _draftStateEventFieldTags;
      private bool hasStep;
      private bool hasEntrancePrice;
      private uint entrancePrice_;
      /// <summary>
      /// Cached sizes kept for godsRefused, deckTradingCards and pendingCards, separate from
      /// memoizedSerializedSize, which covers the whole message.
      /// </summary>
      private int godsRefusedMemoizedSerializedSize;
      private bool hasCurrentGod;
      private uint currentGod_;
      private int deckTradingCardsMemoizedSerializedSize;
      private int pendingCardsMemoizedSerializedSize;
      private bool hasTokens;
      private uint tokens_;
      private bool hasBet;
      private uint bet_;
      private bool hasLastResultSeen;
      private bool hasTokensCountPerKama;
      private uint tokensCountPerKama_;
      private bool hasDraftReward;
      private global::Pelnerix.OMG.Games.RewardPublicProtocol.Reward draftReward_;
      /// <summary>
      /// These are the values read while a field is unset: Step reads INTRODUCTION_VIDEO and
      /// lastResultSeen reads true. Check hasStep or hasLastResultSeen to tell an explicit value
      /// from a default.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.DraftStep step_ = global::Pelnerix.OMG.Games.Common.DraftStep.INTRODUCTION_VIDEO;
      /// <summary>
      /// Each repeated field starts as an empty PopsicleList, so an absent field reads as an empty
      /// list.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> times_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime>();
      private pbc::PopsicleList<uint> godsRefused_ = new pbc::PopsicleList<uint>();
      private pbc::PopsicleList<uint> deckTradingCards_ = new pbc::PopsicleList<uint>();
      private pbc::PopsicleList<uint> pendingCards_ = new pbc::PopsicleList<uint>();
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight> fightsDone_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftStateEvent.Types.Fight>();
      private bool lastResultSeen_ = true;
      /// <summary>
      /// -1 means the size of the whole message has not been computed yet.
      /// </summary>
      private int memoizedSerializedSize = -1;

      #region Construction
      private DraftStateEvent() { }
      #endregion

      #region Singleton methods
      public static DraftStateEvent DefaultInstance {
        get { return defaultInstance; }
      }

      public override DraftStateEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }

      protected override DraftStateEvent ThisMessage {
        get { return this; }
      }

      public override string MessageId {
        get { return _messageId; }
      }
      #endregion

      #region Fields
      public bool HasStep {
        get { return hasStep; }
      }
      public global::Pelnerix.OMG.Games.Common.DraftStep Step {
        get { return step_; }
      }

      /// <summary>
      /// Returns the PopsicleList itself, whereas the uint lists below are wrapped with
      /// Lists.AsReadOnly.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> TimesList {
        get { return times_; }
      }
      public int TimesCount {
        get { return times_.Count; }
      }
      /// <summary>
      /// index must lie between 0 and TimesCount - 1.
      /// </summary>
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime GetTimes(int index) {
        return times_[index];
      }

      public bool HasEntrancePrice {
        get { return hasEntrancePrice; }
      }
      [global::System.CLSCompliant(false)]
      public uint EntrancePrice {
        get { return entrancePrice_; }
      }

      /// <summary>
      /// Gives a read-only view over godsRefused_, so callers cannot change the list through it.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public scg::IList<uint> GodsRefusedList {
        get { return pbc::Lists.AsReadOnly(godsRefused_); }
      }
      public int GodsRefusedCount {
        get { return godsRefused_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetGodsRefused(int index) {
        return godsRefused_[index];
      }
      public bool HasCurrentGod {
        get { return hasCurrentGod; }
      }
      [global::System.CLSCompliant(false)]
      public uint CurrentGod {
        get { return currentGod_; }
      }

      [global::System.CLSCompliant(false)]
      public scg::IList<uint> DeckTradingCardsList {
        get { return pbc::Lists.AsReadOnly(deckTradingCards_); }
      }
      public int DeckTradingCardsCount {
        get { return deckTradingCards_.Count; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetDeckTradingCards(int index) {
        return deckTradingCards_[index];
      }
      #endregion
    }
    #endregion
  }

  #endregion
}
