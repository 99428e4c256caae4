/*
 * Defines lite protocol buffer code inside the GamesCreationPublicProtocol class: the builder for
 * GetFriendlyDeckEvent, which carries one nickname string, and the full FriendlyDeckUsedCmd
 * message, which holds a nickname, a Uuid deck id and a repeated list of SelectedCustomisationSlot
 * entries. Built messages are read-only. Each Builder keeps a result message and a
 * resultIsReadOnly flag, and it copies result on the first change, so the shared default instance
 * and messages already built stay untouched. Data comes in through setters, through MergeFrom of
 * another message, or through MergeFrom of a coded stream that dispatches on tags 10, 18 and 26.
 * It goes out through WriteTo and SerializedSize, and the static ParseFrom methods run a fresh
 * builder through MergeFrom and then BuildParsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Pelnerix.OMG.Games {
  public static partial class GamesCreationPublicProtocol {
      public sealed partial class GetFriendlyDeckEvent : Google.ProtocolBuffers.GeneratedMessageLite<GamesCreationPublicProtocol.GetFriendlyDeckEvent, GamesCreationPublicProtocol.GetFriendlyDeckEvent.Builder> {
          public sealed partial class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<GamesCreationPublicProtocol.GetFriendlyDeckEvent, GamesCreationPublicProtocol.GetFriendlyDeckEvent.Builder> {
              /// <summary>
              /// A new builder points at the shared read-only default instance, so no message is
              /// allocated until the first change goes through PrepareBuilder.
              /// </summary>
              public Builder() {
                  result = GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance;
                  resultIsReadOnly = true;
              }
              /// <summary>
              /// Wraps an existing message without copying it. Because the read-only flag is set,
              /// the first change copies the message and leaves cloneFrom itself unchanged.
              /// </summary>
              internal Builder(GamesCreationPublicProtocol.GetFriendlyDeckEvent cloneFrom) {
                  result = cloneFrom;
                  resultIsReadOnly = true;
              }
              /// <summary>
              /// Copy-on-write step that every mutator calls first. When result is shared, it swaps
              /// in a fresh message and merges the old fields into it. The flag must be cleared
              /// before MergeFrom(original), because MergeFrom calls PrepareBuilder again, and with
              /// the flag still set that call would recurse without end.
              /// </summary>
              private GamesCreationPublicProtocol.GetFriendlyDeckEvent PrepareBuilder() {
                  if (resultIsReadOnly) {
                      GamesCreationPublicProtocol.GetFriendlyDeckEvent original = result;
                      result = new GamesCreationPublicProtocol.GetFriendlyDeckEvent();
                      resultIsReadOnly = false;
                      MergeFrom(original);
                  }
                  return result;
              }
              
              public override bool IsInitialized { get { return result.IsInitialized; } }
              
              protected override GamesCreationPublicProtocol.GetFriendlyDeckEvent MessageBeingBuilt {
                  get { return PrepareBuilder(); }
              }
              
              /// <summary>
              /// Resets by pointing back at the shared default instead of clearing fields in place,
              /// so a message built earlier from this builder keeps its values.
              /// </summary>
              public override GamesCreationPublicProtocol.GetFriendlyDeckEvent.Builder Clear() {
                  result = GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance;
                  resultIsReadOnly = true;
                  return this;
              }
              
              /// <summary>
              /// A read-only result can be shared by both builders. A writable one is copied into a
              /// new builder, so later edits in either builder stay apart.
              /// </summary>
              public override GamesCreationPublicProtocol.GetFriendlyDeckEvent.Builder Clone() {
                  if (resultIsReadOnly) {
                      return new Builder(result);
                  } else {
                      return new Builder().MergeFrom(result);
                  }
              }
              
              public override GamesCreationPublicProtocol.GetFriendlyDeckEvent DefaultInstanceForType {
                  get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance; }
              }
              
              /// <summary>
              /// Hands out result and marks it read-only, so the next change in this builder makes
              /// a copy instead of altering the message just returned. If nothing changed since the
              /// last build, the same instance comes back again.
              /// </summary>
              public override GamesCreationPublicProtocol.GetFriendlyDeckEvent BuildPartial() {
                  if (resultIsReadOnly) {
                      return result;
                  }
                  resultIsReadOnly = true;
                  return result.MakeReadOnly();
              }
              
              /// <summary>
              /// Uses the typed overload when the message has this type, and passes any other
              /// message type to the base class.
              /// </summary>
              public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
                  if (other is GamesCreationPublicProtocol.GetFriendlyDeckEvent) {
                      return MergeFrom((GamesCreationPublicProtocol.GetFriendlyDeckEvent) other);
                  } else {
                      base.MergeFrom(other);
                      return this;
                  }
              }
              
              public override Builder MergeFrom(GamesCreationPublicProtocol.GetFriendlyDeckEvent other) {
                  // This is a reference check. Merging the empty default instance changes nothing,
                  // so the method returns before PrepareBuilder makes a copy.
                  if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GetFriendlyDeckEvent.DefaultInstance) return this;
                  PrepareBuilder();
                  // Only a present nickname overwrites the current one. An absent nickname in
                  // other leaves this builder's value as it is.
                  if (other.HasFriendNickname) {
                    FriendNickname = other.FriendNickname;
                  }
                  return this;
              }
              
              public override Builder MergeFrom(pb::ICodedInputStream input) {
                  return MergeFrom(input, pb::ExtensionRegistry.Empty);
              }
              
              /// <summary>
              /// Reads tag after tag until ReadTag reports the end of input. Tag 10 is field 1 with
              /// wire type 2 (1 &lt;&lt; 3 | 2), which is the length-delimited nickname string.
              /// </summary>
              public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
                  PrepareBuilder();
                  uint tag;
                  string field_name;
                  while (input.ReadTag(out tag, out field_name)) {
                    // A zero tag that comes with a field name is from input keyed by names. The
                    // name is binary-searched in the sorted name table and replaced by the tag at
                    // the same index, and an unknown name is handed to ParseUnknownField and
                    // skipped.
                    if(tag == 0 && field_name != null) {
                      int field_ordinal = global::System.Array.BinarySearch(_getFriendlyDeckEventFieldNames, field_name, global::System.StringComparer.Ordinal);
                      if(field_ordinal >= 0)
                        tag = _getFriendlyDeckEventFieldTags[field_ordinal];
                      else {
                        ParseUnknownField(input, extensionRegistry, tag, field_name);
                        continue;
                      }
                    }
                    switch (tag) {
                      case 0: {
                        // A zero tag without a name is not a valid field, so parsing stops with an
                        // exception.
                        throw pb::InvalidProtocolBufferException.InvalidTag();
                      }
                      default: {
                        // An end-group tag ends this message when it is read as a group inside an
                        // outer message, and control returns to the outer reader.
                        if (pb::WireFormat.IsEndGroupTag(tag)) {
                          return this;
                        }
                        ParseUnknownField(input, extensionRegistry, tag, field_name);
                        break;
                      }
                      case 10: {
                        // ReadString stores the text into the field by reference, and its return
                        // value becomes the presence flag.
                        result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                        break;
                      }
                    }
                  }
                  
                  return this;
              }
              
              
              #region Properties
              public bool HasFriendNickname {
                get { return result.hasFriendNickname; }
              }
              public string FriendNickname {
                get { return result.FriendNickname; }
                set { SetFriendNickname(value); }
              }
              /// <summary>
              /// Rejects null. Setting the value marks the field present, even when the string is
              /// empty.
              /// </summary>
              public Builder SetFriendNickname(string value) {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                PrepareBuilder();
                result.hasFriendNickname = true;
                result.friendNickname_ = value;
                return this;
              }
              /// <summary>
              /// Clears the flag and restores the empty string, so the getter reads "" again.
              /// </summary>
              public Builder ClearFriendNickname() {
                PrepareBuilder();
                result.hasFriendNickname = false;
                result.friendNickname_ = "";
                return this;
              }
              #endregion
              
          }
      }
      
  }
}


#region Messages

namespace Pelnerix.OMG.Games {
  public static partial class GamesCreationPublicProtocol {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class FriendlyDeckUsedCmd : pb::GeneratedMessageLite<FriendlyDeckUsedCmd, FriendlyDeckUsedCmd.Builder> {
        private FriendlyDeckUsedCmd() {}
        /// <summary>
        /// Shared empty instance, made read-only when the type is initialized. Builders start from
        /// it, and MergeFrom compares against it by reference.
        /// </summary>
        private static readonly FriendlyDeckUsedCmd defaultInstance = new FriendlyDeckUsedCmd().MakeReadOnly();
        /// <summary>
        /// The names are kept in ordinal sorted order because MergeFrom binary-searches this array.
        /// Each tag belongs to the name at the same index: for example, "deckId" at index 1 maps to
        /// 18, which is field 2 &lt;&lt; 3 | wire type 2.
        /// </summary>
        private static readonly string[] _friendlyDeckUsedCmdFieldNames = new string[] { "custom", "deckId", "friendNickname" };
        private static readonly uint[] _friendlyDeckUsedCmdFieldTags = new uint[] { 26, 18, 10 };
        
        public static FriendlyDeckUsedCmd DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override FriendlyDeckUsedCmd DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override FriendlyDeckUsedCmd ThisMessage {
          get { return this; }
        }
        
        public const string _messageId = "95604663-ad00-4bbe-a6fc-28cd64b22c93";
        public override string MessageId {
          get { return _messageId; }
        }
        
        public const int FriendNicknameFieldNumber = 1;
        /// <summary>
        /// Presence is recorded by the flag, not by the value, so an unset nickname still reads as
        /// the empty string.
        /// </summary>
        private bool hasFriendNickname;
        private string friendNickname_ = "";
        public bool HasFriendNickname {
          get { return hasFriendNickname; }
        }
        public string FriendNickname {
          get { return friendNickname_; }
        }
        
        public const int DeckIdFieldNumber = 2;
        private bool hasDeckId;
        /// <summary>
        /// This field stays null until it is set. The DeckId getter substitutes the Uuid default
        /// instance, so readers of DeckId always get an object.
        /// </summary>
        private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
        public bool HasDeckId {
          get { return hasDeckId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
          get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
        }
        
        public const int CustomFieldNumber = 3;
        /// <summary>
        /// Repeated field. MakeReadOnly marks this list read-only when the message is built, so
        /// CustomList on a built message exposes it only for reading.
        /// </summary>
        private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> custom_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot>();
        public scg::IList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
          get { return custom_; }
        }
        public int CustomCount {
          get { return custom_.Count; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
          return custom_[index];
        }
        
        /// <summary>
        /// Both the nickname and the deck id must be present, and the deck id and every custom
        /// element must themselves be initialized. An empty custom list passes this check.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasFriendNickname) return false;
            if (!hasDeckId) return false;
            if (!DeckId.IsInitialized) return false;
            foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
              if (!element.IsInitialized) return false;
            }
            return true;
          }
        }
        
        /// <summary>
        /// Writes fields in field-number order 1, 2, 3. field_names follows the sorted table, so
        /// the nickname uses index 2 and custom uses index 0. Absent fields and an empty list write
        /// nothing.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _friendlyDeckUsedCmdFieldNames;
          if (hasFriendNickname) {
            output.WriteString(1, field_names[2], FriendNickname);
          }
          if (hasDeckId) {
            output.WriteMessage(2, field_names[1], DeckId);
          }
          if (custom_.Count > 0) {
            output.WriteMessageArray(3, field_names[0], custom_);
          }
        }
        
        /// <summary>
        /// A value of -1 means the size is not yet computed. The first read of SerializedSize
        /// stores the total here, and later reads return it directly.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            // The size adds each present field's tag and payload. Each custom element then adds
            // its own tagged, length-prefixed size, so three slots add three separate terms.
            if (hasFriendNickname) {
              size += pb::CodedOutputStream.ComputeStringSize(1, FriendNickname);
            }
            if (hasDeckId) {
              size += pb::CodedOutputStream.ComputeMessageSize(2, DeckId);
            }
            foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
              size += pb::CodedOutputStream.ComputeMessageSize(3, element);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        public override int GetHashCode() {
          // Starts from the type's hash and XORs in each present field. Because XOR ignores
          // element order, lists holding the same slots in a different order hash the same, while
          // Equals still tells them apart. Equal messages still get equal hashes.
          int hash = GetType().GetHashCode();
          if (hasFriendNickname) hash ^= friendNickname_.GetHashCode();
          if (hasDeckId) hash ^= deckId_.GetHashCode();
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList)
            hash ^= element.GetHashCode();
          return hash;
        }
        /// <summary>
        /// Compares the presence flags before the values, so a nickname set to "" differs from an
        /// unset one. Custom lists must match element by element in the same order.
        /// </summary>
        public override bool Equals(object obj) {
          FriendlyDeckUsedCmd other = obj as FriendlyDeckUsedCmd;
          if (other == null) return false;
          if (hasFriendNickname != other.hasFriendNickname || (hasFriendNickname && !friendNickname_.Equals(other.friendNickname_))) return false;
          if (hasDeckId != other.hasDeckId || (hasDeckId && !deckId_.Equals(other.deckId_))) return false;
          if (custom_.Count != other.custom_.Count) return false;
          for (int ix = 0; ix < custom_.Count; ix++) {
            if (!custom_[ix].Equals(other.custom_[ix])) return false;
          }
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("friendNickname", hasFriendNickname, friendNickname_, writer);
          PrintField("deckId", hasDeckId, deckId_, writer);
          PrintField("custom", custom_, writer);
        }
        #region MembershipFunctions
        /// <summary>
        /// Each ParseFrom overload runs a fresh builder through the matching MergeFrom and finishes
        /// with BuildParsed. BuildParsed reports a message that fails IsInitialized as a parse
        /// error.
        /// </summary>
        public static FriendlyDeckUsedCmd ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// The delimited variants read a length prefix first, so several messages can follow one
        /// another in one stream.
        /// </summary>
        public static FriendlyDeckUsedCmd ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static FriendlyDeckUsedCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Marks the list read-only and returns the same instance. It is used for the default
        /// instance and by BuildPartial on each build of a writable result.
        /// </summary>
        private FriendlyDeckUsedCmd MakeReadOnly() {
          custom_.MakeReadOnly();
          return this;
        }
        #endregion
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// ToBuilder wraps this message without copying it, and the builder copies it on the first
        /// change.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(FriendlyDeckUsedCmd prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<FriendlyDeckUsedCmd, Builder> {
          /// <summary>
          /// resultIsReadOnly is true while result is shared, meaning it is the default instance, a
          /// clone source or a message already built, and must not be changed in place.
          /// </summary>
          private bool resultIsReadOnly;
          private FriendlyDeckUsedCmd result;
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          public Builder() {
            result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(FriendlyDeckUsedCmd cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Every mutator below calls this first so that it works on the builder's own writable
          /// message.
          /// </summary>
          private FriendlyDeckUsedCmd PrepareBuilder() {
            if (resultIsReadOnly) {
              FriendlyDeckUsedCmd original = result;
              result = new FriendlyDeckUsedCmd();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized { get { return result.IsInitialized; } }
          
          protected override FriendlyDeckUsedCmd MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          public override Builder Clear() {
            result = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance;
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
          
          public override FriendlyDeckUsedCmd DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance; }
          }
          
          /// <summary>
          /// Returns result without checking IsInitialized, so a message missing the nickname or
          /// deck id can come out of here.
          /// </summary>
          public override FriendlyDeckUsedCmd BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is FriendlyDeckUsedCmd) {
              return MergeFrom((FriendlyDeckUsedCmd) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Scalars from other overwrite, the deck id merges field by field through MergeDeckId,
          /// and custom slots are appended. For example, merging [b, c] into a builder holding [a]
          /// gives [a, b, c].
          /// </summary>
          public override Builder MergeFrom(FriendlyDeckUsedCmd other) {
            if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.FriendlyDeckUsedCmd.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasFriendNickname) {
              FriendNickname = other.FriendNickname;
            }
            if (other.HasDeckId) {
              MergeDeckId(other.DeckId);
            }
            if (other.custom_.Count != 0) {
              result.custom_.Add(other.custom_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Tags handled here are 10 for the nickname, 18 for the deck id and 26 for each custom
          /// slot. These are field numbers 1, 2 and 3, all length-delimited.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Same lookup by name as in the other reader: a known name becomes its tag, and an
              // unknown name is skipped.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_friendlyDeckUsedCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _friendlyDeckUsedCmdFieldTags[field_ordinal];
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
                  result.hasFriendNickname = input.ReadString(ref result.friendNickname_);
                  break;
                }
                case 18: {
                  // Repeated occurrences of field 2 merge. An existing deck id is loaded into the
                  // sub-builder first, and the new bytes are read on top of it.
                  global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                  if (result.hasDeckId) {
                    subBuilder.MergeFrom(DeckId);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  // Assigning through the DeckId setter also sets the presence flag. BuildPartial
                  // skips the nested initialization check, which IsInitialized applies later.
                  DeckId = subBuilder.BuildPartial();
                  break;
                }
                case 26: {
                  // Each occurrence of tag 26 appends the parsed slots to the list, and earlier
                  // entries stay in place.
                  input.ReadMessageArray(tag, field_name, result.custom_, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          #region Properties
          public bool HasFriendNickname {
            get { return result.hasFriendNickname; }
          }
          public string FriendNickname {
            get { return result.FriendNickname; }
            set { SetFriendNickname(value); }
          }
          public Builder SetFriendNickname(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasFriendNickname = true;
            result.friendNickname_ = value;
            return this;
          }
          public Builder ClearFriendNickname() {
            PrepareBuilder();
            result.hasFriendNickname = false;
            result.friendNickname_ = "";
            return this;
          }
          
          public bool HasDeckId {
            get { return result.hasDeckId; }
          }
          public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
            get { return result.DeckId; }
            set { SetDeckId(value); }
          }
          /// <summary>
          /// Replaces the deck id outright, unlike MergeDeckId, which combines it with the current
          /// one.
          /// </summary>
          public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasDeckId = true;
            result.deckId_ = value;
            return this;
          }
          /// <summary>
          /// Calls Build on the given builder, so the stored value is a finished Uuid message
          /// rather than the builder itself.
          /// </summary>
          public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasDeckId = true;
            result.deckId_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// If a non-default deck id is already set, value's fields are merged over it into a new
          /// Uuid. If none is set, or the current one is the shared default, value is stored as it
          /// is. In both cases the field ends up present.
          /// </summary>
          public Builder MergeDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasDeckId &&
                result.deckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
              result.deckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.deckId_).MergeFrom(value).BuildPartial();
            } else {
              result.deckId_ = value;
            }
            result.hasDeckId = true;
            return this;
          }
          /// <summary>
          /// Stores null, but the DeckId getter returns the Uuid default instance for it.
          /// </summary>
          public Builder ClearDeckId() {
            PrepareBuilder();
            result.hasDeckId = false;
            result.deckId_ = null;
            return this;
          }
          
          /// <summary>
          /// Goes through PrepareBuilder, so callers edit this builder's own copy and not a shared
          /// or built message. CustomCount and GetCustom only read, so they skip the copy.
          /// </summary>
          public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> CustomList {
            get { return PrepareBuilder().custom_; }
          }
          public int CustomCount {
            get { return result.CustomCount; }
          }
          public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot GetCustom(int index) {
            return result.GetCustom(index);
          }
          public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.custom_[index] = value;
            return this;
          }
          public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.custom_.Add(value);
            return this;
          }
          /// <summary>
          /// Appends the given values in order to the end of the list.
          /// </summary>
          public Builder AddRangeCustom(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> values) {
            PrepareBuilder();
            result.custom_.Add(values);
            return this;
          }
          public Builder ClearCustom() {
            PrepareBuilder();
            result.custom_.Clear();
            return this;
          }
          #endregion
          
        }
        /// <summary>
        /// Reading the outer Descriptor runs the outer class's static initialization before this
        /// message type is used. The comparison result itself is discarded.
        /// </summary>
        static FriendlyDeckUsedCmd() {
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
        }
      }
      
  }
}

#endregion
