/*
 * Defines two lightweight protocol-buffer messages: an event carrying a repeated list of
 * opening-time entries, and an entry holding a required start and end DateAndTime. Messages expose
 * read-only accessors, and changes go through each nested Builder, which copies the current
 * message on the first write and freezes it again on build. Parsing runs from the static ParseFrom
 * and ParseDelimitedFrom methods through a fresh builder's MergeFrom into BuildParsed. WriteTo and
 * SerializedSize go the other way, with the size cached per instance. Fields are matched by
 * numeric wire tag, or by field name when the input stream reports tag 0 together with a name.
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
  public static partial class GamesDraftPublicProtocol {
    #region Static variables
    /// <summary>
    /// Static constructors of both message classes read this field, so touching either message type
    /// first runs this class's static constructor, which sets it to null.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// The body is empty, so calling this leaves the registry unchanged; no extensions are declared
    /// here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static constructor
    static GamesDraftPublicProtocol() {
      Descriptor = null;
    }
    #endregion
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DraftOpeningTimesEvent : pb::GeneratedMessageLite<DraftOpeningTimesEvent, DraftOpeningTimesEvent.Builder> {
      /// <summary>
      /// Fixed identifier returned by MessageId for this event type; OpeningTime returns null
      /// instead.
      /// </summary>
      public const string _messageId = "3ff6dcb4-4d2e-4bb1-b2b6-b507321ae95c";
      /// <summary>
      /// Field 1 carries length-delimited messages, so its wire tag is (1 &lt;&lt; 3) | 2 = 10, the
      /// value in the tag table and in the parse switch.
      /// </summary>
      public const int TimesFieldNumber = 1;
      /// <summary>
      /// Frozen through MakeReadOnly so it can be shared; builders start from it, and MergeFrom
      /// compares against it by reference to skip no-op merges.
      /// </summary>
      private static readonly DraftOpeningTimesEvent defaultInstance = new DraftOpeningTimesEvent().MakeReadOnly();
      /// <summary>
      /// Parallel to the tag array below: MergeFrom binary-searches these names with ordinal
      /// comparison and uses the found index into the tags, so the names must stay sorted and the
      /// two arrays aligned.
      /// </summary>
      private static readonly string[] _draftOpeningTimesEventFieldNames = new string[] { "times" };
      private static readonly uint[] _draftOpeningTimesEventFieldTags = new uint[] { 10 };
      
      /// <summary>
      /// Stays writable while owned by a builder and is frozen by MakeReadOnly once the message is
      /// built or used as the default instance.
      /// </summary>
      private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> times_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime>();
      
      private DraftOpeningTimesEvent() { }
      
      public static DraftOpeningTimesEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override DraftOpeningTimesEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override DraftOpeningTimesEvent ThisMessage {
        get { return this; }
      }
      
    public override string MessageId {
      get { return _messageId; }
    }

      
      /// <summary>
      /// Returns the internal list itself rather than a copy; on a built message it is frozen, so
      /// entries should be changed through a Builder.
      /// </summary>
      public scg::IList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> TimesList {
        get { return times_; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int TimesCount {
        get { return times_.Count; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime GetTimes(int index) {
        return times_[index];
      }
      
      /// <summary>
      /// An empty list counts as initialized; one entry without a From or To makes the whole event
      /// uninitialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime element in TimesList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Field 1 is written only when the list has entries, so an event with no times serializes to
      /// zero bytes.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _draftOpeningTimesEventFieldNames;
        if (times_.Count > 0) {
          output.WriteMessageArray(1, field_names[0], times_);
        }
      }
      
      /// <summary>
      /// The value -1 marks "not computed yet". Each entry adds its tag byte, a varint length and
      /// its body; for example, two entries of 20 body bytes each give 2 * (1 + 1 + 20) = 44.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          foreach (global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime element in TimesList) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// Cached for the instance's lifetime; a built message's list is frozen, so the cached size
      /// stays valid.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// Combines the type hash with the entry hashes by XOR. The result ignores order, while
      /// Equals compares entries in order, so reordered lists hash alike but are not equal.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        foreach(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime i in times_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Null or a different type gives false; otherwise the lists must have the same length and
      /// equal entries at each index.
      /// </summary>
      public override bool Equals(object obj) {
        DraftOpeningTimesEvent other = obj as DraftOpeningTimesEvent;
        if (other == null) return false;
        if(times_.Count != other.times_.Count) return false;
        for (int ix=0; ix < times_.Count; ix++) {
          if(!times_[ix].Equals(other.times_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("times", times_, writer);
      }
      #region Static Methods
      
      /// <summary>
      /// Each overload starts a fresh builder, merges the input into it, and finishes with
      /// BuildParsed.
      /// </summary>
      public static DraftOpeningTimesEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first and then parses only that many bytes, so several
      /// messages can follow one another on one stream.
      /// </summary>
      public static DraftOpeningTimesEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static DraftOpeningTimesEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns this so it can chain in the default-instance initializer and in BuildPartial.
      /// </summary>
      private DraftOpeningTimesEvent MakeReadOnly() {
        times_.MakeReadOnly();
        return this;
      }
      #endregion
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The builder shares the prototype until its first write, when PrepareBuilder copies it, so
      /// the prototype itself is never changed.
      /// </summary>
      public static Builder CreateBuilder(DraftOpeningTimesEvent prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DraftOpeningTimesEvent, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a prototype or an already built
        /// message); every write must first go through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private DraftOpeningTimesEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DraftOpeningTimesEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(DraftOpeningTimesEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Copy-on-write: the flag is cleared before MergeFrom(original) because that MergeFrom
        /// calls PrepareBuilder again, and with the flag already false it returns instead of
        /// recursing. Starting from the default instance, the merge returns at once and leaves an
        /// empty writable message.
        /// </summary>
        private DraftOpeningTimesEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            DraftOpeningTimesEvent original = result;
            result = new DraftOpeningTimesEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override DraftOpeningTimesEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default instance without allocating; the next write makes a
        /// fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = DraftOpeningTimesEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be reused by the clone as is. A private result is merged into a new
        /// builder, so the two builders never share one writable list.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override DraftOpeningTimesEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftOpeningTimesEvent.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezes and hands out the current message without checking IsInitialized. Setting the
        /// flag means the next write on this builder copies first, so the returned message does not
        /// change afterwards.
        /// </summary>
        public override DraftOpeningTimesEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        
        /// <summary>
        /// Merges of this message type go to the typed overload; any other type is handed to the
        /// base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DraftOpeningTimesEvent) {
            return MergeFrom((DraftOpeningTimesEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Entries from other are appended after the existing ones rather than replacing them.
        /// Merging the default instance is skipped by reference before any copy is made.
        /// </summary>
        public override Builder MergeFrom(DraftOpeningTimesEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftOpeningTimesEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.times_.Count != 0) {
            result.times_.Add(other.times_);
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until ReadTag reports the end of input. A named field with tag 0 is mapped to its
        /// tag, for example "times" maps through index 0 to 10. An unknown name is passed to
        /// ParseUnknownField, tag 0 without a name throws, and an end-group tag returns early to
        /// end a nested group. Each tag-10 record appends to the list, so repeated records
        /// accumulate.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_draftOpeningTimesEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _draftOpeningTimesEventFieldTags[field_ordinal];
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
                input.ReadMessageArray(tag, field_name, result.times_, global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Goes through PrepareBuilder, so the returned list is this builder's own writable copy
        /// and never a built message's list.
        /// </summary>
        public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> TimesList {
          get { return PrepareBuilder().times_; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TimesCount {
          get { return result.TimesCount; }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime GetTimes(int index) {
          return result.GetTimes(index);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetTimes(int index, global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.times_[index] = value;
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder SetTimes(int index, global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.times_[index] = builderForValue.Build();
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder AddTimes(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.times_.Add(value);
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder AddTimes(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.times_.Add(builderForValue.Build());
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder AddRangeTimes(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.OpeningTime> values) {
          PrepareBuilder();
          result.times_.Add(values);
          return this;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Builder ClearTimes() {
          PrepareBuilder();
          result.times_.Clear();
          return this;
        }
      }
      /// <summary>
      /// Reading the outer Descriptor field makes sure the outer class's static constructor has run
      /// before this type is used.
      /// </summary>
      static DraftOpeningTimesEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
    }
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class OpeningTime : pb::GeneratedMessageLite<OpeningTime, OpeningTime.Builder> {
      /// <summary>
      /// Fields 1 and 2 both hold nested messages, giving wire tags (1 &lt;&lt; 3) | 2 = 10 and (2
      /// &lt;&lt; 3) | 2 = 18.
      /// </summary>
      public const int FromFieldNumber = 1;
      public const int ToFieldNumber = 2;
      private static readonly OpeningTime defaultInstance = new OpeningTime().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal order ("from" before "to") and aligned with the tag array for the binary
      /// search done by name-based parsing.
      /// </summary>
      private static readonly string[] _openingTimeFieldNames = new string[] { "from", "to" };
      private static readonly uint[] _openingTimeFieldTags = new uint[] { 10, 18 };
      
      /// <summary>
      /// Each presence flag tells an unset field apart from one set to a default value; the getters
      /// below return DateAndTime.DefaultInstance instead of null when a field is unset.
      /// </summary>
      private bool hasFrom;
      private global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime from_;
      private bool hasTo;
      private global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime to_;
      
      private OpeningTime() { }
      
      public static OpeningTime DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override OpeningTime DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override OpeningTime ThisMessage {
        get { return this; }
      }
      
    /// <summary>
    /// Returns null for this entry type; only the event type has an identifier.
    /// </summary>
    public override string MessageId {
      get { return null; }
    }

      
      public bool HasFrom {
        get { return hasFrom; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime From {
        get { return from_ ?? global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance; }
      }
      
      public bool HasTo {
        get { return hasTo; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime To {
        get { return to_ ?? global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DateAndTime.DefaultInstance; }
      }
      
      /// <summary>
      /// Both fields are required: a missing From or To gives false before the nested messages are
      /// checked.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFrom) return false;
          if (!hasTo) return false;
          if (!From.IsInitialized) return false;
          if (!To.IsInitialized) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only the fields that are present, From before To, matching field-number order.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _openingTimeFieldNames;
        if (hasFrom) {
          output.WriteMessage(1, field_names[0], From);
        }
        if (hasTo) {
          output.WriteMessage(2, field_names[1], To);
        }
      }
      
      /// <summary>
      /// Uses the same -1 cache as the event. Each present field adds one tag byte, a varint length
      /// and the nested body; for example, bodies of 8 and 8 bytes give (1 + 1 + 8) * 2 = 20.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFrom) {
            size += pb::CodedOutputStream.ComputeMessageSize(1, From);
          }
          if (hasTo) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, To);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      private int memoizedSerializedSize = -1;
      
      /// <summary>
      /// A field's value is hashed only when it is present, so an unset field adds nothing.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFrom) hash ^= from_.GetHashCode();
        if (hasTo) hash ^= to_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Presence must match first; values are compared only when both sides have the field.
      /// </summary>
      public override bool Equals(object obj) {
        OpeningTime other = obj as OpeningTime;
        if (other == null) return false;
        if (hasFrom != other.hasFrom || (hasFrom && !from_.Equals(other.from_))) return false;
        if (hasTo != other.hasTo || (hasTo && !to_.Equals(other.to_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("from", hasFrom, from_, writer);
        PrintField("to", hasTo, to_, writer);
      }
      #region Static Methods
      
      public static OpeningTime ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OpeningTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OpeningTime ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static OpeningTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static OpeningTime ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OpeningTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OpeningTime ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static OpeningTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static OpeningTime ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static OpeningTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns this unchanged: the entry holds no collections that need freezing.
      /// </summary>
      private OpeningTime MakeReadOnly() {
        return this;
      }
      #endregion
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(OpeningTime prototype) {
        return new Builder(prototype);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<OpeningTime, Builder> {
        private bool resultIsReadOnly;
        private OpeningTime result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = OpeningTime.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(OpeningTime cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Same copy-on-write step as the event builder: the flag is cleared before merging from
        /// the original, so the nested PrepareBuilder call returns at once.
        /// </summary>
        private OpeningTime PrepareBuilder() {
          if (resultIsReadOnly) {
            OpeningTime original = result;
            result = new OpeningTime();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override OpeningTime MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Resets to the shared default instance; the next write through PrepareBuilder makes a
        /// fresh copy.
        /// </summary>
        public override Builder Clear() {
          result = OpeningTime.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
      }
      /// <summary>
      /// Forces the outer class's static initialization before this type is first used, as in the
      /// event class.
      /// </summary>
      static OpeningTime() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
