/*
 * Defines three protocol-buffer messages for a chat roster. Roster holds a list of group names
 * plus repeated Friend and InviteSent entries, IgnoreSet pairs a user string with an ignore flag,
 * and Friend has a required user with optional group and alias. Each builder keeps a read-only
 * result, copies it into a writable instance on the first change, and freezes that copy again in
 * BuildPartial. Parsing goes CreateBuilder, then MergeFrom over a coded stream that maps wire tags
 * or field names onto fields, then BuildParsed. Serializing reads the cached SerializedSize, and
 * WriteTo emits only fields that are set or non-empty.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace com.pelnerix.chat {
  #region Messages
  public static partial class Protocol {
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Roster : pb::GeneratedMessageLite<Roster, Roster.Builder> {
        /// <summary>
        /// Identifier string returned by MessageId; Friend returns null there instead.
        /// </summary>
        public const string _messageId = "746aa8d1-5532-4e31-ac81-e93c21e7e83a";
        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<Roster, Builder> {
          #region Construction
          /// <summary>
          /// A new builder points at the shared empty DefaultInstance and marks it read-only, so
          /// the first edit copies it instead of changing the shared object.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// Shares cloneFrom without copying it. Because resultIsReadOnly is true, PrepareBuilder
          /// copies it before any change, so the prototype message is left untouched.
          /// </summary>
          internal Builder(Roster cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// True while result may be shared with others: the default instance, a prototype, or a
          /// message already returned from BuildPartial. Every mutator checks it through
          /// PrepareBuilder.
          /// </summary>
          private bool resultIsReadOnly;
          private Roster result;

          /// <summary>
          /// Copy-on-write step. When result is shared, it allocates a fresh Roster, merges the old
          /// one into it and clears the flag, so later edits go straight to the copy. Every mutator
          /// calls this before touching result's lists.
          /// </summary>
          private Roster PrepareBuilder() {
            if (resultIsReadOnly) {
              Roster original = result;
              result = new Roster();
              resultIsReadOnly = false;
              // The flag is cleared before this call because MergeFrom itself calls
              // PrepareBuilder; with the flag still true it would start copying again without end.
              MergeFrom(original);
            }
            return result;
          }

          /// <summary>
          /// Checks the current result without copying it; Roster.IsInitialized holds the rule.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          #endregion
          
          protected override Builder ThisBuilder {
            get { return this; }
          }

          /// <summary>
          /// Going through PrepareBuilder hands callers the writable copy, never the shared
          /// instance.
          /// </summary>
          protected override Roster MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          /// <summary>
          /// Drops all edits by pointing back at the shared empty default.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A builder whose result is still shared can share it with the clone. A builder with its
          /// own writable result gives the clone a separate copy via MergeFrom; otherwise both
          /// builders would edit the same lists.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override Roster DefaultInstanceForType {
            get { return global::com.pelnerix.chat.Protocol.Roster.DefaultInstance; }
          }
          
          /// <summary>
          /// Returns the shared result as is when nothing changed. Otherwise it freezes the lists
          /// and sets the flag, so the returned message can be handed out while any later edit on
          /// this builder copies it first.
          /// </summary>
          public override Roster BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Messages that are not a Roster fall through to the base class merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is Roster) {
              return MergeFrom((Roster) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          public override Builder MergeFrom(Roster other) {
            // Reference check: merging the empty default adds nothing, so it returns before
            // PrepareBuilder and avoids copying a shared result.
            if (other == global::com.pelnerix.chat.Protocol.Roster.DefaultInstance) return this;
            PrepareBuilder();
            // Repeated fields are appended, not replaced: merging groups ["b"] into a builder
            // holding ["a"] gives ["a", "b"].
            if (other.groups_.Count != 0) {
              result.groups_.Add(other.groups_);
            }
            if (other.friends_.Count != 0) {
              result.friends_.Add(other.friends_);
            }
            if (other.invites_.Count != 0) {
              result.invites_.Add(other.invites_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// Reads tags until the stream ends or an end-group tag appears, appending each element
          /// as it arrives, so fields may come in any order and repeat.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Tag 0 with a name comes from input that identifies fields by name. The name is
              // looked up in the sorted names array and swapped for the matching wire tag, e.g.
              // "groups" is found at index 1 and becomes tag 10.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_rosterFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _rosterFieldTags[field_ordinal];
                else {
                  // A name not in the array goes to ParseUnknownField, and the loop moves on to
                  // the next tag.
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                case 0: {
                  // A zero tag with no name cannot identify any field.
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag means this message was embedded as a group and its end marker
                  // was reached, so parsing returns here.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    return this;
                  }
                  ParseUnknownField(input, extensionRegistry, tag, field_name);
                  break;
                }
                // Tag 10 is field 1 with wire type 2 (1 << 3 | 2): a length-delimited string added
                // to groups.
                case 10: {
                  input.ReadStringArray(tag, field_name, result.groups_);
                  break;
                }
                // Tag 18 is field 2, wire type 2 (2 << 3 | 2). Each occurrence is parsed as a
                // Friend, with Friend.DefaultInstance as the prototype, and appended.
                case 18: {
                  input.ReadMessageArray(tag, field_name, result.friends_, global::com.pelnerix.chat.Protocol.Friend.DefaultInstance, extensionRegistry);
                  break;
                }
                // Tag 26 is field 3, wire type 2 (3 << 3 | 2): InviteSent entries, parsed and
                // appended the same way.
                case 26: {
                  input.ReadMessageArray(tag, field_name, result.invites_, global::com.pelnerix.chat.Protocol.InviteSent.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          #region groups
          /// <summary>
          /// Returns the builder's writable list, copying first if needed, so edits made through it
          /// land in this builder's result.
          /// </summary>
          public pbc::IPopsicleList<string> GroupsList {
            get { return PrepareBuilder().groups_; }
          }
          /// <summary>
          /// Read-only queries use result directly without PrepareBuilder, so they never trigger a
          /// copy.
          /// </summary>
          public int GroupsCount {
            get { return result.GroupsCount; }
          }
          public string GetGroups(int index) {
            return result.GetGroups(index);
          }
          /// <summary>
          /// Null is rejected, and index must already exist: this replaces one entry and does not
          /// grow the list.
          /// </summary>
          public Builder SetGroups(int index, string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.groups_[index] = value;
            return this;
          }
          public Builder AddGroups(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.groups_.Add(value);
            return this;
          }
          public Builder AddRangeGroups(scg::IEnumerable<string> values) {
            PrepareBuilder();
            result.groups_.Add(values);
            return this;
          }
          public Builder ClearGroups() {
            PrepareBuilder();
            result.groups_.Clear();
            return this;
          }
          #endregion
          
          #region friends
          public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.Friend> FriendsList {
            get { return PrepareBuilder().friends_; }
          }
          public int FriendsCount {
            get { return result.FriendsCount; }
          }
          public global::com.pelnerix.chat.Protocol.Friend GetFriends(int index) {
            return result.GetFriends(index);
          }
          public Builder SetFriends(int index, global::com.pelnerix.chat.Protocol.Friend value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.friends_[index] = value;
            return this;
          }
          /// <summary>
          /// The builder is built at the moment of the call, and the resulting Friend is stored.
          /// </summary>
          public Builder SetFriends(int index, global::com.pelnerix.chat.Protocol.Friend.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.friends_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddFriends(global::com.pelnerix.chat.Protocol.Friend value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.friends_.Add(value);
            return this;
          }
          public Builder AddFriends(global::com.pelnerix.chat.Protocol.Friend.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.friends_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends the elements of values in order, after any entries already present.
          /// </summary>
          public Builder AddRangeFriends(scg::IEnumerable<global::com.pelnerix.chat.Protocol.Friend> values) {
            PrepareBuilder();
            result.friends_.Add(values);
            return this;
          }
          public Builder ClearFriends() {
            PrepareBuilder();
            result.friends_.Clear();
            return this;
          }
          #endregion
          
          #region invites
          public pbc::IPopsicleList<global::com.pelnerix.chat.Protocol.InviteSent> InvitesList {
            get { return PrepareBuilder().invites_; }
          }
          public int InvitesCount {
            get { return result.InvitesCount; }
          }
          public global::com.pelnerix.chat.Protocol.InviteSent GetInvites(int index) {
            return result.GetInvites(index);
          }
          public Builder SetInvites(int index, global::com.pelnerix.chat.Protocol.InviteSent value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.invites_[index] = value;
            return this;
          }
          public Builder SetInvites(int index, global::com.pelnerix.chat.Protocol.InviteSent.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.invites_[index] = builderForValue.Build();
            return this;
          }
          public Builder AddInvites(global::com.pelnerix.chat.Protocol.InviteSent value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.invites_.Add(value);
            return this;
          }
          public Builder AddInvites(global::com.pelnerix.chat.Protocol.InviteSent.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.invites_.Add(builderForValue.Build());
            return this;
          }
          public Builder AddRangeInvites(scg::IEnumerable<global::com.pelnerix.chat.Protocol.InviteSent> values) {
            PrepareBuilder();
            result.invites_.Add(values);
            return this;
          }
          public Builder ClearInvites() {
            PrepareBuilder();
            result.invites_.Clear();
            return this;
          }
          #endregion
          
        }
        #endregion
        
        /// <summary>
        /// Shared empty Roster with frozen lists. Builders start from it, and MergeFrom compares
        /// against it by reference.
        /// </summary>
        private static readonly Roster defaultInstance = new Roster().MakeReadOnly();
        /// <summary>
        /// Kept in ordinal sorted order so MergeFrom can BinarySearch it. _rosterFieldTags runs
        /// parallel, so "friends" at index 0 maps to tag 18.
        /// </summary>
        private static readonly string[] _rosterFieldNames = new string[] { "friends", "groups", "invites" };
        private static readonly uint[] _rosterFieldTags = new uint[] { 18, 10, 26 };
        private pbc::PopsicleList<string> groups_ = new pbc::PopsicleList<string>();
        private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.Friend> friends_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.Friend>();
        private pbc::PopsicleList<global::com.pelnerix.chat.Protocol.InviteSent> invites_ = new pbc::PopsicleList<global::com.pelnerix.chat.Protocol.InviteSent>();
        /// <summary>
        /// -1 means the size has not been computed yet; SerializedSize stores the byte count here
        /// after its first run.
        /// </summary>
        private int memoizedSerializedSize = -1;
        private Roster() { }
        
        static Roster() {
          // Reading a static member of Protocol runs Protocol's static initialization before
          // Roster is used; the comparison result is discarded.
          object.ReferenceEquals(global::com.pelnerix.chat.Protocol.Descriptor, null);
        }
        
        public static Roster DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Roster DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Roster ThisMessage {
          get { return this; }
        }
        public const int GroupsFieldNumber = 1;
        public const int FriendsFieldNumber = 2;
        public const int InvitesFieldNumber = 3;
        public override string MessageId {
          get { return _messageId; }
        }

        /// <summary>
        /// A roster is complete when every Friend and every InviteSent inside it is complete, so a
        /// Friend without a user makes the whole roster fail. Group strings add no requirement, and
        /// an empty roster passes.
        /// </summary>
        public override bool IsInitialized {
          get {
            foreach (global::com.pelnerix.chat.Protocol.Friend element in FriendsList) {
              if (!element.IsInitialized) return false;
            }
            foreach (global::com.pelnerix.chat.Protocol.InviteSent element in InvitesList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        #region groups
        /// <summary>
        /// Callers get a read-only view over groups_.
        /// </summary>
        public scg::IList<string> GroupsList {
          get { return pbc::Lists.AsReadOnly(groups_); }
        }
        public int GroupsCount {
          get { return groups_.Count; }
        }
        public string GetGroups(int index) {
          return groups_[index];
        }
        #endregion
        #region friends
        public scg::IList<global::com.pelnerix.chat.Protocol.Friend> FriendsList {
          get { return friends_; }
        }
        public int FriendsCount {
          get { return friends_.Count; }
        }
        public global::com.pelnerix.chat.Protocol.Friend GetFriends(int index) {
          return friends_[index];
        }
        #endregion
        #region invites
        public scg::IList<global::com.pelnerix.chat.Protocol.InviteSent> InvitesList {
          get { return invites_; }
        }
        public int InvitesCount {
          get { return invites_.Count; }
        }
        public global::com.pelnerix.chat.Protocol.InviteSent GetInvites(int index) {
          return invites_[index];
        }
        #endregion
        
        /// <summary>
        /// Writes the three lists in field-number order, and an empty list writes nothing. The
        /// names array is alphabetical, which is why groups, friends and invites use indexes 1, 0
        /// and 2.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _rosterFieldNames;
          if (groups_.Count > 0) {
            output.WriteStringArray(1, field_names[1], groups_);
          }
          if (friends_.Count > 0) {
            output.WriteMessageArray(2, field_names[0], friends_);
          }
          if (invites_.Count > 0) {
            output.WriteMessageArray(3, field_names[2], invites_);
          }
        }
        
        /// <summary>
        /// Computed once and cached in memoizedSerializedSize; later calls return the cached count.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            {
              int dataSize = 0;
              foreach (string element in GroupsList) {
                dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
              }
              size += dataSize;
              // Each group string is preceded by its one-byte tag 10. Groups ["ab", "c"] cost
              // (1+2) + (1+1) = 5 data bytes plus 2 tag bytes, 7 in total.
              size += 1 * groups_.Count;
            }
            foreach (global::com.pelnerix.chat.Protocol.Friend element in FriendsList) {
              // ComputeMessageSize counts the field tag and the length prefix as well as the
              // nested message's own bytes.
              size += pb::CodedOutputStream.ComputeMessageSize(2, element);
            }
            foreach (global::com.pelnerix.chat.Protocol.InviteSent element in InvitesList) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Element hashes are combined with XOR, so order does not change the hash and two equal
        /// entries in one list cancel out. Rosters that Equals finds equal still get equal hashes.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          foreach (string i in groups_)
            hash ^= i.GetHashCode();
          foreach (global::com.pelnerix.chat.Protocol.Friend i in friends_)
            hash ^= i.GetHashCode();
          foreach (global::com.pelnerix.chat.Protocol.InviteSent i in invites_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// The comparison is order-sensitive: the lists must match in length and element by
        /// element, so groups ["a", "b"] and ["b", "a"] are not equal.
        /// </summary>
        public override bool Equals(object obj) {
          Roster other = obj as Roster;
          if (other == null) return false;
          if (groups_.Count != other.groups_.Count) return false;
          for (int ix=0; ix < groups_.Count; ix++) {
            if (!groups_[ix].Equals(other.groups_[ix])) return false;
          }
          if (friends_.Count != other.friends_.Count) return false;
          for (int ix=0; ix < friends_.Count; ix++) {
            if (!friends_[ix].Equals(other.friends_[ix])) return false;
          }
          if (invites_.Count != other.invites_.Count) return false;
          for (int ix=0; ix < invites_.Count; ix++) {
            if (!invites_[ix].Equals(other.invites_[ix])) return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("groups", groups_, writer);
          PrintField("friends", friends_, writer);
          PrintField("invites", invites_, writer);
        }
        #region MessageLite methods
        /// <summary>
        /// Every ParseFrom overload starts from a fresh builder, merges the input into it and
        /// finishes with BuildParsed.
        /// </summary>
        public static Roster ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Roster ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Roster ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Roster ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Roster ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Roster ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first and parses only that many bytes, so several messages can
        /// follow each other in one stream.
        /// </summary>
        public static Roster ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static Roster ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static Roster ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static Roster ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes the three lists in place and returns the same instance; the default instance and
        /// BuildPartial both rely on this.
        /// </summary>
        private Roster MakeReadOnly() {
          groups_.MakeReadOnly();
          friends_.MakeReadOnly();
          invites_.MakeReadOnly();
          return this;
        }
        public static Builder CreateBuilder() { return new Builder();}
        /// <summary>
        /// The new builder shares this message until its first change, so ToBuilder copies nothing
        /// up front.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(Roster prototype) {
          return new Builder(prototype);
        }
        #endregion
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class IgnoreSet : pb::GeneratedMessageLite<IgnoreSet, IgnoreSet.Builder> {
        #region Nested types
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<IgnoreSet, Builder> {
          /// <summary>
          /// Same hand-off as Roster's builder: an unchanged shared result is returned directly;
          /// otherwise it is frozen and marked read-only.
          /// </summary>
          public override IgnoreSet BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is IgnoreSet) {
              return MergeFrom((IgnoreSet) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Copies only the fields set in other, overwriting this builder's values. User goes
          /// through SetUser, so its null check applies.
          /// </summary>
          public override Builder MergeFrom(IgnoreSet other) {
            if (other == global::com.pelnerix.chat.Protocol.IgnoreSet.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasUser) {
              User = other.User;
            }
            if (other.HasIgnore) {
              Ignore = other.Ignore;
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
                int field_ordinal = global::System.Array.BinarySearch(_ignoreSetFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _ignoreSetFieldTags[field_ordinal];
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
                // Tag 10 is field 1, a length-delimited string; hasUser records whether the read
                // succeeded.
                case 10: {
                  result.hasUser = input.ReadString(ref result.user_);
                  break;
                }
                // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint read as a bool.
                case 16: {
                  result.hasIgnore = input.ReadBool(ref result.ignore_);
                  break;
                }
              }
            }
            
            return this;
          }
          
          #region user
          public bool HasUser {
            get { return result.hasUser; }
          }
          public string User {
            get { return result.User; }
            set { SetUser(value); }
          }
          /// <summary>
          /// Null is rejected. To unset the field, use ClearUser instead.
          /// </summary>
          public Builder SetUser(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasUser = true;
            result.user_ = value;
            return this;
          }
          /// <summary>
          /// The value falls back to an empty string and HasUser becomes false. A user explicitly
          /// set to "" and a cleared user therefore differ only by the flag.
          /// </summary>
          public Builder ClearUser() {
            PrepareBuilder();
            result.hasUser = false;
            result.user_ = "";
            return this;
          }
          #endregion
          
          #region ignore
          public bool HasIgnore {
            get { return result.hasIgnore; }
          }
          public bool Ignore {
            get { return result.Ignore; }
            set { SetIgnore(value); }
          }
          /// <summary>
          /// The presence flag is set even for false, so SetIgnore(false) and ClearIgnore leave the
          /// same value but a different HasIgnore.
          /// </summary>
          public Builder SetIgnore(bool value) {
            PrepareBuilder();
            result.hasIgnore = true;
            result.ignore_ = value;
            return this;
          }
          public Builder ClearIgnore() {
            PrepareBuilder();
            result.hasIgnore = false;
            result.ignore_ = false;
            return this;
          }
          #endregion
          
        }
        #endregion
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Friend : pb::GeneratedMessageLite<Friend, Friend.Builder> {
        /// <summary>
        /// Empty frozen Friend shared as the default; Roster's parser uses it as the prototype for
        /// each friend entry.
        /// </summary>
        private static readonly Friend defaultInstance = new Friend().MakeReadOnly();
        /// <summary>
        /// Alphabetical so a binary search can find names. The tags run the other way, so "user" at
        /// index 2 maps to tag 10 (field 1).
        /// </summary>
        private static readonly string[] _friendFieldNames = new string[] { "alias", "group", "user" };
        private static readonly uint[] _friendFieldTags = new uint[] { 26, 18, 10 };
        /// <summary>
        /// Each string field has a presence flag beside it, because the value alone cannot tell an
        /// unset field from an empty string.
        /// </summary>
        private bool hasUser;
        private string user_ = "";
        private bool hasGroup;
        private string group_ = "";
        private bool hasAlias;
        private string alias_ = "";
        private int memoizedSerializedSize = -1;
        private Friend() { }
        
        public static Friend DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override Friend DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override Friend ThisMessage {
          get { return this; }
        }
        public const int UserFieldNumber = 1;
        public const int GroupFieldNumber = 2;
        public const int AliasFieldNumber = 3;
        /// <summary>
        /// This message has no identifier, unlike Roster.
        /// </summary>
        public override string MessageId {
          get { return null; }
        }

        public bool HasUser {
          get { return hasUser; }
        }
        public string User {
          get { return user_; }
        }
        
        public bool HasGroup {
          get { return hasGroup; }
        }
        public string Group {
          get { return group_; }
        }
        
        public bool HasAlias {
          get { return hasAlias; }
        }
        public string Alias {
          get { return alias_; }
        }
        
        /// <summary>
        /// User is the one required field; group and alias may be absent.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasUser) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Writes only present fields, in field-number order user, group, alias. Their names sit at
        /// indexes 2, 1 and 0 of the alphabetical array.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _friendFieldNames;
          if (hasUser) {
            output.WriteString(1, field_names[2], User);
          }
          if (hasGroup) {
            output.WriteString(2, field_names[1], Group);
          }
          if (hasAlias) {
            output.WriteString(3, field_names[0], Alias);
          }
        }
        
        /// <summary>
        /// Each present string adds its tag byte, length prefix and encoded bytes via
        /// ComputeStringSize. Absent fields add nothing, so an empty Friend has size 0.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            if (hasUser) {
              size += pb::CodedOutputStream.ComputeStringSize(1, User);
            }
            if (hasGroup) {
              size += pb::CodedOutputStream.ComputeStringSize(2, Group);
            }
            if (hasAlias) {
              size += pb::CodedOutputStream.ComputeStringSize(3, Alias);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// Only present fields feed the hash, matching Equals, which ignores the value of an absent
        /// field.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          if (hasUser) hash ^= user_.GetHashCode();
          if (hasGroup) hash ^= group_.GetHashCode();
          if (hasAlias) hash ^= alias_.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Presence must match before values are compared. A Friend with user unset and one with
        /// user set to "" are not equal, though both return "" from User.
        /// </summary>
        public override bool Equals(object obj) {
          Friend other = obj as Friend;
          if (other == null) return false;
          if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
          if (hasGroup != other.hasGroup || (hasGroup && !group_.Equals(other.group_))) return false;
          if (hasAlias != other.hasAlias || (hasAlias && !alias_.Equals(other.alias_))) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("user", hasUser, user_, writer);
          PrintField("group", hasGroup, group_, writer);
          PrintField("alias", hasAlias, alias_, writer);
        }
        #region MessageLite methods
        /// <summary>
        /// Parses a single Friend through the same path as Roster: fresh builder, merge, then
        /// BuildParsed.
        /// </summary>
        public static Friend ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Friend ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Friend ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static Friend ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static Friend ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        #endregion
        
      }
      #endregion
  }
  #endregion
}
