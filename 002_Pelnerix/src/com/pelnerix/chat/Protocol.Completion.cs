/*
 * Defines immutable messages of a chat protocol, each made of string or bool fields that carry a
 * separate presence flag, together with a nested Builder for each message. A message is obtained
 * either from a static ParseFrom or ParseDelimitedFrom overload, which creates a Builder, merges
 * the input into it and finishes with BuildParsed, or by filling a Builder through its setters and
 * building it. Every Builder starts from a shared read-only instance and copies it into an object
 * of its own before the first change, so setters, merges and parsing all call PrepareBuilder
 * before writing. Writing emits the set fields in field-number order and caches the computed size,
 * while parsing maps numeric tags, or field names found in a sorted name table, back onto the
 * private fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {

  public static partial class Protocol {
    public sealed partial class AcceptInvite : pb::GeneratedMessageLite<AcceptInvite, AcceptInvite.Builder> {
      /// <summary>
      /// The constructor is private, so instances come only from the static default below and from
      /// the nested Builder, which C# allows to call it.
      /// </summary>
      private AcceptInvite() { }
      /// <summary>
      /// One shared empty instance with no field set, so HasFromUser is false and IsInitialized
      /// reports false for it. Builders start out holding this object, so it must not be changed in
      /// place.
      /// </summary>
      private static readonly AcceptInvite defaultInstance = new AcceptInvite().MakeReadOnly();
      /// <summary>
      /// Field names, indexed in step with the tag array below; WriteTo hands the name at index 0
      /// to the output stream together with field number 1.
      /// </summary>
      private static readonly string[] _acceptInviteFieldNames = new string[] { "fromUser" };
      /// <summary>
      /// Wire tag for fromUser: the field number shifted left three bits, ORed with the
      /// length-delimited wire type 2, gives 1*8+2 = 10.
      /// </summary>
      private static readonly uint[] _acceptInviteFieldTags = new uint[] { 10 };
      private const string _messageId = "6e1f9a3c-0d72-4b85-a4e6-3c8b5d2f7a19";
      /// <summary>
      /// Returns the same object on every call, so comparing by reference against it is meaningful,
      /// as the builders' MergeFrom overloads in this document do.
      /// </summary>
      public static AcceptInvite DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override AcceptInvite DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override AcceptInvite ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Field number 1 is the value passed to WriteString and ComputeStringSize, and it is the
      /// source of tag 10 in the table above.
      /// </summary>
      public const int FromUserFieldNumber = 1;
      /// <summary>
      /// The presence flag is kept apart from the value because fromUser_ starts as the empty
      /// string, and an empty string that was set on purpose must still be written and counted.
      /// </summary>
      private bool hasFromUser;
      private string fromUser_ = "";
      public bool HasFromUser {
        get { return hasFromUser; }
      }
      public string FromUser {
        get { return fromUser_; }
      }
      
      /// <summary>
      /// Reports false until fromUser has been set, even to an empty string; BuildParsed therefore
      /// refuses input that lacks this field.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasFromUser) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes only the fields whose presence flag is set. Reading SerializedSize first fills the
      /// size cache before any bytes are emitted.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _acceptInviteFieldNames;
        if (hasFromUser) {
          output.WriteString(1, field_names[0], FromUser);
        }
      }
      
      /// <summary>
      /// -1 marks the size as not yet computed, because 0 is a real size for a message with no
      /// field set. Once filled the value is not recomputed, so it stays accurate only while the
      /// fields do not change after the first read.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFromUser) {
            // ComputeStringSize counts the tag byte, the length prefix and the UTF-8 bytes: for
            // fromUser "bob" that is 1 + 1 + 3 = 5.
            size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the hash of the runtime type and then XORs in the hash of each set field.
      /// Unset fields add nothing, which matches Equals, where the value of an unset field is never
      /// compared.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFromUser) hash ^= fromUser_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        AcceptInvite other = obj as AcceptInvite;
        if (other == null) return false;
        // Equal only when both lack fromUser, or both have it with ordinal-equal strings; an empty
        // string that was set is not equal to an unset field.
        if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("fromUser", hasFromUser, fromUser_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload follows the same path: a new empty builder, a merge from the
      /// input, then BuildParsed, which checks IsInitialized and turns a missing fromUser into a
      /// parse error.
      /// </summary>
      public static AcceptInvite ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      /// <summary>
      /// The registry is passed through to the merge and is consulted there for fields the message
      /// does not define.
      /// </summary>
      public static AcceptInvite ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static AcceptInvite ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static AcceptInvite ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads the stream to its end as a single message.
      /// </summary>
      public static AcceptInvite ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a length prefix first and stop after that many bytes, so
      /// several messages can follow one another on one stream.
      /// </summary>
      public static AcceptInvite ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static AcceptInvite ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static AcceptInvite ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same object and freezes nothing; read-only status exists only in the builder's
      /// resultIsReadOnly flag.
      /// </summary>
      private AcceptInvite MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from the shared default. CreateBuilder(prototype) and ToBuilder
      /// share the given message until the first change copies it.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      /// <summary>
      /// Ignores this message's contents and returns an empty builder, unlike ToBuilder.
      /// </summary>
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(AcceptInvite prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reading Protocol.Descriptor makes the outer Protocol class finish its static
      /// initialisation before this type is first used; the result of the comparison is discarded.
      /// </summary>
      static AcceptInvite() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<AcceptInvite, Builder> {
        /// <summary>
        /// True while result is an object this builder does not own, such as the shared default, a
        /// prototype or a message already handed out by a build, so it must be copied before any
        /// write.
        /// </summary>
        private bool resultIsReadOnly;
        /// <summary>
        /// The message under construction. The nested builder writes its private fields directly,
        /// which C# permits between nested and enclosing class.
        /// </summary>
        private AcceptInvite result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// A new builder allocates nothing until its first change.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Keeps a reference to cloneFrom instead of copying it; the copy waits for PrepareBuilder.
        /// </summary>
        internal Builder(AcceptInvite cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The copy-on-write step, run before each change. The flag is cleared before
        /// MergeFrom(original), so a merge that calls PrepareBuilder again finds an owned result
        /// and neither copies again nor recurses.
        /// </summary>
        private AcceptInvite PrepareBuilder() {
          if (resultIsReadOnly) {
            AcceptInvite original = result;
            result = new AcceptInvite();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Delegates without preparing, so checking the state never triggers a copy.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class operations reach the message through this property, which forces the copy
        /// first, so they cannot modify a shared instance.
        /// </summary>
        protected override AcceptInvite MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default without allocating; a message built earlier stays
        /// unchanged for whoever holds it.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result is not changed through this builder, so a clone can share it; an
        /// owned result is still changing, so its set fields are copied into a new builder.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override AcceptInvite DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.AcceptInvite.DefaultInstance; }
        }
        
      }
    }

    public sealed partial class RemoveFriend : pb::GeneratedMessageLite<RemoveFriend, RemoveFriend.Builder> {
      /// <summary>
      /// Each overload follows the same path: a new empty builder, a merge from the input, then
      /// BuildParsed, which checks IsInitialized on the result.
      /// </summary>
      public static RemoveFriend ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static RemoveFriend ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed message, which leaves the stream positioned at whatever follows.
      /// </summary>
      public static RemoveFriend ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static RemoveFriend ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static RemoveFriend ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private RemoveFriend MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder() starts from the shared default. CreateBuilder(prototype) and ToBuilder
      /// share the given message until the first change.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(RemoveFriend prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Touches Protocol.Descriptor so the outer class finishes its static setup before this type
      /// is first used.
      /// </summary>
      static RemoveFriend() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<RemoveFriend, Builder> {
        /// <summary>
        /// Same ownership scheme as the other builders: true means result is shared and has to be
        /// copied before it is written.
        /// </summary>
        private bool resultIsReadOnly;
        private RemoveFriend result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(RemoveFriend cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Trace for CreateBuilder(msg) where msg has friend "ann": the flag is true, so result
        /// becomes a new empty RemoveFriend and the flag becomes false. MergeFrom(msg) then copies
        /// "ann" through the Friend setter, whose own call to PrepareBuilder now does nothing, and
        /// msg itself is never modified.
        /// </summary>
        private RemoveFriend PrepareBuilder() {
          if (resultIsReadOnly) {
            RemoveFriend original = result;
            result = new RemoveFriend();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override RemoveFriend MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops the owned result and goes back to the shared default without allocating.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by the clone; an owned one is copied through MergeFrom
        /// so the two builders do not affect each other.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override RemoveFriend DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.RemoveFriend.DefaultInstance; }
        }
        
        /// <summary>
        /// Hands out result and marks it read-only, so any later change through this builder copies
        /// first and the returned message stays as it was built. If the result is already
        /// read-only, for example the default in a builder that was never written, that shared
        /// object is returned as is.
        /// </summary>
        public override RemoveFriend BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Sends a RemoveFriend to the typed overload; any other message type goes to the base
        /// class's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is RemoveFriend) {
            return MergeFrom((RemoveFriend) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(RemoveFriend other) {
          // The reference check skips merging an empty default without making a private copy.
          if (other == global::com.pelnerix.chat.Protocol.RemoveFriend.DefaultInstance) return this;
          PrepareBuilder();
          // Only a set field is copied, and it replaces the current value; a field that is unset
          // in other keeps this builder's value. Going through the property runs the null check
          // and PrepareBuilder again, which has no effect once the result is owned.
          if (other.HasFriend) {
            Friend = other.Friend;
          }
          return this;
        }
        
        /// <summary>
        /// Parses with an empty registry, so no extension is registered for the unknown-field
        /// handling.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tag after tag until ReadTag returns false at the end of input. Fields may arrive
        /// in any order or more than once, and a later friend value overwrites an earlier one.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A tag of 0 that comes with a name means the input identifies fields by name. The
            // name is looked up with ordinal comparison in the name table, which must therefore be
            // sorted, and the index found selects the numeric tag. A name that is not found goes
            // to ParseUnknownField with the tag still 0.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_removeFriendFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _removeFriendFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 without a name cannot denote a field, so the parse stops with an
                // exception; fields read before that point stay in result.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is nested as a group inside another,
                // and control returns to the outer parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other tag, such as one for a field this type does not define, is passed to
                // ParseUnknownField with the registry.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString fills friend_ through ref and returns whether a value was read, which
                // becomes the presence flag. Example: byte 0x0A followed by length 0x03 and three
                // characters gives tag 10 (field 1, wire type 2) and a three-character string.
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reads the flag straight from result without preparing, so a query never causes a copy.
        /// </summary>
        public bool HasFriend {
          get { return result.hasFriend; }
        }
        public string Friend {
          get { return result.Friend; }
          set { SetFriend(value); }
        }
        /// <summary>
        /// Null is rejected before the copy, so a failed call leaves the builder as it was; an
        /// empty string is accepted and counts as set.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value, so the field is left out when written and compares
        /// equal to a field that was never set.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
        
      }
    }

    public sealed partial class Friend : pb::GeneratedMessageLite<Friend, Friend.Builder> {
      /// <summary>
      /// Parses the stream to its end into a new builder, consulting the registry for fields that
      /// Friend does not define, then finishes with BuildParsed.
      /// </summary>
      public static Friend ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed Friend, which leaves the stream positioned at the next message.
      /// </summary>
      public static Friend ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static Friend ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static Friend ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static Friend ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private Friend MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder(prototype) shares the prototype until the first write, so making builders
      /// from existing messages costs nothing up front.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(Friend prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Reading Protocol.Descriptor makes the outer class finish its static setup before Friend is
      /// first used.
      /// </summary>
      static Friend() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<Friend, Builder> {
        /// <summary>
        /// True while result is shared, either the default, a prototype or a built message, and
        /// must be copied before it is written.
        /// </summary>
        private bool resultIsReadOnly;
        private Friend result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(Friend cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The order matters: a new Friend replaces result before the merge, so the three set
        /// fields of the shared original are copied into an object that only this builder holds.
        /// </summary>
        private Friend PrepareBuilder() {
          if (resultIsReadOnly) {
            Friend original = result;
            result = new Friend();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override Friend MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Back to the shared default; a Friend built earlier stays untouched.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared read-only result is reused by the clone, while an owned result is copied so
        /// later writes to either builder stay apart.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override Friend DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.Friend.DefaultInstance; }
        }
        
        /// <summary>
        /// After this call the builder treats its result as shared, so a further SetUser copies
        /// first and the returned Friend does not change.
        /// </summary>
        public override Friend BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Sends a Friend to the typed merge and any other message type to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is Friend) {
            return MergeFrom((Friend) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// User, group and alias are merged independently: merging a Friend that sets only alias
        /// into a builder holding user "a" keeps user "a" and takes the new alias.
        /// </summary>
        public override Builder MergeFrom(Friend other) {
          if (other == global::com.pelnerix.chat.Protocol.Friend.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasUser) {
            User = other.User;
          }
          if (other.HasGroup) {
            Group = other.Group;
          }
          if (other.HasAlias) {
            Alias = other.Alias;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Same loop as the other parsers: named fields are mapped to tags through the sorted name
        /// table, unknown tags are handed on, and an end-group tag returns to the enclosing parser.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // The binary search needs _friendFieldNames in ordinal order, with _friendFieldTags
            // holding each name's tag at the same index.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendFieldTags[field_ordinal];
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
              // Tags 10, 18 and 26 are fields 1, 2 and 3, each with wire type 2: 1*8+2, 2*8+2 and
              // 3*8+2.
              case 10: {
                result.hasUser = input.ReadString(ref result.user_);
                break;
              }
              case 18: {
                result.hasGroup = input.ReadString(ref result.group_);
                break;
              }
              case 26: {
                result.hasAlias = input.ReadString(ref result.alias_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        /// <summary>
        /// Reads the flag from result without preparing.
        /// </summary>
        public bool HasUser {
          get { return result.hasUser; }
        }
        public string User {
          get { return result.User; }
          set { SetUser(value); }
        }
        /// <summary>
        /// Null is rejected before any copy is made; the empty string is a valid value that marks
        /// user as set.
        /// </summary>
        public Builder SetUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasUser = true;
          result.user_ = value;
          return this;
        }
        /// <summary>
        /// Clearing restores the empty string and the unset flag, so user is no longer written.
        /// </summary>
        public Builder ClearUser() {
          PrepareBuilder();
          result.hasUser = false;
          result.user_ = "";
          return this;
        }
        
        public bool HasGroup {
          get { return result.hasGroup; }
        }
        public string Group {
          get { return result.Group; }
          set { SetGroup(value); }
        }
        /// <summary>
        /// Null check, copy-on-write, then flag and value together, so the flag and the value never
        /// disagree.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Resets group to unset and empty, so equality treats it like a group that was never set.
        /// </summary>
        public Builder ClearGroup() {
          PrepareBuilder();
          result.hasGroup = false;
          result.group_ = "";
          return this;
        }
        
        public bool HasAlias {
          get { return result.hasAlias; }
        }
        public string Alias {
          get { return result.Alias; }
          set { SetAlias(value); }
        }
        /// <summary>
        /// Alias follows the same rule as the other setters: reject null, make the result owned,
        /// then store flag and value.
        /// </summary>
        public Builder SetAlias(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasAlias = true;
          result.alias_ = value;
          return this;
        }
        /// <summary>
        /// After this call alias is left out of the output and out of hash and equality.
        /// </summary>
        public Builder ClearAlias() {
          PrepareBuilder();
          result.hasAlias = false;
          result.alias_ = "";
          return this;
        }
        
      }
    }

    public sealed partial class IgnoreSet : pb::GeneratedMessageLite<IgnoreSet, IgnoreSet.Builder> {
      /// <summary>
      /// Private, so the default below and the builder are the only places that create an
      /// IgnoreSet.
      /// </summary>
      private IgnoreSet() { }
      /// <summary>
      /// The shared default has neither flag set; IsInitialized is still true for it because this
      /// type requires no field.
      /// </summary>
      private static readonly IgnoreSet defaultInstance = new IgnoreSet().MakeReadOnly();
      /// <summary>
      /// Names are kept in ordinal order, "ignore" before "user", which is the reverse of their
      /// field numbers; the tag array follows the same order index by index.
      /// </summary>
      private static readonly string[] _ignoreSetFieldNames = new string[] { "ignore", "user" };
      /// <summary>
      /// 16 is field 2 with wire type 0, a varint for the bool, that is 2*8+0; 10 is field 1, a
      /// length-delimited string, that is 1*8+2.
      /// </summary>
      private static readonly uint[] _ignoreSetFieldTags = new uint[] { 16, 10 };
      private const string _messageId = "d5a82c6e-7f19-4b30-8e4d-1a6c9f2b0e57";
      public static IgnoreSet DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override IgnoreSet DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override IgnoreSet ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Field 1, written with tag 10 and looked up at index 1 of the name table.
      /// </summary>
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }
      
      public const int IgnoreFieldNumber = 2;
      /// <summary>
      /// The flag separates an explicit false from an unset field, since ignore_ starts as false
      /// either way.
      /// </summary>
      private bool hasIgnore;
      private bool ignore_ = false;
      public bool HasIgnore {
        get { return hasIgnore; }
      }
      public bool Ignore {
        get { return ignore_; }
      }
      
      /// <summary>
      /// No field is required, so any combination, including none at all, counts as initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the size cache before writing begins.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _ignoreSetFieldNames;
        if (hasUser) {
          // Because the name table is sorted by name, user (field 1) sits at index 1 and ignore
          // (field 2) at index 0, while the fields are still written in field-number order.
          output.WriteString(1, field_names[1], User);
        }
        if (hasIgnore) {
          output.WriteBool(2, field_names[0], Ignore);
        }
      }
      
      /// <summary>
      /// -1 means not yet measured, since 0 is the real size of an IgnoreSet with no field set.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasUser) {
            size += pb::CodedOutputStream.ComputeStringSize(1, User);
          }
          if (hasIgnore) {
            // ComputeBoolSize is one tag byte plus one value byte, 1 + 1 = 2, so a message with
            // user "bob" and ignore set measures 5 + 2 = 7 bytes.
            size += pb::CodedOutputStream.ComputeBoolSize(2, Ignore);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Adding the hash of a set bool makes ignore true and ignore false hash differently for the
      /// same user, in step with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasUser) hash ^= user_.GetHashCode();
        if (hasIgnore) hash ^= ignore_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        IgnoreSet other = obj as IgnoreSet;
        if (other == null) return false;
        if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
        // bool.Equals compares values, so two messages differ when one has ignore true and the
        // other false, or when only one has it set.
        if (hasIgnore != other.hasIgnore || (hasIgnore && !ignore_.Equals(other.ignore_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("user", hasUser, user_, writer);
        PrintField("ignore", hasIgnore, ignore_, writer);
      }
      
      /// <summary>
      /// Each overload creates a builder, merges the input and finishes with BuildParsed; since
      /// IsInitialized is true, even empty input yields a message.
      /// </summary>
      public static IgnoreSet ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static IgnoreSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static IgnoreSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed IgnoreSet and leaves the rest of the stream for the caller.
      /// </summary>
      public static IgnoreSet ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static IgnoreSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static IgnoreSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      private IgnoreSet MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// A builder from CreateBuilder(prototype) shares the prototype until its first write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(IgnoreSet prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Makes the outer Protocol class finish its static setup before IgnoreSet is used, by
      /// reading its Descriptor.
      /// </summary>
      static IgnoreSet() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      public sealed partial class Builder : pb::GeneratedBuilderLite<IgnoreSet, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before the builder writes to it.
        /// </summary>
        private bool resultIsReadOnly;
        private IgnoreSet result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(IgnoreSet cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Clears the flag before merging the original, so that a merge calling PrepareBuilder
        /// again finds the result already owned.
        /// </summary>
        private IgnoreSet PrepareBuilder() {
          if (resultIsReadOnly) {
            IgnoreSet original = result;
            result = new IgnoreSet();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Delegates to the held message without preparing, so the check never copies.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override IgnoreSet MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default without allocating.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares a read-only result with the clone but copies an owned one, so the two builders
        /// cannot write into the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override IgnoreSet DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.IgnoreSet.DefaultInstance; }
        }
        
      }
    }

    public sealed partial class FriendGroupSet : pb::GeneratedMessageLite<FriendGroupSet, FriendGroupSet.Builder> {
      /// <summary>
      /// The Friend and Group properties used below are declared in the second partial declaration
      /// of this class further down.
      /// </summary>
      public override FriendGroupSet DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FriendGroupSet ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Neither field is required, so an empty FriendGroupSet is valid.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the size cache before writing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _friendGroupSetFieldNames;
        if (hasFriend) {
          // The names "friend" and "group" sort in field-number order, so indexes 0 and 1 line up
          // with fields 1 and 2.
          output.WriteString(1, field_names[0], Friend);
        }
        if (hasGroup) {
          output.WriteString(2, field_names[1], Group);
        }
      }
      
      /// <summary>
      /// Uses the same -1 cache as the other types. For example, friend "ann" with group "" gives 5
      /// + 2 = 7, because a set empty string still costs a tag byte and a zero length byte.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasFriend) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Friend);
          }
          if (hasGroup) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Group);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and XORs in each set string's hash; unset fields add nothing,
      /// in line with Equals.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasFriend) hash ^= friend_.GetHashCode();
        if (hasGroup) hash ^= group_.GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Both fields must agree in presence and, when present, in ordinal string value.
      /// </summary>
      public override bool Equals(object obj) {
        FriendGroupSet other = obj as FriendGroupSet;
        if (other == null) return false;
        if (hasFriend != other.hasFriend || (hasFriend && !friend_.Equals(other.friend_))) return false;
        if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("friend", hasFriend, friend_, writer);
        PrintField("group", hasGroup, group_, writer);
      }
      
      /// <summary>
      /// Each overload creates a builder, merges the input into it and finishes with BuildParsed,
      /// so a FriendGroupSet reaches the caller only through a builder.
      /// </summary>
      public static FriendGroupSet ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed message, leaving the stream at the next one.
      /// </summary>
      public static FriendGroupSet ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static FriendGroupSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static FriendGroupSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the object unchanged; read-only status is tracked by the builder flag.
      /// </summary>
      private FriendGroupSet MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// ToBuilder shares this message until the builder's first write.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FriendGroupSet prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Forces Protocol's static setup before FriendGroupSet is used, by reading
      /// Protocol.Descriptor.
      /// </summary>
      static FriendGroupSet() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<FriendGroupSet, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before it is written.
        /// </summary>
        private bool resultIsReadOnly;
        private FriendGroupSet result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(FriendGroupSet cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// The new message replaces result and the flag is cleared before the merge, so the merge's
        /// own call to PrepareBuilder does not copy again.
        /// </summary>
        private FriendGroupSet PrepareBuilder() {
          if (resultIsReadOnly) {
            FriendGroupSet original = result;
            result = new FriendGroupSet();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override FriendGroupSet MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Returns to the shared default; a FriendGroupSet built earlier is left as it is.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result is shared with the clone, an owned one is copied through MergeFrom.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override FriendGroupSet DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.FriendGroupSet.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks the result read-only on hand-out, so later setter calls copy first and the
        /// returned message keeps its values.
        /// </summary>
        public override FriendGroupSet BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A FriendGroupSet goes to the typed overload and any other type to the base merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is FriendGroupSet) {
            return MergeFrom((FriendGroupSet) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Skips the default by reference, then copies each set field over the current value;
        /// fields unset in other keep their current values.
        /// </summary>
        public override Builder MergeFrom(FriendGroupSet other) {
          if (other == global::com.pelnerix.chat.Protocol.FriendGroupSet.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasFriend) {
            Friend = other.Friend;
          }
          if (other.HasGroup) {
            Group = other.Group;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads until ReadTag reports the end of input; for a field that appears twice, the last
        /// value read wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Named input is resolved with an ordinal binary search of the name table; an unknown
            // name is handed to ParseUnknownField and the loop goes on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_friendGroupSetFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _friendGroupSetFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A tag of 0 without a name is not a valid field, so parsing stops with an
                // exception.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is nested as a group and returns
                // control to the outer parser.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 10 is field 1 (friend) and tag 18 is field 2 (group), both length-delimited;
              // ReadString's result becomes the presence flag.
              case 10: {
                result.hasFriend = input.ReadString(ref result.friend_);
                break;
              }
              case 18: {
                result.hasGroup = input.ReadString(ref result.group_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasFriend {
          get { return result.hasFriend; }
        }
        public string Friend {
          get { return result.Friend; }
          set { SetFriend(value); }
        }
        /// <summary>
        /// Rejects null before making the result owned, so a failed call changes nothing.
        /// </summary>
        public Builder SetFriend(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFriend = true;
          result.friend_ = value;
          return this;
        }
        /// <summary>
        /// Resets friend to unset and empty, so it is neither written nor counted in equality.
        /// </summary>
        public Builder ClearFriend() {
          PrepareBuilder();
          result.hasFriend = false;
          result.friend_ = "";
          return this;
        }
        
        public bool HasGroup {
          get { return result.hasGroup; }
        }
        public string Group {
          get { return result.Group; }
          set { SetGroup(value); }
        }
        /// <summary>
        /// Same order as the other setters: null check, copy-on-write, then flag and value.
        /// </summary>
        public Builder SetGroup(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasGroup = true;
          result.group_ = value;
          return this;
        }
        /// <summary>
        /// Restores the empty default and clears the flag for group.
        /// </summary>
        public Builder ClearGroup() {
          PrepareBuilder();
          result.hasGroup = false;
          result.group_ = "";
          return this;
        }
        
      }
    }

    public sealed partial class FriendGroupSet : pb::GeneratedMessageLite<FriendGroupSet, FriendGroupSet.Builder> {
      /// <summary>
      /// Read-only views of the private fields; the values change only through the Builder, which
      /// writes those fields directly.
      /// </summary>
      public bool HasFriend {
        get { return hasFriend; }
      }
      public string Friend {
        get { return friend_; }
      }
      
      public bool HasGroup {
        get { return hasGroup; }
      }
      public string Group {
        get { return group_; }
      }
      
    }

    public sealed partial class UserMessage : pb::GeneratedMessageLite<UserMessage, UserMessage.Builder> {
      /// <summary>
      /// Each overload creates a builder, merges the input and ends with BuildParsed, which checks
      /// IsInitialized before returning the message.
      /// </summary>
      public static UserMessage ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
      }
      public static UserMessage ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UserMessage ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads one length-prefixed UserMessage, which leaves the stream positioned at the next.
      /// </summary>
      public static UserMessage ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
      }
      public static UserMessage ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
      }
      public static UserMessage ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the object as is; read-only status lives in the builder's flag.
      /// </summary>
      private UserMessage MakeReadOnly() {
        return this;
      }
      
      /// <summary>
      /// CreateBuilder(prototype) and ToBuilder share the message until the first write through the
      /// builder.
      /// </summary>
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(UserMessage prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Makes the outer Protocol class finish its static setup before UserMessage is used, by
      /// reading its Descriptor.
      /// </summary>
      static UserMessage() {
        object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<UserMessage, Builder> {
        /// <summary>
        /// True while result is shared and must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private UserMessage result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(UserMessage cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Clears the flag before merging the original, so the nested calls to PrepareBuilder made
        /// by the setters find an owned result.
        /// </summary>
        private UserMessage PrepareBuilder() {
          if (resultIsReadOnly) {
            UserMessage original = result;
            result = new UserMessage();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override UserMessage MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Back to the shared default without allocation.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// Shares an immutable result with the clone; an owned result is copied so each builder
        /// keeps its own.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override UserMessage DefaultInstanceForType {
          get { return global::com.pelnerix.chat.Protocol.UserMessage.DefaultInstance; }
        }
        
        /// <summary>
        /// After hand-out, further changes through this builder copy first, so the returned
        /// UserMessage keeps its values.
        /// </summary>
        public override UserMessage BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A UserMessage goes to the typed merge and other message types to the base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is UserMessage) {
            return MergeFrom((UserMessage) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Message and fromUser are merged independently; a set empty string in other still
        /// replaces a non-empty value here.
        /// </summary>
        public override Builder MergeFrom(UserMessage other) {
          if (other == global::com.pelnerix.chat.Protocol.UserMessage.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasMessage) {
            Message = other.Message;
          }
          if (other.HasFromUser) {
            FromUser = other.FromUser;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads fields until the input ends; named fields are mapped to tags through the sorted
        /// name table, and unknown tags are handed on.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_userMessageFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _userMessageFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A tag of 0 without a name is invalid and ends the parse with an exception.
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
              // Tag 10 is field 1 (message) and tag 18 is field 2 (fromUser), both
              // length-delimited; each read sets its field's presence flag.
              case 10: {
                result.hasMessage = input.ReadString(ref result.message_);
                break;
              }
              case 18: {
                result.hasFromUser = input.ReadString(ref result.fromUser_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasMessage {
          get { return result.hasMessage; }
        }
        public string Message {
          get { return result.Message; }
          set { SetMessage(value); }
        }
        /// <summary>
        /// Null is rejected before any copy; an empty message string is accepted and marks the
        /// field as set.
        /// </summary>
        public Builder SetMessage(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasMessage = true;
          result.message_ = value;
          return this;
        }
        /// <summary>
        /// Resets message to unset and empty, so it is dropped from the output.
        /// </summary>
        public Builder ClearMessage() {
          PrepareBuilder();
          result.hasMessage = false;
          result.message_ = "";
          return this;
        }
        
        public bool HasFromUser {
          get { return result.hasFromUser; }
        }
        public string FromUser {
          get { return result.FromUser; }
          set { SetFromUser(value); }
        }
        /// <summary>
        /// Null check, copy-on-write, then flag and value together.
        /// </summary>
        public Builder SetFromUser(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasFromUser = true;
          result.fromUser_ = value;
          return this;
        }
        /// <summary>
        /// Restores fromUser to its unset, empty state.
        /// </summary>
        public Builder ClearFromUser() {
          PrepareBuilder();
          result.hasFromUser = false;
          result.fromUser_ = "";
          return this;
        }
        
      }
    }

    public sealed partial class UserOffline : pb::GeneratedMessageLite<UserOffline, UserOffline.Builder> {
      /// <summary>
      /// Private, so instances come from the default below and from the builder.
      /// </summary>
      private UserOffline() { }
      /// <summary>
      /// The shared default has user unset and is still valid, because IsInitialized requires
      /// nothing.
      /// </summary>
      private static readonly UserOffline defaultInstance = new UserOffline().MakeReadOnly();
      private static readonly string[] _userOfflineFieldNames = new string[] { "user" };
      /// <summary>
      /// Tag 10 is field 1 with the length-delimited wire type: 1*8+2.
      /// </summary>
      private static readonly uint[] _userOfflineFieldTags = new uint[] { 10 };
      private const string _messageId = "84c3e0b7-5a2d-4f16-9c81-e7b4a6d3f025";
      public static UserOffline DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override UserOffline DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override UserOffline ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// Field 1, written with tag 10 and the name at index 0 of the name table.
      /// </summary>
      public const int UserFieldNumber = 1;
      private bool hasUser;
      private string user_ = "";
      public bool HasUser {
        get { return hasUser; }
      }
      public string User {
        get { return user_; }
      }
      
      /// <summary>
      /// No field is required, so even an empty UserOffline is valid.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reading SerializedSize first fills the size cache; then user is written only when its flag
      /// is set.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _userOfflineFieldNames;
        if (hasUser) {
          output.WriteString(1, field_names[0], User);
        }
      }
      
      /// <summary>
      /// Starts at -1 so the first SerializedSize read measures the message; 0 would read as an
      /// empty message already measured.
      /// </summary>
      private int memoizedSerializedSize = -1;
    }
  }
}

#endregion Designer generated code
