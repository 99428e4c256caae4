/*
 * Defines three lite protocol-buffer message types for the chat protocol: UserOffline carries one
 * user string, EndpointOccupations carries a required user string plus a repeated list of
 * EndpointOccupation messages, and UserMessage carries required message and fromUser strings.
 * Messages are immutable once built; UserOffline and EndpointOccupations are filled through nested
 * Builder classes that copy a shared read-only instance on the first change. The static ParseFrom
 * methods create a fresh builder, merge wire data into it, then freeze the result. Each message
 * caches its encoded size, and sorted field-name tables map named input fields back to wire tags.
 */
namespace com.pelnerix.chat {
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::Google.ProtocolBuffers.Collections;
  using pbd = global::Google.ProtocolBuffers.Descriptors;
  using scg = global::System.Collections.Generic;
  public static partial class Protocol {
    #region Messages
    public sealed partial class UserOffline : pb::GeneratedMessageLite<UserOffline, UserOffline.Builder> {
      
      #region Constructors
      /// <summary>
      /// The comparison result is thrown away; reading Protocol.Descriptor makes the runtime run
      /// Protocol's static initialization before any UserOffline member is used.
      /// </summary>
      static UserOffline() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      #endregion
      
      #region Sizes
      /// <summary>
      /// The cached size is reused once computed, and -1 marks "not yet computed" because 0 is a
      /// valid size for a message with no fields set. An unset user adds nothing. For user "ann"
      /// the total is 1 tag byte + 1 length byte + 3 bytes = 5.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion
      
      #region Object methods
      /// <summary>
      /// Starts from the type's hash so that messages of different types with equal field values
      /// still tend to hash apart, then mixes in the user only when it is present.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) {
          hash ^= user_.GetHashCode();
        }
        return hash;
      }
      
      public override bool Equals(object obj) {
        UserOffline other = obj as UserOffline;
        if (other == null)
          return false;

        // Presence is compared before value, so a message whose user is unset is not equal to one
        // whose user was explicitly set to "", even though both return "" from User.
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
      }
      #endregion
      
      #region Static Methods
      /// <summary>
      /// Each overload creates a new builder, merges the whole input into it and calls BuildParsed,
      /// which rejects a message whose IsInitialized is false instead of returning it.
      /// </summary>
      public static UserOffline ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static UserOffline ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static UserOffline ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static UserOffline ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static UserOffline ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited forms first read a length prefix and then consume only that many bytes, so
      /// several messages can be read one after another from the same stream.
      /// </summary>
      public static UserOffline ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static UserOffline ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static UserOffline ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// UserOffline holds only a string and a flag, so there is nothing to freeze and the instance
      /// is returned as it is.
      /// </summary>
      private UserOffline MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder gives a builder that shares this instance until its first change, so calling it
      /// costs nothing when the builder is only read.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UserOffline prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      
      #region Nested builder class
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UserOffline, Builder> {
        /// <summary>
        /// True while result points at an instance the builder must not change (the shared default,
        /// a prototype, or a message already handed out by BuildPartial); any setter first copies
        /// it through PrepareBuilder.
        /// </summary>
        private bool resultIsReadOnly;
        private UserOffline result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts from the shared default instance rather than allocating, so a builder that is
        /// created and built without changes returns DefaultInstance itself.
        /// </summary>
        public Builder() {
          result = global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(UserOffline cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write: on the first change after construction, Clear or BuildPartial, a new
        /// private instance replaces the shared one and the old values are merged into it; later
        /// calls just return the private instance.
        /// </summary>
        private UserOffline PrepareBuilder() {
          if (resultIsReadOnly) {
            UserOffline original = result;
            result = new UserOffline();
            // The flag must be cleared before merging, because MergeFrom calls PrepareBuilder
            // again; with the flag still true that call would allocate another copy and recurse
            // without end.
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override UserOffline MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders since neither may change it; a private
        /// one is copied through MergeFrom so the two builders never change the same instance.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override UserOffline DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only before returning it, so the next setter on this builder
        /// copies it and the returned message is not changed afterwards. A second call with no
        /// changes in between returns the same instance.
        /// </summary>
        public override UserOffline BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Merges of the same type take the field-by-field path below; any other message type is
        /// passed to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UserOffline) {
            return MergeFrom((UserOffline) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Merging the shared default is a no-op and returns early without copying. Otherwise a
        /// present user in other overwrites this builder's user, and an absent one leaves it
        /// unchanged.
        /// </summary>
        public override Builder MergeFrom(UserOffline other) {
          if (other == global::com.pelnerix.chat.Protocol.UserOffline.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag returns false at the end of the input. A field that occurs more
        /// than once overwrites the earlier value, so the last occurrence wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Inputs that name fields instead of numbering them report tag 0 with a name; the name
            // is looked up in the sorted name table and replaced by its wire tag, while an unknown
            // name is skipped as an unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_userOfflineFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _userOfflineFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // Tag 0 is never a valid wire tag and aborts parsing. Tag 10 is field 1 with wire type
            // 2 (length-delimited): (1 << 3) | 2 = 10.
            switch (tag) {
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a group inside an enclosing
                // message, so parsing stops here and control returns to the caller that opened the
                // group.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString writes straight into the field and returns true when a value was
                // read, which also sets the presence flag.
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        /// <summary>
        /// Rejects null so that a present user is never null; clearing goes through ClearUser
        /// instead.
        /// </summary>
        public Builder SetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        /// <summary>
        /// Resets the value to "" as well as the flag, so User returns "" while HasUser reports
        /// false.
        /// </summary>
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          result.user_ = "";
          return this;
        }
      }
      #endregion
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class EndpointOccupations : pb::GeneratedMessageLite<EndpointOccupations, EndpointOccupations.Builder> {
      /// <summary>
      /// Built once and frozen; builders start from it and merges compare against it by reference
      /// to skip work.
      /// </summary>
      private static readonly EndpointOccupations defaultInstance = new EndpointOccupations().MakeReadOnly();
      /// <summary>
      /// Kept in ordinal order ("occupations" before "user") because the parser looks names up with
      /// Array.BinarySearch; the tag table below must use the same order.
      /// </summary>
      private static readonly string[] _endpointOccupationsFieldNames = new string[] { "occupations", "user" };
      /// <summary>
      /// Pairs by index with the name table: "occupations" maps to 18 (field 2, length-delimited)
      /// and "user" to 10 (field 1, length-delimited).
      /// </summary>
      private static readonly uint[] _endpointOccupationsFieldTags = new uint[] { 18, 10 };
      
      #region Constructors
      static EndpointOccupations() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      
      /// <summary>
      /// Private so that instances come only from DefaultInstance, builders or the parse methods.
      /// </summary>
      private EndpointOccupations() { }
      
      public static EndpointOccupations DefaultInstance {
        get { return defaultInstance; }
      }
      
      protected override EndpointOccupations ThisMessage {
        get { return this; }
      }
      #endregion
      
      #region Message Attributes
      public const string _messageId = "9a4f2f76-4e6f-48aa-9e8c-02c3a50a29da";
      
      public override string MessageId {
        get { return _messageId; }
      }
      #endregion
      
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }

      public const int OccupationsFieldNumber = 2;
      /// <summary>
      /// A PopsicleList stays writable while the builder fills it and is frozen by MakeReadOnly
      /// once the message is built.
      /// </summary>
      private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation> occupations_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation>();
      public scg::IList<global::com.pelnerix.chat.Protocol.EndpointOccupation> OccupationsList {
        get { return occupations_; }
      }
      public int OccupationsCount {
        get { return occupations_.Count; }
      }
      public global::com.pelnerix.chat.Protocol.EndpointOccupation GetOccupations(int index) {
        return occupations_[index];
      }
      
      #region InitializationChecks;
      
      /// <summary>
      /// User is required, and each occupation must itself be fully initialized; one nested element
      /// missing a required field makes this whole message report false.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasUser) return false;
          foreach (global::com.pelnerix.chat.Protocol.EndpointOccupation element in OccupationsList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      #endregion
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _endpointOccupationsFieldNames;
        if (hasUser) {
          // field_names is sorted by name, not by field number, so field 1 "user" is at index 1
          // and field 2 "occupations" at index 0.
          output.WriteString(1, field_names[1], User);
        }
        if (occupations_.Count > 0) {
          // An empty list writes nothing, so an empty occupations list and an absent one encode
          // the same way.
          output.WriteMessageArray(2, field_names[0], occupations_);
        }
      }
      
      #region Sizes
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Adds one length-delimited entry per occupation. For user "ann" and one occupation whose
      /// own encoding is 4 bytes: 5 + (1 tag + 1 length + 4) = 11.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          foreach (global::com.pelnerix.chat.Protocol.EndpointOccupation element in OccupationsList) {
            size += pb::CodedOutputStream.ComputeMessageSize(2, element);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion
      
      #region Object methods
      /// <summary>
      /// XOR over the list ignores element order, while Equals below compares elements in order;
      /// equal messages still get equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) {
          hash ^= user_.GetHashCode();
        }
        foreach(global::com.pelnerix.chat.Protocol.EndpointOccupation i in occupations_)
          hash ^= i.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        EndpointOccupations other = obj as EndpointOccupations;
        if (other == null)
          return false;

        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        // Lists must have the same length and equal elements at each position, so the same
        // occupations in a different order make the messages unequal.
        if(occupations_.Count != other.occupations_.Count) return false;
        for (int ix=0; ix < occupations_.Count; ix++) {
          if (!occupations_[ix].Equals(other.occupations_[ix])) return false;
        }
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("occupations", occupations_, writer);
      }
      #endregion
      
      public override EndpointOccupations DefaultInstanceForType { 
        get { return DefaultInstance; }
      }
      
      #region Static Methods
      public static EndpointOccupations ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EndpointOccupations ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static EndpointOccupations ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static EndpointOccupations ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes the occupations list so the built message's list cannot be changed through it.
      /// </summary>
      private EndpointOccupations MakeReadOnly() {
        occupations_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(EndpointOccupations prototype) {
        return new Builder(prototype);
      }
      
      #endregion
      
      #region Nested builder class
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<EndpointOccupations, Builder> {
        private bool resultIsReadOnly;
        private EndpointOccupations result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(EndpointOccupations cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Same copy-on-write step as in UserOffline; the flag is cleared before
        /// MergeFrom(original) for the same reason, and merging copies the original's occupations
        /// into the new instance's own list.
        /// </summary>
        private EndpointOccupations PrepareBuilder() {
          if (resultIsReadOnly) {
            EndpointOccupations original = result;
            result = new EndpointOccupations();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override EndpointOccupations MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance;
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
        
        public override EndpointOccupations DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance; }
        }
        
        /// <summary>
        /// Freezing through MakeReadOnly also locks the occupations list that was filled while
        /// building.
        /// </summary>
        public override EndpointOccupations BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is EndpointOccupations) {
            return MergeFrom((EndpointOccupations) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// The user is overwritten when other has one, while occupations are appended rather than
        /// replaced: a builder holding [a] merged with [b, c] ends with [a, b, c].
        /// </summary>
        public override Builder MergeFrom(EndpointOccupations other) {
          if (other == global::com.pelnerix.chat.Protocol.EndpointOccupations.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          // Skips the append for an empty list so nothing is added from it.
          if (other.occupations_.Count != 0) {
            result.occupations_.Add(other.occupations_);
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
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_endpointOccupationsFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _endpointOccupationsFieldTags[field_ordinal];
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
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              case 18: {
                // Tag 18 is field 2, length-delimited. Each occurrence is parsed with
                // EndpointOccupation.DefaultInstance as the prototype and appended, so repeated
                // entries build up the list in input order.
                input.ReadMessageArray(tag, field_name, result.occupations_, global::com.pelnerix.chat.Protocol.EndpointOccupation.DefaultInstance, extensionRegistry);
                break;
              }
            }
          }
          return this;
        }
        
        
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        public Builder SetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          result.user_ = "";
          return this;
        }
        
        /// <summary>
        /// Goes through PrepareBuilder so the returned list belongs to this builder's private copy;
        /// changes made through it go straight into the message being built.
        /// </summary>
        public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.EndpointOccupation> OccupationsList {
          get { return PrepareBuilder().occupations_; }
        }
        /// <summary>
        /// Read-only accessors use result directly and do not trigger a copy.
        /// </summary>
        public int OccupationsCount {
          get { return result.OccupationsCount; }
        }
        public global::com.pelnerix.chat.Protocol.EndpointOccupation GetOccupations(int index) {
          return result.GetOccupations(index);
        }
        /// <summary>
        /// The index must lie in 0 to OccupationsCount - 1; this replaces an existing element and
        /// cannot extend the list.
        /// </summary>
        public Builder SetOccupations(int index, global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.occupations_[index] = value;
          return this;
        }
        public Builder SetOccupations(int index, global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          // Build() takes a snapshot of the given builder, so later changes to that builder do not
          // reach this list.
          result.occupations_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddOccupations(global::com.pelnerix.chat.Protocol.EndpointOccupation value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.occupations_.Add(value);
          return this;
        }
        public Builder AddOccupations(global::com.pelnerix.chat.Protocol.EndpointOccupation.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.occupations_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends every element of values in order after the existing ones.
        /// </summary>
        public Builder AddRangeOccupations(scg::IEnumerable<global::com.pelnerix.chat.Protocol.EndpointOccupation> values) {
          PrepareBuilder();
          result.occupations_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only the occupations; the user and its presence flag stay as they are.
        /// </summary>
        public Builder ClearOccupations() {
          PrepareBuilder();
          result.occupations_.Clear();
          return this;
        }
      }
      #endregion
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class UserMessage : pb::GeneratedMessageLite<UserMessage, UserMessage.Builder> {
      /// <summary>
      /// UserMessage follows the same pattern: a frozen shared default with both fields unset and a
      /// private constructor.
      /// </summary>
      private static readonly UserMessage defaultInstance = new UserMessage().MakeReadOnly();
      /// <summary>
      /// Ordinally sorted for binary search: "fromUser" maps to tag 18 (field 2) and "message" to
      /// tag 10 (field 1).
      /// </summary>
      private static readonly string[] _userMessageFieldNames = new string[] { "fromUser", "message" };
      private static readonly uint[] _userMessageFieldTags = new uint[] { 18, 10 };
      
      #region Constructors
      private UserMessage() { }
      
      public static UserMessage DefaultInstance {
        get { return defaultInstance; }
      }
      
      protected override UserMessage ThisMessage {
        get { return this; }
      }
      #endregion
      
      #region Message Attributes
      public const string _messageId = "2ba70431-442d-4e40-af50-0f08ecb5ff8f";
      
      public override string MessageId {
        get { return _messageId; }
      }
      #endregion
      
      public const int MessageFieldNumber = 1;
      private bool hasMessage;
      private string message_ = "";
      public bool HasMessage {
        get { return hasMessage; }
      }
      public string Message {
        get { return message_; }
      }

      public const int FromUserFieldNumber = 2;
      private bool hasFromUser;
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      
      #region InitializationChecks;
      
      /// <summary>
      /// Both fields are required; a message missing either one reports false even when the other
      /// is set.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasMessage) return false;
          if (!hasFromUser) return false;
          return true;
        }
      }
      
      #endregion
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _userMessageFieldNames;
        if (hasMessage) {
          // Fields are written in field-number order, and each looks up its name in the sorted
          // table: "message" is at index 1 and "fromUser" at index 0.
          output.WriteString(1, field_names[1], Message);
        }
        if (hasFromUser) {
          output.WriteString(2, field_names[0], FromUser);
        }
      }
      
      #region Sizes
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Sums one length-delimited entry per present field: message "hi" and fromUser "bob" give (1
      /// + 1 + 2) + (1 + 1 + 3) = 9 bytes.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasMessage) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Message);
          }
          if (hasFromUser) {
            size += pb::CodedOutputStream.ComputeStringSize(2, FromUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      #endregion
      
      #region Object methods
      /// <summary>
      /// Mixes in only present fields, so an unset field and one set to "" hash the same, although
      /// Equals tells them apart.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasMessage) {
          hash ^= message_.GetHashCode();
        }
        if (hasFromUser) {
          hash ^= fromUser_.GetHashCode();
        }
        return hash;
      }
      
      public override bool Equals(object obj) {
        UserMessage other = obj as UserMessage;
        if (other == null)
          return false;

        // Each field must match in both presence and value; the check stops at the first mismatch.
        if (hasMessage != other.hasMessage || (hasMessage && !message_.Equals(other.message_))) return false;
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("message", hasMessage, message_, writer);
        PrintField("fromUser", hasFromUser, fromUser_, writer);
      }
      #endregion
      
      public override UserMessage DefaultInstanceForType { 
        get { return DefaultInstance; }
      }
    }
  }
}
#endregion
