/*
 * Defines a game-creation command message and a customisation-slot message that it carries as a
 * repeated field, on the lite protocol buffers runtime. A CreateGameCmd never changes once built.
 * All changes go through its nested Builder, which copies a shared message before its first write.
 * Parsing creates a Builder, reads tags in MergeFrom into the builder's message, and then freezes
 * it with BuildParsed. Writing emits only fields whose has-flag is set, in field-number order, and
 * caches the computed byte size. Each optional scalar keeps a separate has-flag, so an explicitly
 * set default value can be told apart from an unset one.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages

  public static partial class GamesCreationPublicProtocol {
    /// <summary>
    /// Stays null after the static constructor; nested classes only read it, and that read makes
    /// this class's static constructor run before theirs.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// The body is empty, so the registry passed in is returned to the caller unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    static GamesCreationPublicProtocol() {
      Descriptor = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] 
    public sealed partial class CreateGameCmd : pb::GeneratedMessageLite<CreateGameCmd, CreateGameCmd.Builder> {
      /// <summary>
      /// Returned unchanged by MessageId; the value is a constant and nothing here derives it.
      /// </summary>
      public const string _messageId = "2dd3cb8b-6c60-4495-be7b-28d46e7216eb";
      private CreateGameCmd() { }
      /// <summary>
      /// A single frozen empty instance shared by every caller; builders start from it and
      /// MergeFrom treats it as a no-op source.
      /// </summary>
      private static readonly CreateGameCmd defaultInstance = new CreateGameCmd().MakeReadOnly();
      public static CreateGameCmd DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CreateGameCmd DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CreateGameCmd ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public const int TypeFieldNumber = 1;
      private bool hasType;
      /// <summary>
      /// The value reported when type is unset; ClearType resets to this same value.
      /// </summary>
      private global::Pelnerix.OMG.Games.Common.GameType type_ = global::Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
      public bool HasType {
      	get { return hasType; }
      }
      public global::Pelnerix.OMG.Games.Common.GameType Type {
        get { return type_; }
      }
      
      public const int SubTypeFieldNumber = 2;
      private bool hasSubType;
      private int subType_;
      public bool HasSubType {
      	get { return hasSubType; }
      }
      public int SubType {
        get { return subType_; }
      }
      
      public const int DeckIdFieldNumber = 3;
      private bool hasDeckId;
      /// <summary>
      /// May be null when unset or after ClearDeckId; read it through DeckId, which substitutes the
      /// Uuid default instance.
      /// </summary>
      private global::Pelnerix.Spin.CommonMessages.Uuid deckId_;
      public bool HasDeckId {
      	get { return hasDeckId; }
      }
      public global::Pelnerix.Spin.CommonMessages.Uuid DeckId {
      	get { return deckId_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
      }
      
      public const int CustomFieldNumber = 4;
      /// <summary>
      /// Frozen by MakeReadOnly when the owning message is built, so a built message's list cannot
      /// be changed through CustomList.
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
      
      public const int DraftAllInFieldNumber = 5;
      private bool hasDraftAllIn;
      private bool draftAllIn_;
      public bool HasDraftAllIn {
      	get { return hasDraftAllIn; }
      }
      public bool DraftAllIn {
        get { return draftAllIn_; }
      }

      /// <summary>
      /// Type is the one required field here; an optional deckId and every custom slot are checked
      /// recursively only when present, so an empty custom list passes.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasType) return false;
          if (HasDeckId) {
            if (!DeckId.IsInitialized) return false;
          }
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            if (!element.IsInitialized) return false;
          }
          return true;
        }
      }
      
      /// <summary>
      /// Field names are looked up by index into the alphabetically sorted name table (custom=0,
      /// deckId=1, draftAllIn=2, subType=3, type=4), while the writes follow field numbers 1 to 5.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _createGameCmdFieldNames;
        if (hasType) {
          output.WriteEnum(1, field_names[4], (int) Type, Type);
        }
        if (hasSubType) {
          output.WriteInt32(2, field_names[3], SubType);
        }
        if (hasDeckId) {
          output.WriteMessage(3, field_names[1], DeckId);
        }
        // A repeated field has no has-flag; an empty list writes nothing.
        if (custom_.Count > 0) {
          output.WriteMessageArray(4, field_names[0], custom_);
        }
        if (hasDraftAllIn) {
          output.WriteBool(5, field_names[2], DraftAllIn);
        }
      }
      
      /// <summary>
      /// -1 means the size has not been computed yet; any real size is zero or more.
      /// </summary>
      private int memoizedSerializedSize = -1;
      /// <summary>
      /// Computed once and then cached. A set draftAllIn adds 2 bytes: one for tag 40 and one for
      /// the bool value.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
          }
          if (hasSubType) {
            size += pb::CodedOutputStream.ComputeInt32Size(2, SubType);
          }
          if (hasDeckId) {
            size += pb::CodedOutputStream.ComputeMessageSize(3, DeckId);
          }
          // Each slot adds its own tag, length prefix and body, so two slots add two framed
          // entries.
          foreach (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot element in CustomList) {
            size += pb::CodedOutputStream.ComputeMessageSize(4, element);
          }
          if (hasDraftAllIn) {
            size += pb::CodedOutputStream.ComputeBoolSize(5, DraftAllIn);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XOR makes the hash independent of custom list order, while Equals is order-sensitive;
      /// equal messages still get equal hashes.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasType) hash ^= type_.GetHashCode();
        if (hasSubType) hash ^= subType_.GetHashCode();
        if (hasDeckId) hash ^= deckId_.GetHashCode();
        foreach(SelectedCustomisationSlot i in custom_)
          hash ^= i.GetHashCode();
        if (hasDraftAllIn) hash ^= draftAllIn_.GetHashCode();
        return hash;
      }
      public override bool Equals(object obj) {
        CreateGameCmd other = obj as CreateGameCmd;
        if (other == null) return false;
        // Presence flags must match first; values are compared only when both sides have the
        // field, so unset fields with stale values never differ.
        if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
        if (hasSubType != other.hasSubType || (hasSubType && !subType_.Equals(other.subType_))) return false;
        if (hasDeckId != other.hasDeckId || (hasDeckId && !deckId_.Equals(other.deckId_))) return false;
        // Lists must have the same length and the same elements in the same order.
        if(custom_.Count != other.custom_.Count) return false;
        for (int ix=0; ix < custom_.Count; ix++) {
          if(!custom_[ix].Equals(other.custom_[ix])) return false;
        }
        if (hasDraftAllIn != other.hasDraftAllIn || (hasDraftAllIn && !draftAllIn_.Equals(other.draftAllIn_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("type", hasType, type_, writer);
        PrintField("subType", hasSubType, subType_, writer);
        PrintField("deckId", hasDeckId, deckId_, writer);
        PrintField("custom", custom_, writer);
        PrintField("draftAllIn", hasDraftAllIn, draftAllIn_, writer);
      }
      
      /// <summary>
      /// Each ParseFrom overload merges into a fresh Builder and calls BuildParsed, which reports a
      /// parse error instead of returning a message that lacks type.
      /// </summary>
      public static CreateGameCmd ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix first, then exactly that many bytes as one message, so
      /// several messages can share one stream.
      /// </summary>
      public static CreateGameCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static CreateGameCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static CreateGameCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes the repeated list and returns this same instance, so callers can chain it after
      /// construction or after building.
      /// </summary>
      private CreateGameCmd MakeReadOnly() {
        custom_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CreateGameCmd prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Must stay in ordinal sorted order for the binary search in MergeFrom; each tag at the same
      /// index in _createGameCmdFieldTags is the field number shifted left by 3 plus the wire type,
      /// e.g. custom is 4&lt;&lt;3|2 = 34.
      /// </summary>
      private static readonly string[] _createGameCmdFieldNames = new string[] { "custom", "deckId", "draftAllIn", "subType", "type" };
      private static readonly uint[] _createGameCmdFieldTags = new uint[] { 34, 26, 40, 16, 8 };
      static CreateGameCmd() {
        // The result is discarded; reading the outer class's static field only forces that class
        // to finish its static setup first.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.Descriptor, null);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<CreateGameCmd, Builder> {
        /// <summary>
        /// True while result may be shared (the default instance, a cloned prototype or an already
        /// built message) and must not be mutated in place.
        /// </summary>
        private bool resultIsReadOnly;
        private CreateGameCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(CreateGameCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write: before the first change, the shared message is replaced by a fresh one
        /// and the old contents are merged in. Without this step a setter would alter
        /// DefaultInstance or a message already handed out.
        /// </summary>
        private CreateGameCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            CreateGameCmd original = result;
            result = new CreateGameCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
	public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        protected override CreateGameCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops any in-progress changes without copying; the next setter starts again from an
        /// empty copy.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A shared result can be shared by the clone too; a private result is copied so the two
        /// builders never mutate the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override CreateGameCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.DefaultInstance; }
        }

        /// <summary>
        /// Returns the builder's own message without copying and marks it shared, so later builder
        /// changes trigger PrepareBuilder's copy and leave the returned message unchanged. Required
        /// fields are not checked here.
        /// </summary>
        public override CreateGameCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Other message types fall back to the base merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is CreateGameCmd) {
            return MergeFrom((CreateGameCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Singular fields present in other overwrite this builder's values, deckId is merged field
        /// by field, and custom slots are appended after existing ones rather than replacing them.
        /// </summary>
        public override Builder MergeFrom(CreateGameCmd other) {
          if (other == global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasType) {
            Type = other.Type;
          }
          if (other.HasSubType) {
            SubType = other.SubType;
          }
          if (other.HasDeckId) {
            MergeDeckId(other.DeckId);
          }
          if (other.custom_.Count != 0) {
            result.custom_.Add(other.custom_);
          }
          if (other.HasDraftAllIn) {
            DraftAllIn = other.DraftAllIn;
          }
          return this;
        }

        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Each loop pass reads one tag until the stream ends or an end-group tag is reached.
        /// Fields may repeat: a later scalar wins, and a later deckId merges into the earlier one.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identifies fields by name; the name is mapped
            // to its binary tag so that the switch below handles both forms.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_createGameCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _createGameCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 is never a valid field key, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // Ends this message when it is nested as a group; the enclosing reader continues
                // from there.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.GameType> enumMap = new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.GameType>();
                // The field is set only when ReadEnum reports a value the GameType map recognises;
                // otherwise type keeps its previous state.
                if(input.ReadEnum(ref enumValue, out unknown, enumMap)) {
                  result.type_ = (global::Pelnerix.OMG.Games.Common.GameType) enumValue.Number;
                  result.hasType = true;
                }
                break;
              }
              case 16: {
                // ReadInt32 fills subType_ in place and its return value becomes the has-flag.
                result.hasSubType = input.ReadInt32(ref result.subType_);
                break;
              }
              case 26: {
                // When deckId was already read, the new bytes are merged onto it instead of
                // replacing it, following protobuf rules for repeated embedded messages.
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                if (result.hasDeckId) {
                  subBuilder.MergeFrom(DeckId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial skips the Uuid's required-field check; the whole message is checked
                // later by IsInitialized or BuildParsed.
                DeckId = subBuilder.BuildPartial();
                break;
              }
              case 34: {
                // Appends every slot found for tag 34 to the existing list.
                input.ReadMessageArray(tag, field_name, result.custom_, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.DefaultInstance, extensionRegistry);
                break;
              }
              case 40: {
                result.hasDraftAllIn = input.ReadBool(ref result.draftAllIn_);
                break;
              }
            }
          }
          return this;
        }
        
        public bool HasType {
          get { return result.hasType; }
        }
        public global::Pelnerix.OMG.Games.Common.GameType Type {
          get { return result.Type; }
          set { SetType(value); }
        }
        /// <summary>
        /// Setters call PrepareBuilder first, so they never touch a shared message.
        /// </summary>
        public Builder SetType(global::Pelnerix.OMG.Games.Common.GameType value) {
          PrepareBuilder();
          result.hasType = true;
          result.type_ = value;
          return this;
        }
        public Builder ClearType() {
          PrepareBuilder();
          result.hasType = false;
          result.type_ = global::Pelnerix.OMG.Games.Common.GameType.RANDOM_RANKED;
          return this;
        }
        
        public bool HasSubType {
          get { return result.hasSubType; }
        }
        public int SubType {
          get { return result.SubType; }
          set { SetSubType(value); }
        }
        public Builder SetSubType(int value) {
          PrepareBuilder();
          result.hasSubType = true;
          result.subType_ = value;
          return this;
        }
        public Builder ClearSubType() {
          PrepareBuilder();
          result.hasSubType = false;
          result.subType_ = 0;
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
        /// Null is rejected before any copy is made, so a failed call leaves the builder unchanged.
        /// </summary>
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeckId = true;
          result.deckId_ = value;
          return this;
        }
        public Builder SetDeckId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasDeckId = true;
          // Build, unlike the BuildPartial used during parsing, rejects a Uuid builder whose
          // required fields are missing.
          result.deckId_ = builderForValue.Build();
          return this;
        }
        public Builder MergeDeckId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // Merges field by field only when a real, non-default value is already held; otherwise
          // value replaces it outright, including when the old one was just the shared default.
          if (result.hasDeckId &&
              result.deckId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.deckId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.deckId_).MergeFrom(value).BuildPartial();
          } else {
            result.deckId_ = value;
          }
          result.hasDeckId = true;
          return this;
        }
        public Builder ClearDeckId() {
          PrepareBuilder();
          result.hasDeckId = false;
          result.deckId_ = null;
          return this;
        }
        
        /// <summary>
        /// Reading the list prepares a private copy first, so edits through it change only this
        /// builder's message.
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
        /// <summary>
        /// Index must already exist in the list; this replaces a slot and cannot append one.
        /// </summary>
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_[index] = value;
          return this;
        }
        public Builder SetCustom(int index, global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.custom_[index] = builderForValue.Build();
          return this;
        }
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.custom_.Add(value);
          return this;
        }
        public Builder AddCustom(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.custom_.Add(builderForValue.Build());
          return this;
        }
        /// <summary>
        /// Appends all values after the existing slots.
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
        
        public bool HasDraftAllIn {
          get { return result.hasDraftAllIn; }
        }
        public bool DraftAllIn {
          get { return result.DraftAllIn; }
          set { SetDraftAllIn(value); }
        }
        public Builder SetDraftAllIn(bool value) {
          PrepareBuilder();
          result.hasDraftAllIn = true;
          result.draftAllIn_ = value;
          return this;
        }
        public Builder ClearDraftAllIn() {
          PrepareBuilder();
          result.hasDraftAllIn = false;
          result.draftAllIn_ = false;
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()] 
    public sealed partial class SelectedCustomisationSlot : pb::GeneratedMessageLite<SelectedCustomisationSlot, SelectedCustomisationSlot.Builder> {
      private SelectedCustomisationSlot() { }
      private static readonly SelectedCustomisationSlot defaultInstance = new SelectedCustomisationSlot().MakeReadOnly();
      private static readonly string[] _selectedCustomisationSlotFieldNames;
      private static readonly uint[] _selectedCustomisationSlotFieldTags;
      public static SelectedCustomisationSlot DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override SelectedCustomisationSlot DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override SelectedCustomisationSlot ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return null; }
      }
      
      public const int SlotFieldNumber = 1;
      private bool hasSlot;
      private int slot_;
      public bool HasSlot {
      	get { return hasSlot; }
      }
      public int Slot {
        get { return slot_; }
      }
      
      public const int CustomIdFieldNumber = 2;
      private bool hasCustomId;
      private uint customId_;
      public bool HasCustomId {
      	get { return hasCustomId; }
      }
      [global::System.CLSCompliant(false)]
      public uint CustomId {
        get { return customId_; }
      }

      /// <summary>
      /// Both slot and customId are required, so a slot with either one unset makes the enclosing
      /// CreateGameCmd uninitialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSlot) return false;
          if (!hasCustomId) return false;
          return true;
        }
      }
      
      private int memoizedSerializedSize = -1;
    }
    
  }
  
  #endregion
  
}

#endregion Designer generated code
