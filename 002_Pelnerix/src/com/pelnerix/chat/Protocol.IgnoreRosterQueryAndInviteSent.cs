/*
 * Defines three immutable protocol-buffer lite messages, each built through a nested Builder:
 * SetIgnore carries a user string and an ignore flag, QueryRoster carries no fields, and
 * InviteSent carries a sender and a recipient string. A Builder first points at a shared read-only
 * instance. On its first change it copies that instance into a new private one, so built messages
 * and the default instance are not changed by later builder calls. Parsing goes through a new
 * builder's MergeFrom, which maps each wire tag or field name to a field and passes anything else
 * to ParseUnknownField. WriteTo and SerializedSize emit and measure only the fields whose presence
 * flag is set.
 */
#pragma warning disable 1591, 0612, 1720
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace com.pelnerix.chat {
  public static partial class Protocol {
  #region Messages
  #region Set Friend Ignore State
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SetIgnore : pb::GeneratedMessageLite<SetIgnore, SetIgnore.Builder> {
    /// <summary>
    /// Shared instance with no fields set. Builders start from it, and MergeFrom treats it as a
    /// source with nothing to copy, so no builder writes into it.
    /// </summary>
    private static readonly SetIgnore defaultInstance = new SetIgnore().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order ("ignore" before "user") because MergeFrom looks a name
    /// up with Array.BinarySearch. Each name's tag sits at the same index in _setIgnoreFieldTags.
    /// </summary>
    private static readonly string[] _setIgnoreFieldNames = new string[] { "ignore", "user" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. user is field 1 and
    /// length-delimited (type 2), giving 1*8+2 = 10; ignore is field 2 and varint (type 0), giving
    /// 2*8+0 = 16. These values match the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _setIgnoreFieldTags = new uint[] { 16, 10 };
		/// <summary>
		/// Returned by MessageId; the new modifier hides a member of the same name in the base
		/// type.
		/// </summary>
		public new const string _messageId = "a0d6a1af-1887-4b3f-b593-7c557f924817";
    
    public const int UserFieldNumber = 1;
    public const int IgnoreFieldNumber = 2;
    
    private SetIgnore() { }
    
    public static SetIgnore DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SetIgnore DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SetIgnore ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// Only the builder sets this flag. It decides whether user is written, hashed, compared and
    /// counted by IsInitialized.
    /// </summary>
    private bool hasUser;
    public bool HasUser {
      get {return hasUser;}
    }
    
    /// <summary>
    /// Defaults to the empty string rather than null, so User reads as "" when the field was never
    /// set.
    /// </summary>
    private string user_ = "";
    public string User {
      get {return user_;}
    }
    
    private bool hasIgnore;
    public bool HasIgnore {
      get {return hasIgnore;}
    }
    
    private bool ignore_;
    public bool Ignore {
      get {return ignore_;}
    }
    
    /// <summary>
    /// Both fields are required, so a message with only user set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUser) return false;
        if (!hasIgnore) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize stores the computed size in memoizedSerializedSize.
      int size = SerializedSize;
      string[] field_names = _setIgnoreFieldNames;
      if (hasUser) {
        // Index 1 is "user" because the names array is sorted by name, not by field number. Fields
        // go out in field-number order, and absent ones are skipped.
        output.WriteString(1, field_names[1], User);
      }
      if (hasIgnore) {
        output.WriteBool(2, field_names[0], Ignore);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so it cannot collide. After the
    /// first read the cached value is returned without recounting, so it reflects the fields as
    /// they were at that read.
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
          size += pb::CodedOutputStream.ComputeBoolSize(2, Ignore);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each present field. Absent fields add
    /// nothing, so two messages that Equals accepts get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUser) hash ^= user_.GetHashCode();
      if (hasIgnore) hash ^= ignore_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only to another SetIgnore with the same presence flags and, for each present field, an
    /// equal value. Values of absent fields are not compared.
    /// </summary>
    public override bool Equals(object obj) {
      SetIgnore other = obj as SetIgnore;
      if (other == null) return false;
      if (hasUser != other.hasUser || (hasUser && !user_.Equals(other.user_))) return false;
      if (hasIgnore != other.hasIgnore || (hasIgnore && !ignore_.Equals(other.ignore_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("user", hasUser, user_, writer);
      PrintField("ignore", hasIgnore, ignore_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes with
    /// BuildParsed, so separate parse calls share no builder state.
    /// </summary>
    public static SetIgnore ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SetIgnore ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SetIgnore ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SetIgnore ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SetIgnore ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SetIgnore ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variants go through MergeDelimitedFrom, which reads a length prefix before the
    /// message so several messages can follow each other in one stream.
    /// </summary>
    public static SetIgnore ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SetIgnore ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SetIgnore ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SetIgnore ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    /// <summary>
    /// The read-only state is held in the builder's resultIsReadOnly flag, so this only returns the
    /// same instance.
    /// </summary>
    private SetIgnore MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// CreateBuilder() starts from the default instance. CreateBuilder(prototype) and ToBuilder
    /// start from the given message and copy it only when the builder first changes it.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SetIgnore prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading Protocol.Descriptor forces the outer Protocol class's static initialization before
    /// this type is used; the comparison result is discarded.
    /// </summary>
    static SetIgnore() {
      object.ReferenceEquals(Protocol.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<SetIgnore, Builder> {
      /// <summary>
      /// True while result must not be written to: the default instance, a prototype, or a message
      /// already returned by BuildPartial. PrepareBuilder checks it before every write.
      /// </summary>
      private bool resultIsReadOnly;
      private SetIgnore result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = Protocol.SetIgnore.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SetIgnore cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: when result is read-only, it is swapped for a new private instance and
      /// the original's present fields are merged in. The flag is cleared before
      /// MergeFrom(original), because that MergeFrom calls PrepareBuilder again and would otherwise
      /// recurse.
      /// </summary>
      private SetIgnore PrepareBuilder() {
        if (resultIsReadOnly) {
          SetIgnore original = result;
          result = new SetIgnore();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override SetIgnore MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Clear points back at the shared default instead of resetting fields in place, so a message
      /// already returned by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = Protocol.SetIgnore.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared with the copy, because either builder copies before
      /// writing. A writable result is merged field by field into a new builder, so later edits
      /// stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override SetIgnore DefaultInstanceForType {
        get { return Protocol.SetIgnore.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current instance and marks it read-only, so the next setter call copies it
      /// first and the returned message keeps its values. IsInitialized is not checked here.
      /// </summary>
      public override SetIgnore BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Another SetIgnore goes to the typed overload; any other message type goes to the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SetIgnore) {
          return MergeFrom((SetIgnore) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merging the shared default returns at once, since it has no fields set. Otherwise only
      /// fields present in other overwrite this builder's values. For example, merging
      /// {ignore=true} into {user="a", ignore=false} gives {user="a", ignore=true}.
      /// </summary>
      public override Builder MergeFrom(SetIgnore other) {
        if (other == Protocol.SetIgnore.DefaultInstance) return this;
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
      
      /// <summary>
      /// After one PrepareBuilder call, reads tags until ReadTag returns false and writes the
      /// values straight into result's fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // binary-searched in the sorted names array and replaced by its tag; for example, "user"
          // is found at index 1 and becomes tag 10. An unmatched name goes to ParseUnknownField,
          // and the loop moves on.
          if (tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_setIgnoreFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0) {
              tag = _setIgnoreFieldTags[field_ordinal];
            } else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A bare zero tag is not a valid field key, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group, and the method
              // returns without reading further. Any other unrecognised tag is handed to
              // ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills user_ through the ref argument, and the bool it returns becomes
              // the presence flag.
              result.hasUser = input.ReadString(ref result.user_);
              break;
            }
            case 16: {
              // If the input repeats tag 16, each read overwrites ignore_, so the last value wins.
              result.hasIgnore = input.ReadBool(ref result.ignore_);
              break;
            }
          }
        }
        return this;
      }
      
      /// <summary>
      /// The builder's getters read result directly. Before the first change they show the default
      /// instance's values and trigger no copy.
      /// </summary>
      public bool HasUser {
        get { return result.hasUser; }
      }
      public string User {
        get { return result.User; }
        set { SetUser(value); }
      }
      public Builder SetUser(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder as it
        // was. An empty string is accepted and marks the field present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUser = true;
        result.user_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string default and clears the flag. The field is then left out of
      /// output, and IsInitialized is false until it is set again.
      /// </summary>
      public Builder ClearUser() {
        PrepareBuilder();
        result.hasUser = false;
        result.user_ = "";
        return this;
      }
      
      public bool HasIgnore {
        get { return result.hasIgnore; }
      }
      public bool Ignore {
        get { return result.Ignore; }
        set { SetIgnore(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, which is what IsInitialized checks.
      /// </summary>
      public Builder SetIgnore(bool value) {
        PrepareBuilder();
        result.hasIgnore = true;
        result.ignore_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets to false and also removes presence, which is not the same as calling
      /// SetIgnore(false).
      /// </summary>
      public Builder ClearIgnore() {
        PrepareBuilder();
        result.hasIgnore = false;
        result.ignore_ = false;
        return this;
      }
    }
  }
  #endregion
  
  #region Query Roster
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class QueryRoster : pb::GeneratedMessageLite<QueryRoster, QueryRoster.Builder> {
    /// <summary>
    /// Shared empty instance. The message has no fields, so Equals accepts every QueryRoster as
    /// equal to it.
    /// </summary>
    private static readonly QueryRoster defaultInstance = new QueryRoster().MakeReadOnly();
    /// <summary>
    /// Empty arrays, so the name lookup in MergeFrom never matches and every named field goes to
    /// ParseUnknownField.
    /// </summary>
    private static readonly string[] _queryRosterFieldNames = new string[0];
    private static readonly uint[] _queryRosterFieldTags = new uint[0];
		public new const string _messageId = "6bf6b955-45bf-4da3-8d14-d0b423697ec1";
    
    private QueryRoster() { }
    
    public static QueryRoster DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override QueryRoster DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override QueryRoster ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// With no fields there is nothing required, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Nothing is written, so the serialized form is zero bytes, matching SerializedSize.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Always 0; the -1 sentinel is replaced on the first read.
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
    /// Depends only on the type, which matches Equals accepting any QueryRoster.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Any QueryRoster equals any other, since there are no fields to compare; null or another type
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
      QueryRoster other = obj as QueryRoster;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    #region MessageLite methods
    /// <summary>
    /// Same parse path as SetIgnore: a fresh builder, a merge, then BuildParsed.
    /// </summary>
    public static QueryRoster ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static QueryRoster ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static QueryRoster ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static QueryRoster ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static QueryRoster ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static QueryRoster ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static QueryRoster ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static QueryRoster ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static QueryRoster ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static QueryRoster ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    private QueryRoster MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(QueryRoster prototype) {
      return new Builder(prototype);
    }
    
    static QueryRoster() {
      object.ReferenceEquals(Protocol.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<QueryRoster, Builder> {
      private bool resultIsReadOnly;
      private QueryRoster result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = QueryRoster.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(QueryRoster cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Same copy-on-write step as in SetIgnore's builder. With no fields, MergeFrom(original)
      /// copies nothing and only makes its own PrepareBuilder call.
      /// </summary>
      private QueryRoster PrepareBuilder() {
        if (resultIsReadOnly) {
          QueryRoster original = result;
          result = new QueryRoster();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override QueryRoster MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        result = QueryRoster.DefaultInstance;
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
      
      public override QueryRoster DefaultInstanceForType {
        get { return QueryRoster.DefaultInstance; }
      }
      
      public override QueryRoster BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is QueryRoster) {
          return MergeFrom((QueryRoster) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// There is nothing to copy, but the call still switches to a private instance unless other
      /// is the default instance.
      /// </summary>
      public override Builder MergeFrom(QueryRoster other) {
        if (other == QueryRoster.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Every tag other than 0 or an end-group tag is unknown here, so it is handed to
      /// ParseUnknownField rather than stored in a field of result.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if (tag == 0 && field_name != null) {
            // BinarySearch on an empty array returns the complement of 0, which is -1, so this
            // branch always leads to ParseUnknownField.
            int field_ordinal = global::System.Array.BinarySearch(_queryRosterFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0) {
              tag = _queryRosterFieldTags[field_ordinal];
            } else {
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
  }
  #endregion
  
  #region InviteSent
  public sealed partial class InviteSent : pb::GeneratedMessageLite<InviteSent, InviteSent.Builder> {
    /// <summary>
    /// Shared instance with neither user set.
    /// </summary>
    private static readonly InviteSent defaultInstance = new InviteSent().MakeReadOnly();
    private static readonly string[] _inviteSentFieldNames;
    private static readonly uint[] _inviteSentFieldTags;
		public new const string _messageId = "5bd9251c-7d19-4a9f-a4c0-e5ced50ff2e0";
    
    
    /// <summary>
    /// Both fields are strings, so their wire tags are 1*8+2 = 10 for fromUser and 2*8+2 = 18 for
    /// toUser.
    /// </summary>
    public const int FromUserFieldNumber = 1;
    public const int ToUserFieldNumber = 2;
    private InviteSent() { }
    
    public static InviteSent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override InviteSent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override InviteSent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    /// <summary>
    /// Presence flag paired with a string that defaults to "", the same scheme as SetIgnore.
    /// </summary>
    private bool hasFromUser;
    private string fromUser_ = "";
    
    public bool HasFromUser {
      get {return hasFromUser;}
    }
    
    public string FromUser {
      get {return fromUser_;}
    }
    
    private bool hasToUser;
    private string toUser_ = "";
    
    public bool HasToUser {
      get {return hasToUser;}
    }
    
    public string ToUser {
      get {return toUser_;}
    }
    
    /// <summary>
    /// Both users are required; a message missing either one reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFromUser) return false;
        if (!hasToUser) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes fromUser, then toUser, each only when its flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _inviteSentFieldNames;
      if (hasFromUser) {
        output.WriteString(1, field_names[0], FromUser);
      }
      if (hasToUser) {
        output.WriteString(2, field_names[1], ToUser);
      }
    }
    
    /// <summary>
    /// Same cached-size scheme: -1 until the first read, then the sum of the encoded sizes of the
    /// present fields.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasFromUser) {
          // ComputeStringSize counts the tag, the length prefix and the UTF-8 bytes. For example,
          // fromUser "ab" gives 1 + 1 + 2 = 4 bytes.
          size += pb::CodedOutputStream.ComputeStringSize(1, FromUser);
        }
        if (hasToUser) {
          size += pb::CodedOutputStream.ComputeStringSize(2, ToUser);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    /// <summary>
    /// XOR is order-free, so two messages with fromUser and toUser swapped get the same hash, even
    /// though Equals tells them apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasFromUser) hash ^= fromUser_.GetHashCode();
      if (hasToUser) hash ^= toUser_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares presence flags and present values field by field, fromUser against fromUser and
    /// toUser against toUser.
    /// </summary>
    public override bool Equals(object obj) {
      InviteSent other = obj as InviteSent;
      if (other == null) return false;
      if (hasFromUser != other.hasFromUser || (hasFromUser && !fromUser_.Equals(other.fromUser_))) return false;
      if (hasToUser != other.hasToUser || (hasToUser && !toUser_.Equals(other.toUser_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("fromUser", hasFromUser, fromUser_, writer);
      PrintField("toUser", hasToUser, toUser_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Same parse path as the other two messages.
    /// </summary>
    public static InviteSent ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static InviteSent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static InviteSent ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static InviteSent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static InviteSent ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static InviteSent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static InviteSent ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static InviteSent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static InviteSent ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static InviteSent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    /// <summary>
    /// Returns the same instance; read-only state is tracked by the builder.
    /// </summary>
    private InviteSent MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// Each method returns a new Builder; ToBuilder passes this message as the starting point.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
  }
  #endregion
  
  #endregion
  }
}
#endregion Designer generated code
