/*
 * Defines lite protocol-buffer messages for dungeon state and purchases. There is an empty states
 * request, and a states event with room data (an id and two prices per room), an optional bought
 * room, an intro-video flag and a packed list of finished rooms. There is also a video-flag
 * command and two buy commands, each answered by an event with a success flag and an optional
 * error code. Messages are frozen once built and change only through a nested Builder, which
 * copies the shared default instance on its first write. ParseFrom merges input by wire tag, then
 * calls BuildParsed; WriteTo emits set fields in field-number order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class GamesDungeonPublicProtocol {
    /// <summary>
    /// Holds no descriptor for these lite messages and stays null. Each message's static
    /// constructor reads it only so that touching any message type also runs this class's static
    /// constructor first.
    /// </summary>
    internal static readonly object Descriptor;
    
    /// <summary>
    /// No extensions are declared for these messages, so there is nothing to add to the registry.
    /// Callers can still register every protocol class the same way.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    
    /// <summary>
    /// Assigning Descriptor here is the work that the message classes' static constructors force by
    /// reading the field. C# runs this constructor before the first access to any static field of
    /// the class.
    /// </summary>
    static GamesDungeonPublicProtocol() {
      Descriptor = null;
    }
    
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class GetDungeonStatesCmd : pb::GeneratedMessageLite<GetDungeonStatesCmd, GetDungeonStatesCmd.Builder> {
    /// <summary>
    /// GetDungeonStatesCmd has no fields, so its encoded form is zero bytes. Only the type and this
    /// id tell a receiver what was sent. MessageId returns this constant for every instance,
    /// including the default one.
    /// </summary>
    public const string _messageId = "a7c1423d-06f0-4fc4-81a5-e1a5d4d7189b";
    /// <summary>
    /// Shared frozen instance that every new builder starts from. Builder.MergeFrom compares
    /// against it by reference to skip merging. It must never be handed out mutable, hence
    /// MakeReadOnly at creation.
    /// </summary>
    private static readonly GetDungeonStatesCmd defaultInstance = new GetDungeonStatesCmd().MakeReadOnly();
    /// <summary>
    /// Both lookup arrays are empty because there are no fields. Array.BinarySearch therefore
    /// returns a negative value for any field name, and the parser treats every named field as
    /// unknown.
    /// </summary>
    private static readonly string[] _getDungeonStatesCmdFieldNames = new string[] {  };
    private static readonly uint[] _getDungeonStatesCmdFieldTags = new uint[] {  };
    
    private GetDungeonStatesCmd() { }
    
    public static GetDungeonStatesCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetDungeonStatesCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override GetDungeonStatesCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// There are no fields to write, so nothing reaches the output. Reading SerializedSize still
    /// fills the cached size, as the other messages here do before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Caches the encoded size, with -1 meaning not yet computed. For this field-less message the
    /// computed value is always 0, stored on first read and returned from then on.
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
    /// The hash depends only on the runtime type, so every instance hashes alike. This agrees with
    /// Equals treating any two instances of this type as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// With no fields to compare, any non-null GetDungeonStatesCmd equals this one. Null and other
    /// types fail the as-cast and return false.
    /// </summary>
    public override bool Equals(object obj) {
      GetDungeonStatesCmd other = obj as GetDungeonStatesCmd;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    /// <summary>
    /// Every ParseFrom overload follows the same path. A fresh builder starts from the default
    /// instance, MergeFrom consumes the input by tag, and the base library's BuildParsed finishes
    /// the message and checks IsInitialized. The registry overloads only pass extensions through.
    /// </summary>
    public static GetDungeonStatesCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a varint length prefix and then exactly that many bytes. This
    /// lets several messages be read one after another from the same stream.
    /// </summary>
    public static GetDungeonStatesCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetDungeonStatesCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields to freeze here. It returns the same instance so BuildPartial
    /// can hand it out as finished.
    /// </summary>
    private GetDungeonStatesCmd MakeReadOnly() {
      return this;
    }
    
    /// <summary>
    /// ToBuilder shares this instance with the new builder without copying. The builder copies it
    /// only when a change is first made, so the original message stays unchanged.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetDungeonStatesCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<GetDungeonStatesCmd, Builder> {
      /// <summary>
      /// True while result is a shared instance that must not be written: the default, a prototype
      /// or an already built message. PrepareBuilder clears it after making a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private GetDungeonStatesCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// Starts from the shared default instance rather than allocating. A builder that is built
      /// without any change therefore returns DefaultInstance itself.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype). The prototype is shared, not copied, until
      /// the first change.
      /// </summary>
      internal Builder(GetDungeonStatesCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that each mutator calls first. When result is shared, it swaps in a
      /// fresh instance, clears the flag and merges the old one in. The flag must be cleared before
      /// MergeFrom, which calls PrepareBuilder again and would otherwise repeat the copy. Merging
      /// the default instance returns at once.
      /// </summary>
      private GetDungeonStatesCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          GetDungeonStatesCmd original = result;
          result = new GetDungeonStatesCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override GetDungeonStatesCmd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets to the shared default without touching the previous result, which BuildPartial may
      /// already have returned to a caller.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again at no cost. A private one is copied by merging, so the
      /// clone and this builder never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override GetDungeonStatesCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.GetDungeonStatesCmd.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks the current result as shared and freezes its lists, then returns it. Any later
      /// change on this builder goes through PrepareBuilder and copies first, so the returned
      /// message does not change. Two calls with no change in between return the same instance.
      /// </summary>
      public override GetDungeonStatesCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Input of the same type goes to the typed overload. Anything else is handed to the base
      /// class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetDungeonStatesCmd) {
          return MergeFrom((GetDungeonStatesCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only the shared default instance is skipped. Otherwise PrepareBuilder still runs so that
      /// result becomes this builder's own copy, though there are no fields to take over.
      /// </summary>
      public override Builder MergeFrom(GetDungeonStatesCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.GetDungeonStatesCmd.DefaultInstance) return this;
        PrepareBuilder();
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag reports the end of input, dispatching each to a field case. This
      /// message has no cases, so every field is consumed as unknown. PrepareBuilder runs first so
      /// anything parsed lands in a private copy.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input identified the field by name. The name is
          // looked up in the sorted name array and mapped to the matching wire tag, so the switch
          // below can handle it like a numbered field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_getDungeonStatesCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _getDungeonStatesCmdFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A real wire tag is never 0. A 0 left after the name lookup therefore means
              // malformed input, and parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was nested as a group. The merge
              // returns, and the caller continues with the enclosing message.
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
    /// <summary>
    /// Reading the outer class's static Descriptor makes C# run that class's static constructor
    /// before this type is used. The comparison's result is discarded.
    /// </summary>
    static GetDungeonStatesCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DungeonStatesEvent : pb::GeneratedMessageLite<DungeonStatesEvent, DungeonStatesEvent.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every DungeonStatesEvent, including the default instance.
    /// </summary>
    public const string _messageId = "1ff28248-972b-49bc-b553-8d1500d22546";
    private static readonly DungeonStatesEvent defaultInstance = new DungeonStatesEvent().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal order because the parser finds them with Array.BinarySearch. The
    /// tags array is parallel, so index i of one belongs to index i of the other. Reordering one
    /// without the other would map names to the wrong fields.
    /// </summary>
    private static readonly string[] _dungeonStatesEventFieldNames = new string[] { "boughtRoomId", "introVideoSeen", "roomsData", "roomsDone" };
    /// <summary>
    /// Each tag is field number times 8 plus wire type. roomsData is field 1 length-delimited,
    /// 1×8+2 = 10; boughtRoomId is 2×8+0 = 16; introVideoSeen is 3×8+0 = 24. roomsDone is field 4
    /// packed, so 4×8+2 = 34.
    /// </summary>
    private static readonly uint[] _dungeonStatesEventFieldTags = new uint[] { 16, 24, 10, 34 };
    
    private DungeonStatesEvent() { }
    
    public static DungeonStatesEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DungeonStatesEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DungeonStatesEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int RoomsDataFieldNumber = 1;
    /// <summary>
    /// The has-flag, not the value, decides whether the field is written, hashed, compared and
    /// merged. A null roomsData_ with the flag clear reads back as the default RoomsData.
    /// </summary>
    private bool hasRoomsData;
    private global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData roomsData_;
    public bool HasRoomsData {
      get { return hasRoomsData; }
    }
    /// <summary>
    /// Never returns null. An unset or cleared field falls back to RoomsData.DefaultInstance, which
    /// has no rooms.
    /// </summary>
    public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData RoomsData {
      get { return roomsData_ ?? global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.DefaultInstance; }
    }
    
    public const int BoughtRoomIdFieldNumber = 2;
    private bool hasBoughtRoomId;
    /// <summary>
    /// Optional. When hasBoughtRoomId is false the getter returns 0, which cannot be told apart
    /// from a real id of 0 without checking HasBoughtRoomId.
    /// </summary>
    private uint boughtRoomId_;
    public bool HasBoughtRoomId {
      get { return hasBoughtRoomId; }
    }
    [global::System.CLSCompliant(false)]
    public uint BoughtRoomId {
      get { return boughtRoomId_; }
    }
    
    public const int IntroVideoSeenFieldNumber = 3;
    private bool hasIntroVideoSeen;
    /// <summary>
    /// Required by IsInitialized even though false is also its default. The event is incomplete
    /// until a value, true or false, has been set or parsed.
    /// </summary>
    private bool introVideoSeen_;
    public bool HasIntroVideoSeen {
      get { return hasIntroVideoSeen; }
    }
    public bool IntroVideoSeen {
      get { return introVideoSeen_; }
    }
    
    public const int RoomsDoneFieldNumber = 4;
    /// <summary>
    /// Byte count of the packed roomsDone payload, without tag or length prefix. SerializedSize
    /// sets it and WriteTo passes it as the packed length, so SerializedSize must be computed
    /// before the list is written.
    /// </summary>
    private int roomsDoneMemoizedSerializedSize;
    /// <summary>
    /// Keeps values in the order added or parsed, duplicates included. It is mutable only while a
    /// builder owns it, and MakeReadOnly freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> roomsDone_ = new pbc::PopsicleList<uint>();
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> RoomsDoneList {
      // Wraps the list in a read-only view, so callers of a built message cannot add or remove
      // entries through it.
      get { return pbc::Lists.AsReadOnly(roomsDone_); }
    }
    public int RoomsDoneCount {
      get { return roomsDone_.Count; }
    }
    [global::System.CLSCompliant(false)]
    public uint GetRoomsDone(int index) {
      return roomsDone_[index];
    }
    
    /// <summary>
    /// roomsData and introVideoSeen are required, and every nested room must itself be complete;
    /// boughtRoomId and roomsDone may be absent. RoomsData is read through the getter, so when
    /// hasRoomsData is true the check reaches each Room's three required fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasRoomsData) return false;
        if (!hasIntroVideoSeen) return false;
        if (!RoomsData.IsInitialized) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in field-number order, each only when set. The list is written only when
    /// non-empty, because an empty packed field would still cost a tag and a zero length.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This read computes the size and, through it, roomsDoneMemoizedSerializedSize. The packed
      // write below needs that value as its length prefix.
      int size = SerializedSize;
      string[] field_names = _dungeonStatesEventFieldNames;
      if (hasRoomsData) {
        // field_names is the sorted name array, so index 2 is "roomsData". The indexes here follow
        // that sorted order, not the field numbers.
        output.WriteMessage(1, field_names[2], RoomsData);
      }
      if (hasBoughtRoomId) {
        output.WriteUInt32(2, field_names[0], BoughtRoomId);
      }
      if (hasIntroVideoSeen) {
        output.WriteBool(3, field_names[1], IntroVideoSeen);
      }
      if (roomsDone_.Count > 0) {
        // Writes tag 34 once, then the payload length taken from roomsDoneMemoizedSerializedSize,
        // then each value as a varint.
        output.WritePackedUInt32Array(4, field_names[3], roomsDoneMemoizedSerializedSize, roomsDone_);
      }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds tag plus value bytes for each set field and caches the total. For example: a RoomsData
    /// whose one room encodes in 7 bytes costs 1+1+9 = 11, boughtRoomId 5 costs 2, introVideoSeen
    /// costs 2, and roomsDone [1, 300] costs 5. The total is 20.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasRoomsData) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, RoomsData);
        }
        if (hasBoughtRoomId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(2, BoughtRoomId);
        }
        if (hasIntroVideoSeen) {
          size += pb::CodedOutputStream.ComputeBoolSize(3, IntroVideoSeen);
        }
        {
          // The packed list costs its payload plus, when non-empty, one tag byte (34 fits in one
          // byte) and the varint length. For [1, 300] the payload is 1 + 2 = 3, plus 1 + 1, giving
          // 5 bytes. An empty list adds 0 and writes nothing.
          int dataSize = 0;
          foreach (uint element in RoomsDoneList) {
            dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
          }
          size += dataSize;
          if (roomsDone_.Count != 0) {
            size += 1 + pb::CodedOutputStream.ComputeInt32SizeNoTag(dataSize);
          }
          roomsDoneMemoizedSerializedSize = dataSize;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // XOR-combines the type hash with each set field. roomsData_ is only dereferenced when its
      // flag is set, since a cleared field holds null.
      if (hasRoomsData) hash ^= roomsData_.GetHashCode();
      if (hasBoughtRoomId) hash ^= boughtRoomId_.GetHashCode();
      if (hasIntroVideoSeen) hash ^= introVideoSeen_.GetHashCode();
      // XOR makes the list hash independent of order and lets equal values cancel, so [7, 7]
      // hashes like an empty list. Equals still tells such lists apart.
      foreach(uint i in roomsDone_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DungeonStatesEvent other = obj as DungeonStatesEvent;
      if (other == null) return false;
      // Two messages are equal only if the same fields are set and the set fields hold equal
      // values. An unset field on both sides counts as equal, whatever value is stored behind it.
      if (hasRoomsData != other.hasRoomsData || (hasRoomsData && !roomsData_.Equals(other.roomsData_))) return false;
      if (hasBoughtRoomId != other.hasBoughtRoomId || (hasBoughtRoomId && !boughtRoomId_.Equals(other.boughtRoomId_))) return false;
      if (hasIntroVideoSeen != other.hasIntroVideoSeen || (hasIntroVideoSeen && !introVideoSeen_.Equals(other.introVideoSeen_))) return false;
      // roomsDone is compared by length and then element by element, so order matters: [1, 2]
      // differs from [2, 1].
      if(roomsDone_.Count != other.roomsDone_.Count) return false;
      for(int ix=0; ix < roomsDone_.Count; ix++)
        if(!roomsDone_[ix].Equals(other.roomsDone_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Prints fields by their proto names. The has-flag lets the printer skip fields that are not
    /// set; the list overload handles roomsDone.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("roomsData", hasRoomsData, roomsData_, writer);
      PrintField("boughtRoomId", hasBoughtRoomId, boughtRoomId_, writer);
      PrintField("introVideoSeen", hasIntroVideoSeen, introVideoSeen_, writer);
      PrintField("roomsDone", roomsDone_, writer);
    }
    
    public static DungeonStatesEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonStatesEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DungeonStatesEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonStatesEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezing the list is what keeps a built message unchanged. The builder sees the shared flag
    /// afterwards and copies the list before any further add.
    /// </summary>
    private DungeonStatesEvent MakeReadOnly() {
      roomsDone_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DungeonStatesEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class RoomsData : pb::GeneratedMessageLite<RoomsData, RoomsData.Builder> {
        /// <summary>
        /// RoomsData wraps a repeated list of rooms. Its MessageId returns null, and it travels
        /// only inside DungeonStatesEvent as field 1.
        /// </summary>
        private static readonly RoomsData defaultInstance = new RoomsData().MakeReadOnly();
        /// <summary>
        /// One repeated field, rooms: field 1, length-delimited, tag 1×8+2 = 10.
        /// </summary>
        private static readonly string[] _roomsDataFieldNames = new string[] { "rooms" };
        private static readonly uint[] _roomsDataFieldTags = new uint[] { 10 };
        
        private RoomsData() { }
        
        public static RoomsData DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override RoomsData DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override RoomsData ThisMessage {
          get { return this; }
        }
        
        public override string MessageId {
          get { return null; }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static partial class Types {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Room : pb::GeneratedMessageLite<Room, Room.Builder> {
          /// <summary>
          /// Room holds three required unsigned fields, an id and two prices, and its MessageId is
          /// null. It appears only inside RoomsData's list.
          /// </summary>
          private static readonly Room defaultInstance = new Room().MakeReadOnly();
          /// <summary>
          /// Sorted by name for BinarySearch, so the order runs opposite to the field numbers.
          /// cardsCostInKamas is field 3 (tag 24), costInKamas field 2 (tag 16), roomId field 1
          /// (tag 8), all varints.
          /// </summary>
          private static readonly string[] _roomFieldNames = new string[] { "cardsCostInKamas", "costInKamas", "roomId" };
          private static readonly uint[] _roomFieldTags = new uint[] { 24, 16, 8 };
          
          private Room() { }
          
          public static Room DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override Room DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override Room ThisMessage {
            get { return this; }
          }
          
          public override string MessageId {
            get { return null; }
          }
          
          public const int RoomIdFieldNumber = 1;
          private bool hasRoomId;
          /// <summary>
          /// Unsigned 32-bit value encoded as a varint. 0 is both the default and what ClearRoomId
          /// stores.
          /// </summary>
          private uint roomId_;
          public bool HasRoomId {
            get { return hasRoomId; }
          }
          [global::System.CLSCompliant(false)]
          public uint RoomId {
            get { return roomId_; }
          }
          
          public const int CostInKamasFieldNumber = 2;
          private bool hasCostInKamas;
          private uint costInKamas_;
          public bool HasCostInKamas {
            get { return hasCostInKamas; }
          }
          [global::System.CLSCompliant(false)]
          public uint CostInKamas {
            get { return costInKamas_; }
          }
          
          public const int CardsCostInKamasFieldNumber = 3;
          private bool hasCardsCostInKamas;
          private uint cardsCostInKamas_;
          public bool HasCardsCostInKamas {
            get { return hasCardsCostInKamas; }
          }
          [global::System.CLSCompliant(false)]
          public uint CardsCostInKamas {
            get { return cardsCostInKamas_; }
          }
          
          /// <summary>
          /// All three fields are required. A room missing any of them fails here and, through
          /// RoomsData and DungeonStatesEvent, makes the whole event incomplete.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasRoomId) return false;
              if (!hasCostInKamas) return false;
              if (!hasCardsCostInKamas) return false;
              return true;
            }
          }
          
          /// <summary>
          /// Writes roomId, costInKamas and cardsCostInKamas in field order. Indexes 2, 1 and 0
          /// pick their names from the sorted array.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _roomFieldNames;
            if (hasRoomId) {
              output.WriteUInt32(1, field_names[2], RoomId);
            }
            if (hasCostInKamas) {
              output.WriteUInt32(2, field_names[1], CostInKamas);
            }
            if (hasCardsCostInKamas) {
              output.WriteUInt32(3, field_names[0], CardsCostInKamas);
            }
          }
          
          private int memoizedSerializedSize = -1;
          /// <summary>
          /// Each set field costs one tag byte plus its varint. Example: roomId 5 is 2 bytes,
          /// costInKamas 300 is 1 + 2 = 3, and cardsCostInKamas 0 is 2, giving 7. The result is
          /// cached in memoizedSerializedSize.
          /// </summary>
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasRoomId) {
                size += pb::CodedOutputStream.ComputeUInt32Size(1, RoomId);
              }
              if (hasCostInKamas) {
                size += pb::CodedOutputStream.ComputeUInt32Size(2, CostInKamas);
              }
              if (hasCardsCostInKamas) {
                size += pb::CodedOutputStream.ComputeUInt32Size(3, CardsCostInKamas);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasRoomId) hash ^= roomId_.GetHashCode();
            if (hasCostInKamas) hash ^= costInKamas_.GetHashCode();
            if (hasCardsCostInKamas) hash ^= cardsCostInKamas_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Compares presence, then value, field by field and returns false at the first
          /// difference. Two rooms with all three fields set and equal are equal.
          /// </summary>
          public override bool Equals(object obj) {
            Room other = obj as Room;
            if (other == null) return false;
            if (hasRoomId != other.hasRoomId || (hasRoomId && !roomId_.Equals(other.roomId_))) return false;
            if (hasCostInKamas != other.hasCostInKamas || (hasCostInKamas && !costInKamas_.Equals(other.costInKamas_))) return false;
            if (hasCardsCostInKamas != other.hasCardsCostInKamas || (hasCardsCostInKamas && !cardsCostInKamas_.Equals(other.cardsCostInKamas_))) return false;
            return true;
          }
          
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("roomId", hasRoomId, roomId_, writer);
            PrintField("costInKamas", hasCostInKamas, costInKamas_, writer);
            PrintField("cardsCostInKamas", hasCardsCostInKamas, cardsCostInKamas_, writer);
          }
          
          public static Room ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static Room ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static Room ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
          }
          public static Room ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
          }
          public static Room ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static Room ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          public static Room ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
          }
          public static Room ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
          }
          public static Room ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
          }
          public static Room ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
          }
          /// <summary>
          /// Room has no lists, so there is nothing to freeze. The same instance is returned as
          /// finished.
          /// </summary>
          private Room MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(Room prototype) {
            return new Builder(prototype);
          }
          
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Room, Builder> {
            private bool resultIsReadOnly;
            private Room result;
            
            protected override Builder ThisBuilder {
              get { return this; }
            }
            
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(Room cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Same copy-on-write as the other builders. The copy starts as a new Room with every
            /// flag unset, and the merge then copies over only the fields set on the shared
            /// original.
            /// </summary>
            private Room PrepareBuilder() {
              if (resultIsReadOnly) {
                Room original = result;
                result = new Room();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override Room MessageBeingBuilt {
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
            
            public override Room DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room.DefaultInstance; }
            }
            
            public override Room BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Room) {
                return MergeFrom((Room) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Copies only the fields set on other, overwriting this builder's values; fields unset
            /// on other keep their current values. Example: a builder with roomId 4 and cost 10,
            /// merged with an other that has only cost 20, ends with roomId 4 and cost 20.
            /// </summary>
            public override Builder MergeFrom(Room other) {
              if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasRoomId) {
                RoomId = other.RoomId;
              }
              if (other.HasCostInKamas) {
                CostInKamas = other.CostInKamas;
              }
              if (other.HasCardsCostInKamas) {
                CardsCostInKamas = other.CardsCostInKamas;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Parses varint fields by tag into the private result. A repeated tag overwrites the
            /// earlier value, and unknown tags are consumed and dropped from the typed fields.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_roomFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _roomFieldTags[field_ordinal];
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
                  // Tags 8, 16 and 24 are fields 1, 2 and 3 with wire type 0. The default case
                  // appears before them, but C# switch order does not matter, so only unmatched
                  // tags reach it. Each ReadUInt32 result becomes the has-flag.
                  case 8: {
                    result.hasRoomId = input.ReadUInt32(ref result.roomId_);
                    break;
                  }
                  case 16: {
                    result.hasCostInKamas = input.ReadUInt32(ref result.costInKamas_);
                    break;
                  }
                  case 24: {
                    result.hasCardsCostInKamas = input.ReadUInt32(ref result.cardsCostInKamas_);
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            public bool HasRoomId {
              get { return result.hasRoomId; }
            }
            [global::System.CLSCompliant(false)]
            public uint RoomId {
              get { return result.RoomId; }
              set { SetRoomId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetRoomId(uint value) {
              PrepareBuilder();
              result.hasRoomId = true;
              result.roomId_ = value;
              return this;
            }
            /// <summary>
            /// Clearing unsets the flag and zeroes the value. The room then fails IsInitialized
            /// until roomId is set again.
            /// </summary>
            public Builder ClearRoomId() {
              PrepareBuilder();
              result.hasRoomId = false;
              result.roomId_ = 0;
              return this;
            }
            
            public bool HasCostInKamas {
              get { return result.hasCostInKamas; }
            }
            [global::System.CLSCompliant(false)]
            public uint CostInKamas {
              get { return result.CostInKamas; }
              set { SetCostInKamas(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetCostInKamas(uint value) {
              PrepareBuilder();
              result.hasCostInKamas = true;
              result.costInKamas_ = value;
              return this;
            }
            public Builder ClearCostInKamas() {
              PrepareBuilder();
              result.hasCostInKamas = false;
              result.costInKamas_ = 0;
              return this;
            }
            
            public bool HasCardsCostInKamas {
              get { return result.hasCardsCostInKamas; }
            }
            [global::System.CLSCompliant(false)]
            public uint CardsCostInKamas {
              get { return result.CardsCostInKamas; }
              set { SetCardsCostInKamas(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetCardsCostInKamas(uint value) {
              PrepareBuilder();
              result.hasCardsCostInKamas = true;
              result.cardsCostInKamas_ = value;
              return this;
            }
            public Builder ClearCardsCostInKamas() {
              PrepareBuilder();
              result.hasCardsCostInKamas = false;
              result.cardsCostInKamas_ = 0;
              return this;
            }
          }
          /// <summary>
          /// Forces the outer class's static constructor to run first by reading its Descriptor;
          /// the result is discarded.
          /// </summary>
          static Room() {
            object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
          }
        }
        }
        
        /// <summary>
        /// Rooms keep the order in which they were added or parsed. The list belongs to this
        /// message and is frozen by MakeReadOnly when built.
        /// </summary>
        public const int RoomsFieldNumber = 1;
        private pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room> rooms_ = new pbc::PopsicleList<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room>();
        /// <summary>
        /// Returns the list object itself. On a built message MakeReadOnly has already frozen it,
        /// while a builder reaches it only after PrepareBuilder has made its own copy.
        /// </summary>
        public scg::IList<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room> RoomsList {
          get { return rooms_; }
        }
        public int RoomsCount {
          get { return rooms_.Count; }
        }
        public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room GetRooms(int index) {
          return rooms_[index];
        }
        
        /// <summary>
        /// An empty list is complete. Otherwise every room must have all three of its required
        /// fields.
        /// </summary>
        public override bool IsInitialized {
          get {
            foreach (Types.Room i in RoomsList)
              if (!i.IsInitialized) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Each room is written as its own field-1 record (tag 10, length, body), not packed.
        /// Nothing is written for an empty list.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _roomsDataFieldNames;
          if (rooms_.Count > 0) {
            output.WriteMessageArray(1, field_names[0], rooms_);
          }
        }
        
        private int memoizedSerializedSize = -1;
        /// <summary>
        /// Sums, for each room, the tag byte, the length varint and the body. One room of 7 bytes
        /// costs 1 + 1 + 7 = 9, two such rooms cost 18, and an empty list gives 0.
        /// </summary>
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            
            size = 0;
            foreach (Types.Room element in RoomsList) {
              size += pb::CodedOutputStream.ComputeMessageSize(1, element);
            }
            memoizedSerializedSize = size;
            return size;
          }
        }
        
        /// <summary>
        /// XOR over the rooms is independent of order and lets duplicates cancel. Equals, below,
        /// compares in order.
        /// </summary>
        public override int GetHashCode() {
          int hash = GetType().GetHashCode();
          foreach(Types.Room i in rooms_)
            hash ^= i.GetHashCode();
          return hash;
        }
        
        /// <summary>
        /// Equal when both lists have the same length and the rooms match pairwise in order.
        /// </summary>
        public override bool Equals(object obj) {
          RoomsData other = obj as RoomsData;
          if (other == null) return false;
          if(rooms_.Count != other.rooms_.Count) return false;
          for(int ix=0; ix < rooms_.Count; ix++)
            if(!rooms_[ix].Equals(other.rooms_[ix])) return false;
          return true;
        }
        
        public override void PrintTo(global::System.IO.TextWriter writer) {
          PrintField("rooms", rooms_, writer);
        }
        
        public static RoomsData ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static RoomsData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static RoomsData ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static RoomsData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static RoomsData ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static RoomsData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static RoomsData ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static RoomsData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static RoomsData ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static RoomsData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes the rooms list so the built RoomsData cannot change. A builder holding it will
        /// copy before the next edit.
        /// </summary>
        private RoomsData MakeReadOnly() {
          rooms_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(RoomsData prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilderLite<RoomsData, Builder> {
          private bool resultIsReadOnly;
          private RoomsData result;
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(RoomsData cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Copy-on-write for RoomsData. The merge of the shared original appends its rooms into
          /// the fresh instance's empty list, so the copy holds the same rooms in the same order.
          /// </summary>
          private RoomsData PrepareBuilder() {
            if (resultIsReadOnly) {
              RoomsData original = result;
              result = new RoomsData();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override RoomsData MessageBeingBuilt {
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
          
          public override RoomsData DefaultInstanceForType {
            get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.DefaultInstance; }
          }
          
          public override RoomsData BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          public override Builder MergeFrom(pb::IMessageLite other) {
            if (other is RoomsData) {
              return MergeFrom((RoomsData) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Appends other's rooms after this builder's, keeping duplicates: merging [A] into [A,
          /// B] gives [A, B, A].
          /// </summary>
          public override Builder MergeFrom(RoomsData other) {
            if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.DefaultInstance) return this;
            PrepareBuilder();
            if (other.rooms_.Count != 0) {
              result.rooms_.Add(other.rooms_);
            }
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tags until the input ends. Every occurrence of tag 10 adds rooms, so rooms split
          /// across several records in the input all end up in one list.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_roomsDataFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _roomsDataFieldTags[field_ordinal];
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
                  // Each tag-10 record is one room. ReadMessageArray parses it with
                  // Room.DefaultInstance as the prototype and appends it, so rooms keep their
                  // arrival order.
                  input.ReadMessageArray(tag, field_name, result.rooms_, global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room.DefaultInstance, extensionRegistry);
                  break;
                }
              }
            }
            
            return this;
          }
          
          
          /// <summary>
          /// PrepareBuilder runs first, so the returned list belongs to this builder, not to a
          /// shared or built message. Edits through it change what the next build returns.
          /// </summary>
          public pbc::IPopsicleList<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room> RoomsList {
            get { return PrepareBuilder().rooms_; }
          }
          /// <summary>
          /// Read-only accessors go straight to result without copying, since reading a shared
          /// instance changes nothing.
          /// </summary>
          public int RoomsCount {
            get { return result.RoomsCount; }
          }
          public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room GetRooms(int index) {
            return result.GetRooms(index);
          }
          /// <summary>
          /// Replaces the room at index in place. Null is rejected before PrepareBuilder, and index
          /// must lie within the current count.
          /// </summary>
          public Builder SetRooms(int index, global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rooms_[index] = value;
            return this;
          }
          /// <summary>
          /// Stores builderForValue.Build(), the sub-builder's finished room, not the sub-builder
          /// itself.
          /// </summary>
          public Builder SetRooms(int index, global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.rooms_[index] = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// Appends at the end after the null check. The same room object may be added more than
          /// once.
          /// </summary>
          public Builder AddRooms(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.rooms_.Add(value);
            return this;
          }
          public Builder AddRooms(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.rooms_.Add(builderForValue.Build());
            return this;
          }
          /// <summary>
          /// Appends every room from values, in order, after the existing ones.
          /// </summary>
          public Builder AddRangeRooms(scg::IEnumerable<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Types.Room> values) {
            PrepareBuilder();
            result.rooms_.Add(values);
            return this;
          }
          /// <summary>
          /// Empties the private copy only. Messages built earlier keep their rooms, because their
          /// lists were frozen and this builder copied before clearing.
          /// </summary>
          public Builder ClearRooms() {
            PrepareBuilder();
            result.rooms_.Clear();
            return this;
          }
        }
        /// <summary>
        /// Forces the outer class's static constructor to run before RoomsData is used; the
        /// comparison result is discarded.
        /// </summary>
        static RoomsData() {
          object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
        }
      }
      
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonStatesEvent, Builder> {
      private bool resultIsReadOnly;
      private DungeonStatesEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DungeonStatesEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write for the event. The merge of the original copies roomsData by reference, the
      /// two flags and their values, and appends roomsDone. The new result therefore starts with
      /// the same content as the shared one.
      /// </summary>
      private DungeonStatesEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          DungeonStatesEvent original = result;
          result = new DungeonStatesEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DungeonStatesEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result without changing it and returns to the shared default. Messages
      /// built earlier stay valid.
      /// </summary>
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
      
      public override DungeonStatesEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// After this the result and its roomsDone list are frozen. Setting any field afterwards
      /// copies again, so the returned event stays as it was.
      /// </summary>
      public override DungeonStatesEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DungeonStatesEvent) {
          return MergeFrom((DungeonStatesEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules differ by field. roomsData is merged recursively through MergeRoomsData, so
      /// rooms are appended; boughtRoomId and introVideoSeen are overwritten when set on other;
      /// roomsDone is appended. Example: builder roomsDone [1, 2] merged with [2, 3] gives [1, 2,
      /// 2, 3].
      /// </summary>
      public override Builder MergeFrom(DungeonStatesEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRoomsData) {
          MergeRoomsData(other.RoomsData);
        }
        if (other.HasBoughtRoomId) {
          BoughtRoomId = other.BoughtRoomId;
        }
        if (other.HasIntroVideoSeen) {
          IntroVideoSeen = other.IntroVideoSeen;
        }
        if (other.roomsDone_.Count != 0) {
          result.roomsDone_.Add(other.roomsDone_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Parses into the private result by tag. Unknown tags are consumed, tag 0 throws, and an
      /// end-group tag ends this message early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dungeonStatesEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dungeonStatesEventFieldTags[field_ordinal];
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
              // A repeated field-1 record is merged into the existing RoomsData rather than
              // replacing it. The sub-builder is seeded with the current value, the new bytes are
              // read into it, and the combined result is stored through the RoomsData setter,
              // which also sets hasRoomsData.
              global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Builder subBuilder = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.CreateBuilder();
              if (result.hasRoomsData) {
                subBuilder.MergeFrom(RoomsData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RoomsData = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadUInt32 and ReadBool return whether a value was read, and that result becomes
              // the has-flag for the field.
              result.hasBoughtRoomId = input.ReadUInt32(ref result.boughtRoomId_);
              break;
            }
            case 24: {
              result.hasIntroVideoSeen = input.ReadBool(ref result.introVideoSeen_);
              break;
            }
            // Accepts roomsDone both packed (tag 34, one length-prefixed run) and unpacked (tag
            // 32, one value per tag); ReadUInt32Array appends in either case. Only tag 34 is
            // reachable through the name lookup.
            case 32:
            case 34: {
              input.ReadUInt32Array(tag, field_name, result.roomsDone_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      /// <summary>
      /// Reads result directly without copying, since no write happens.
      /// </summary>
      public bool HasRoomsData {
        get { return result.hasRoomsData; }
      }
      public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData RoomsData {
        get { return result.RoomsData; }
        set { SetRoomsData(value); }
      }
      /// <summary>
      /// Replaces roomsData outright, unlike MergeRoomsData. Null is rejected before any copy is
      /// made.
      /// </summary>
      public Builder SetRoomsData(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRoomsData = true;
        result.roomsData_ = value;
        return this;
      }
      /// <summary>
      /// Stores the finished message from builderForValue.Build() and marks the field set.
      /// </summary>
      public Builder SetRoomsData(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRoomsData = true;
        result.roomsData_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default roomsData is already set, the two are merged through a RoomsData
      /// builder, with the rooms from value appended after the existing ones. Otherwise value is
      /// stored as is. Either way hasRoomsData becomes true.
      /// </summary>
      public Builder MergeRoomsData(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRoomsData &&
            result.roomsData_ != global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.DefaultInstance) {
          result.roomsData_ = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonStatesEvent.Types.RoomsData.CreateBuilder(result.roomsData_).MergeFrom(value).BuildPartial();
        } else {
          result.roomsData_ = value;
        }
        result.hasRoomsData = true;
        return this;
      }
      /// <summary>
      /// Stores null with the flag cleared. The getter then returns the default RoomsData, and
      /// IsInitialized becomes false because roomsData is required.
      /// </summary>
      public Builder ClearRoomsData() {
        PrepareBuilder();
        result.hasRoomsData = false;
        result.roomsData_ = null;
        return this;
      }
      
      public bool HasBoughtRoomId {
        get { return result.hasBoughtRoomId; }
      }
      [global::System.CLSCompliant(false)]
      public uint BoughtRoomId {
        get { return result.BoughtRoomId; }
        set { SetBoughtRoomId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetBoughtRoomId(uint value) {
        PrepareBuilder();
        result.hasBoughtRoomId = true;
        result.boughtRoomId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing stores 0 and unsets the flag. The field is optional, so IsInitialized is
      /// unaffected.
      /// </summary>
      public Builder ClearBoughtRoomId() {
        PrepareBuilder();
        result.hasBoughtRoomId = false;
        result.boughtRoomId_ = 0;
        return this;
      }
      
      public bool HasIntroVideoSeen {
        get { return result.hasIntroVideoSeen; }
      }
      public bool IntroVideoSeen {
        get { return result.IntroVideoSeen; }
        set { SetIntroVideoSeen(value); }
      }
      public Builder SetIntroVideoSeen(bool value) {
        PrepareBuilder();
        result.hasIntroVideoSeen = true;
        result.introVideoSeen_ = value;
        return this;
      }
      /// <summary>
      /// introVideoSeen is required. After clearing, the event stays incomplete until the field is
      /// set again, even to false.
      /// </summary>
      public Builder ClearIntroVideoSeen() {
        PrepareBuilder();
        result.hasIntroVideoSeen = false;
        result.introVideoSeen_ = false;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's own list after copy-on-write. Unlike the message's RoomsDoneList,
      /// this one is writable.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> RoomsDoneList {
        get { return PrepareBuilder().roomsDone_; }
      }
      public int RoomsDoneCount {
        get { return result.RoomsDoneCount; }
      }
      [global::System.CLSCompliant(false)]
      public uint GetRoomsDone(int index) {
        return result.GetRoomsDone(index);
      }
      /// <summary>
      /// Overwrites the value at index in the private copy; index must be within the current count.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetRoomsDone(int index, uint value) {
        PrepareBuilder();
        result.roomsDone_[index] = value;
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRoomsDone(uint value) {
        PrepareBuilder();
        result.roomsDone_.Add(value);
        return this;
      }
      [global::System.CLSCompliant(false)]
      public Builder AddRangeRoomsDone(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.roomsDone_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy. Events built earlier keep their frozen lists.
      /// </summary>
      public Builder ClearRoomsDone() {
        PrepareBuilder();
        result.roomsDone_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading Descriptor runs the outer static constructor before this type is used; the result is
    /// discarded.
    /// </summary>
    static DungeonStatesEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MarkDungeonVideoAsSeenCmd : pb::GeneratedMessageLite<MarkDungeonVideoAsSeenCmd, MarkDungeonVideoAsSeenCmd.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every MarkDungeonVideoAsSeenCmd.
    /// </summary>
    public const string _messageId = "fd359840-865d-4211-a575-4b4a5b7e2dba";
    private static readonly MarkDungeonVideoAsSeenCmd defaultInstance = new MarkDungeonVideoAsSeenCmd().MakeReadOnly();
    /// <summary>
    /// One field, seen: field 1, varint, tag 1×8+0 = 8.
    /// </summary>
    private static readonly string[] _markDungeonVideoAsSeenCmdFieldNames = new string[] { "seen" };
    private static readonly uint[] _markDungeonVideoAsSeenCmdFieldTags = new uint[] { 8 };
    
    private MarkDungeonVideoAsSeenCmd() { }
    
    public static MarkDungeonVideoAsSeenCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MarkDungeonVideoAsSeenCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MarkDungeonVideoAsSeenCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int SeenFieldNumber = 1;
    private bool hasSeen;
    /// <summary>
    /// Defaults to true, not false. A message without the field reads Seen as true, and ClearSeen
    /// restores true.
    /// </summary>
    private bool seen_ = true;
    public bool HasSeen {
      get { return hasSeen; }
    }
    public bool Seen {
      get { return seen_; }
    }
    
    /// <summary>
    /// There are no required fields, so any instance, including the empty default, is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _markDungeonVideoAsSeenCmdFieldNames;
      // Written only when set explicitly. A builder whose Seen was never assigned sends zero
      // bytes, and the receiver still reads Seen as true from the default. SetSeen(true) sends 2
      // bytes.
      if (hasSeen) {
        output.WriteBool(1, field_names[0], Seen);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        // A set flag costs 2 bytes: tag 8 and a one-byte bool. Unset, the message is 0 bytes.
        if (hasSeen) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Seen);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSeen) hash ^= seen_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      MarkDungeonVideoAsSeenCmd other = obj as MarkDungeonVideoAsSeenCmd;
      if (other == null) return false;
      // Presence counts. A message with Seen set to true differs from one without the field,
      // though both read Seen as true.
      if (hasSeen != other.hasSeen || (hasSeen && !seen_.Equals(other.seen_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("seen", hasSeen, seen_, writer);
    }
    
    public static MarkDungeonVideoAsSeenCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MarkDungeonVideoAsSeenCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private MarkDungeonVideoAsSeenCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MarkDungeonVideoAsSeenCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<MarkDungeonVideoAsSeenCmd, Builder> {
      private bool resultIsReadOnly;
      private MarkDungeonVideoAsSeenCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MarkDungeonVideoAsSeenCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private MarkDungeonVideoAsSeenCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          MarkDungeonVideoAsSeenCmd original = result;
          result = new MarkDungeonVideoAsSeenCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override MarkDungeonVideoAsSeenCmd MessageBeingBuilt {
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
      
      public override MarkDungeonVideoAsSeenCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.MarkDungeonVideoAsSeenCmd.DefaultInstance; }
      }
      
      public override MarkDungeonVideoAsSeenCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is MarkDungeonVideoAsSeenCmd) {
          return MergeFrom((MarkDungeonVideoAsSeenCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(MarkDungeonVideoAsSeenCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.MarkDungeonVideoAsSeenCmd.DefaultInstance) return this;
        PrepareBuilder();
        // Only a seen value that other has set is taken over. Merging a message that lacks the
        // field leaves this builder's value alone.
        if (other.HasSeen) {
          Seen = other.Seen;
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
            int field_ordinal = global::System.Array.BinarySearch(_markDungeonVideoAsSeenCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _markDungeonVideoAsSeenCmdFieldTags[field_ordinal];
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
              // ReadBool stores the parsed value and its return sets hasSeen. A second tag-8
              // record overwrites the first.
              result.hasSeen = input.ReadBool(ref result.seen_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasSeen {
        get { return result.hasSeen; }
      }
      public bool Seen {
        get { return result.Seen; }
        set { SetSeen(value); }
      }
      public Builder SetSeen(bool value) {
        PrepareBuilder();
        result.hasSeen = true;
        result.seen_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the flag and restores the default of true. After this, WriteTo sends nothing for
      /// the field.
      /// </summary>
      public Builder ClearSeen() {
        PrepareBuilder();
        result.hasSeen = false;
        result.seen_ = true;
        return this;
      }
    }
    static MarkDungeonVideoAsSeenCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BuyDungeonRoomEntryCmd : pb::GeneratedMessageLite<BuyDungeonRoomEntryCmd, BuyDungeonRoomEntryCmd.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every BuyDungeonRoomEntryCmd.
    /// </summary>
    public const string _messageId = "1fc30405-003d-4239-8447-5af24327c44a";
    private static readonly BuyDungeonRoomEntryCmd defaultInstance = new BuyDungeonRoomEntryCmd().MakeReadOnly();
    /// <summary>
    /// Sorted names: roomId is field 1 (tag 8), useFreeAccess field 2 (tag 16), both varints.
    /// </summary>
    private static readonly string[] _buyDungeonRoomEntryCmdFieldNames = new string[] { "roomId", "useFreeAccess" };
    private static readonly uint[] _buyDungeonRoomEntryCmdFieldTags = new uint[] { 8, 16 };
    
    private BuyDungeonRoomEntryCmd() { }
    
    public static BuyDungeonRoomEntryCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyDungeonRoomEntryCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override BuyDungeonRoomEntryCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int RoomIdFieldNumber = 1;
    private bool hasRoomId;
    private uint roomId_;
    public bool HasRoomId {
      get { return hasRoomId; }
    }
    [global::System.CLSCompliant(false)]
    public uint RoomId {
      get { return roomId_; }
    }
    
    public const int UseFreeAccessFieldNumber = 2;
    private bool hasUseFreeAccess;
    /// <summary>
    /// Defaults to false. When hasUseFreeAccess is false the getter returns false, the same as an
    /// explicit false.
    /// </summary>
    private bool useFreeAccess_;
    public bool HasUseFreeAccess {
      get { return hasUseFreeAccess; }
    }
    public bool UseFreeAccess {
      get { return useFreeAccess_; }
    }
    
    /// <summary>
    /// Only roomId is required. useFreeAccess may be absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasRoomId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _buyDungeonRoomEntryCmdFieldNames;
      if (hasRoomId) {
        output.WriteUInt32(1, field_names[0], RoomId);
      }
      if (hasUseFreeAccess) {
        output.WriteBool(2, field_names[1], UseFreeAccess);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        // Example: roomId 300 costs 1 + 2 = 3 bytes and useFreeAccess costs 2, giving 5; with
        // roomId 5 alone the size is 2.
        if (hasRoomId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, RoomId);
        }
        if (hasUseFreeAccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(2, UseFreeAccess);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasRoomId) hash ^= roomId_.GetHashCode();
      if (hasUseFreeAccess) hash ^= useFreeAccess_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      BuyDungeonRoomEntryCmd other = obj as BuyDungeonRoomEntryCmd;
      if (other == null) return false;
      if (hasRoomId != other.hasRoomId || (hasRoomId && !roomId_.Equals(other.roomId_))) return false;
      if (hasUseFreeAccess != other.hasUseFreeAccess || (hasUseFreeAccess && !useFreeAccess_.Equals(other.useFreeAccess_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("roomId", hasRoomId, roomId_, writer);
      PrintField("useFreeAccess", hasUseFreeAccess, useFreeAccess_, writer);
    }
    
    public static BuyDungeonRoomEntryCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomEntryCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private BuyDungeonRoomEntryCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BuyDungeonRoomEntryCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<BuyDungeonRoomEntryCmd, Builder> {
      private bool resultIsReadOnly;
      private BuyDungeonRoomEntryCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BuyDungeonRoomEntryCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private BuyDungeonRoomEntryCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          BuyDungeonRoomEntryCmd original = result;
          result = new BuyDungeonRoomEntryCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override BuyDungeonRoomEntryCmd MessageBeingBuilt {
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
      
      public override BuyDungeonRoomEntryCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.BuyDungeonRoomEntryCmd.DefaultInstance; }
      }
      
      public override BuyDungeonRoomEntryCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is BuyDungeonRoomEntryCmd) {
          return MergeFrom((BuyDungeonRoomEntryCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites each field that other has set. Fields unset on other keep this builder's
      /// values.
      /// </summary>
      public override Builder MergeFrom(BuyDungeonRoomEntryCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.BuyDungeonRoomEntryCmd.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRoomId) {
          RoomId = other.RoomId;
        }
        if (other.HasUseFreeAccess) {
          UseFreeAccess = other.UseFreeAccess;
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
            int field_ordinal = global::System.Array.BinarySearch(_buyDungeonRoomEntryCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _buyDungeonRoomEntryCmdFieldTags[field_ordinal];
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
            // Tags 8 and 16 map to roomId and useFreeAccess. Each read's return value becomes the
            // matching has-flag.
            case 8: {
              result.hasRoomId = input.ReadUInt32(ref result.roomId_);
              break;
            }
            case 16: {
              result.hasUseFreeAccess = input.ReadBool(ref result.useFreeAccess_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasRoomId {
        get { return result.hasRoomId; }
      }
      [global::System.CLSCompliant(false)]
      public uint RoomId {
        get { return result.RoomId; }
        set { SetRoomId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRoomId(uint value) {
        PrepareBuilder();
        result.hasRoomId = true;
        result.roomId_ = value;
        return this;
      }
      public Builder ClearRoomId() {
        PrepareBuilder();
        result.hasRoomId = false;
        result.roomId_ = 0;
        return this;
      }
      
      public bool HasUseFreeAccess {
        get { return result.hasUseFreeAccess; }
      }
      public bool UseFreeAccess {
        get { return result.UseFreeAccess; }
        set { SetUseFreeAccess(value); }
      }
      public Builder SetUseFreeAccess(bool value) {
        PrepareBuilder();
        result.hasUseFreeAccess = true;
        result.useFreeAccess_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the flag and stores false. roomId is the only required field, so the command stays
      /// complete.
      /// </summary>
      public Builder ClearUseFreeAccess() {
        PrepareBuilder();
        result.hasUseFreeAccess = false;
        result.useFreeAccess_ = false;
        return this;
      }
    }
    static BuyDungeonRoomEntryCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DungeonRoomEntryBuyEvent : pb::GeneratedMessageLite<DungeonRoomEntryBuyEvent, DungeonRoomEntryBuyEvent.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every DungeonRoomEntryBuyEvent.
    /// </summary>
    public const string _messageId = "fffd9993-ae95-4132-88b2-d9eafd856c1b";
    private static readonly DungeonRoomEntryBuyEvent defaultInstance = new DungeonRoomEntryBuyEvent().MakeReadOnly();
    /// <summary>
    /// Sorted names: error is field 2 (tag 16), success field 1 (tag 8), both varints.
    /// </summary>
    private static readonly string[] _dungeonRoomEntryBuyEventFieldNames = new string[] { "error", "success" };
    private static readonly uint[] _dungeonRoomEntryBuyEventFieldTags = new uint[] { 16, 8 };
    
    private DungeonRoomEntryBuyEvent() { }
    
    public static DungeonRoomEntryBuyEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DungeonRoomEntryBuyEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DungeonRoomEntryBuyEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Values start at 1, so an enum field always carries a nonzero number on the wire; each
      /// value fits one varint byte.
      /// </summary>
      public enum BuyError {
        NOT_ENOUGH_CURRENCY = 1,
        ROOM_ALREADY_BOUGHT = 2,
        ROOM_BLOCKED = 3,
        ROOM_UNKNOWN = 4,
        FREE_ROOM_NOT_AVAILABLE = 5,
      }
      
    }
    #endregion
    
    public const int SuccessFieldNumber = 1;
    private bool hasSuccess;
    private bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    
    public const int ErrorFieldNumber = 2;
    private bool hasError;
    /// <summary>
    /// Defaults to NOT_ENOUGH_CURRENCY, the first declared value. When hasError is false, Error
    /// still returns it, so readers must check HasError before relying on Error.
    /// </summary>
    private global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError error_ = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY;
    public bool HasError {
      get { return hasError; }
    }
    public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError Error {
      get { return error_; }
    }
    
    /// <summary>
    /// Only success is required. A failed result may omit the error code.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSuccess) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _dungeonRoomEntryBuyEventFieldNames;
      // success goes first as field 1, then the error as field 2 when set. field_names[1] is
      // "success" in the sorted array.
      if (hasSuccess) {
        output.WriteBool(1, field_names[1], Success);
      }
      if (hasError) {
        // The enum is written as its integer value in a varint. The typed value is passed
        // alongside for writers that record names.
        output.WriteEnum(2, field_names[0], (int) Error, Error);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasSuccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
        }
        if (hasError) {
          // A set error costs 2 bytes, a tag plus a one-byte value from 1 to 5. With success also
          // set, the event is 4 bytes.
          size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Error);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSuccess) hash ^= success_.GetHashCode();
      if (hasError) hash ^= error_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DungeonRoomEntryBuyEvent other = obj as DungeonRoomEntryBuyEvent;
      if (other == null) return false;
      // Equal only when both carry the same presence and values for success and error.
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("error", hasError, error_, writer);
    }
    
    public static DungeonRoomEntryBuyEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonRoomEntryBuyEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private DungeonRoomEntryBuyEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DungeonRoomEntryBuyEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonRoomEntryBuyEvent, Builder> {
      private bool resultIsReadOnly;
      private DungeonRoomEntryBuyEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DungeonRoomEntryBuyEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private DungeonRoomEntryBuyEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          DungeonRoomEntryBuyEvent original = result;
          result = new DungeonRoomEntryBuyEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DungeonRoomEntryBuyEvent MessageBeingBuilt {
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
      
      public override DungeonRoomEntryBuyEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.DefaultInstance; }
      }
      
      public override DungeonRoomEntryBuyEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DungeonRoomEntryBuyEvent) {
          return MergeFrom((DungeonRoomEntryBuyEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites success and error from other where set. Merging an event without an error keeps
      /// this builder's error.
      /// </summary>
      public override Builder MergeFrom(DungeonRoomEntryBuyEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSuccess) {
          Success = other.Success;
        }
        if (other.HasError) {
          Error = other.Error;
        }
        return this;
      }
      
      /// <summary>
      /// Delegates to the two-argument overload with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      
      public bool HasSuccess {
        get { return result.hasSuccess; }
      }
      public bool Success {
        get { return result.Success; }
        set { SetSuccess(value); }
      }
      public Builder SetSuccess(bool value) {
        PrepareBuilder();
        result.hasSuccess = true;
        result.success_ = value;
        return this;
      }
      public Builder ClearSuccess() {
        PrepareBuilder();
        result.hasSuccess = false;
        result.success_ = false;
        return this;
      }
      
      public bool HasError {
        get { return result.hasError; }
      }
      public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError Error {
        get { return result.Error; }
        set { SetError(value); }
      }
      public Builder SetError(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError value) {
        PrepareBuilder();
        result.hasError = true;
        result.error_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the flag and restores the NOT_ENOUGH_CURRENCY default in the stored value.
      /// </summary>
      public Builder ClearError() {
        PrepareBuilder();
        result.hasError = false;
        result.error_ = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY;
        return this;
      }
    }
    static DungeonRoomEntryBuyEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BuyDungeonRoomCardsCmd : pb::GeneratedMessageLite<BuyDungeonRoomCardsCmd, BuyDungeonRoomCardsCmd.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every BuyDungeonRoomCardsCmd.
    /// </summary>
    public const string _messageId = "735da889-d9b3-487b-8e31-300c5369f978";
    private static readonly BuyDungeonRoomCardsCmd defaultInstance = new BuyDungeonRoomCardsCmd().MakeReadOnly();
    /// <summary>
    /// One field, roomId: field 1, varint, tag 8.
    /// </summary>
    private static readonly string[] _buyDungeonRoomCardsCmdFieldNames = new string[] { "roomId" };
    private static readonly uint[] _buyDungeonRoomCardsCmdFieldTags = new uint[] { 8 };
    
    private BuyDungeonRoomCardsCmd() { }
    
    public static BuyDungeonRoomCardsCmd DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override BuyDungeonRoomCardsCmd DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override BuyDungeonRoomCardsCmd ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    public const int RoomIdFieldNumber = 1;
    private bool hasRoomId;
    private uint roomId_;
    public bool HasRoomId {
      get { return hasRoomId; }
    }
    [global::System.CLSCompliant(false)]
    public uint RoomId {
      get { return roomId_; }
    }
    
    public override bool IsInitialized {
      get {
        // roomId is required. A command without it fails IsInitialized and is rejected by
        // BuildParsed.
        if (!hasRoomId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _buyDungeonRoomCardsCmdFieldNames;
      if (hasRoomId) {
        output.WriteUInt32(1, field_names[0], RoomId);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        // Example: roomId 5 gives 2 bytes, and roomId 300 gives 3. An unset id gives 0.
        if (hasRoomId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(1, RoomId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasRoomId) hash ^= roomId_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      BuyDungeonRoomCardsCmd other = obj as BuyDungeonRoomCardsCmd;
      if (other == null) return false;
      if (hasRoomId != other.hasRoomId || (hasRoomId && !roomId_.Equals(other.roomId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("roomId", hasRoomId, roomId_, writer);
    }
    
    public static BuyDungeonRoomCardsCmd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BuyDungeonRoomCardsCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private BuyDungeonRoomCardsCmd MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BuyDungeonRoomCardsCmd prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<BuyDungeonRoomCardsCmd, Builder> {
      private bool resultIsReadOnly;
      private BuyDungeonRoomCardsCmd result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(BuyDungeonRoomCardsCmd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private BuyDungeonRoomCardsCmd PrepareBuilder() {
        if (resultIsReadOnly) {
          BuyDungeonRoomCardsCmd original = result;
          result = new BuyDungeonRoomCardsCmd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override BuyDungeonRoomCardsCmd MessageBeingBuilt {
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
      
      public override BuyDungeonRoomCardsCmd DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.BuyDungeonRoomCardsCmd.DefaultInstance; }
      }
      
      public override BuyDungeonRoomCardsCmd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is BuyDungeonRoomCardsCmd) {
          return MergeFrom((BuyDungeonRoomCardsCmd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Takes over roomId only when other has it set.
      /// </summary>
      public override Builder MergeFrom(BuyDungeonRoomCardsCmd other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.BuyDungeonRoomCardsCmd.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRoomId) {
          RoomId = other.RoomId;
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
            int field_ordinal = global::System.Array.BinarySearch(_buyDungeonRoomCardsCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _buyDungeonRoomCardsCmdFieldTags[field_ordinal];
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
            // Tag 8 holds roomId. A repeated tag overwrites the earlier value.
            case 8: {
              result.hasRoomId = input.ReadUInt32(ref result.roomId_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasRoomId {
        get { return result.hasRoomId; }
      }
      [global::System.CLSCompliant(false)]
      public uint RoomId {
        get { return result.RoomId; }
        set { SetRoomId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRoomId(uint value) {
        PrepareBuilder();
        result.hasRoomId = true;
        result.roomId_ = value;
        return this;
      }
      /// <summary>
      /// Unsetting roomId makes the command incomplete until it is set again.
      /// </summary>
      public Builder ClearRoomId() {
        PrepareBuilder();
        result.hasRoomId = false;
        result.roomId_ = 0;
        return this;
      }
    }
    static BuyDungeonRoomCardsCmd() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DungeonRoomCardsBuyEvent : pb::GeneratedMessageLite<DungeonRoomCardsBuyEvent, DungeonRoomCardsBuyEvent.Builder> {
    /// <summary>
    /// Constant returned by MessageId for every DungeonRoomCardsBuyEvent.
    /// </summary>
    public const string _messageId = "febb50c4-617c-4384-b6fc-c8f7fc239a85";
    private static readonly DungeonRoomCardsBuyEvent defaultInstance = new DungeonRoomCardsBuyEvent().MakeReadOnly();
    /// <summary>
    /// Sorted names map to the fields in reverse: error is field 4 (tag 32), roomId field 3 (24),
    /// roomIsDone field 2 (16), success field 1 (8), all varints.
    /// </summary>
    private static readonly string[] _dungeonRoomCardsBuyEventFieldNames = new string[] { "error", "roomId", "roomIsDone", "success" };
    private static readonly uint[] _dungeonRoomCardsBuyEventFieldTags = new uint[] { 32, 24, 16, 8 };
    
    private DungeonRoomCardsBuyEvent() { }
    
    public static DungeonRoomCardsBuyEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DungeonRoomCardsBuyEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DungeonRoomCardsBuyEvent ThisMessage {
      get { return this; }
    }
    
    public override string MessageId {
      get { return _messageId; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Values start at 1 and each fits one varint byte. ROOM_BLOCKED and ROOM_UNKNOWN share
      /// numbers with the entry-buy enum, but the two types are distinct.
      /// </summary>
      public enum BuyError {
        NOT_ENOUGH_CURRENCY = 1,
        CARDS_ALREADY_BOUGHT = 2,
        ROOM_BLOCKED = 3,
        ROOM_UNKNOWN = 4,
      }
      
    }
    #endregion
    
    public const int SuccessFieldNumber = 1;
    private bool hasSuccess;
    private bool success_;
    public bool HasSuccess {
      get { return hasSuccess; }
    }
    public bool Success {
      get { return success_; }
    }
    
    /// <summary>
    /// Required, like success and roomId. The event carries whether the room counts as done after
    /// the purchase.
    /// </summary>
    public const int RoomIsDoneFieldNumber = 2;
    private bool hasRoomIsDone;
    private bool roomIsDone_;
    public bool HasRoomIsDone {
      get { return hasRoomIsDone; }
    }
    public bool RoomIsDone {
      get { return roomIsDone_; }
    }
    
    public const int RoomIdFieldNumber = 3;
    private bool hasRoomId;
    private uint roomId_;
    public bool HasRoomId {
      get { return hasRoomId; }
    }
    [global::System.CLSCompliant(false)]
    public uint RoomId {
      get { return roomId_; }
    }
    
    public const int ErrorFieldNumber = 4;
    private bool hasError;
    /// <summary>
    /// Defaults to NOT_ENOUGH_CURRENCY. Without hasError, Error still returns that value, so
    /// HasError must be checked first.
    /// </summary>
    private global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError error_ = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY;
    public bool HasError {
      get { return hasError; }
    }
    public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError Error {
      get { return error_; }
    }
    
    /// <summary>
    /// success, roomIsDone and roomId are required; only error is optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSuccess) return false;
        if (!hasRoomIsDone) return false;
        if (!hasRoomId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _dungeonRoomCardsBuyEventFieldNames;
      // Fields go out in number order. Indexes 3, 2, 1 and 0 pick their names from the sorted
      // array.
      if (hasSuccess) {
        output.WriteBool(1, field_names[3], Success);
      }
      if (hasRoomIsDone) {
        output.WriteBool(2, field_names[2], RoomIsDone);
      }
      if (hasRoomId) {
        output.WriteUInt32(3, field_names[1], RoomId);
      }
      if (hasError) {
        output.WriteEnum(4, field_names[0], (int) Error, Error);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Example: success 2, roomIsDone 2, roomId 12 also 2, and error ROOM_UNKNOWN (4) also 2
        // bytes, giving 8. Without the error the size is 6.
        size = 0;
        if (hasSuccess) {
          size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
        }
        if (hasRoomIsDone) {
          size += pb::CodedOutputStream.ComputeBoolSize(2, RoomIsDone);
        }
        if (hasRoomId) {
          size += pb::CodedOutputStream.ComputeUInt32Size(3, RoomId);
        }
        if (hasError) {
          size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Error);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSuccess) hash ^= success_.GetHashCode();
      if (hasRoomIsDone) hash ^= roomIsDone_.GetHashCode();
      if (hasRoomId) hash ^= roomId_.GetHashCode();
      if (hasError) hash ^= error_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      DungeonRoomCardsBuyEvent other = obj as DungeonRoomCardsBuyEvent;
      if (other == null) return false;
      if (hasSuccess != other.hasSuccess || (hasSuccess && !success_.Equals(other.success_))) return false;
      if (hasRoomIsDone != other.hasRoomIsDone || (hasRoomIsDone && !roomIsDone_.Equals(other.roomIsDone_))) return false;
      if (hasRoomId != other.hasRoomId || (hasRoomId && !roomId_.Equals(other.roomId_))) return false;
      if (hasError != other.hasError || (hasError && !error_.Equals(other.error_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("success", hasSuccess, success_, writer);
      PrintField("roomIsDone", hasRoomIsDone, roomIsDone_, writer);
      PrintField("roomId", hasRoomId, roomId_, writer);
      PrintField("error", hasError, error_, writer);
    }
    
    public static DungeonRoomCardsBuyEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DungeonRoomCardsBuyEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private DungeonRoomCardsBuyEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DungeonRoomCardsBuyEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonRoomCardsBuyEvent, Builder> {
      private bool resultIsReadOnly;
      private DungeonRoomCardsBuyEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DungeonRoomCardsBuyEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      private DungeonRoomCardsBuyEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          DungeonRoomCardsBuyEvent original = result;
          result = new DungeonRoomCardsBuyEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DungeonRoomCardsBuyEvent MessageBeingBuilt {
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
      
      public override DungeonRoomCardsBuyEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.DefaultInstance; }
      }
      
      public override DungeonRoomCardsBuyEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is DungeonRoomCardsBuyEvent) {
          return MergeFrom((DungeonRoomCardsBuyEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites each of the four fields that other has set. Unset ones keep this builder's
      /// values.
      /// </summary>
      public override Builder MergeFrom(DungeonRoomCardsBuyEvent other) {
        if (other == global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSuccess) {
          Success = other.Success;
        }
        if (other.HasRoomIsDone) {
          RoomIsDone = other.RoomIsDone;
        }
        if (other.HasRoomId) {
          RoomId = other.RoomId;
        }
        if (other.HasError) {
          Error = other.Error;
        }
        return this;
      }
      
      /// <summary>
      /// Delegates to the two-argument overload with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      
      public bool HasSuccess {
        get { return result.hasSuccess; }
      }
      public bool Success {
        get { return result.Success; }
        set { SetSuccess(value); }
      }
      public Builder SetSuccess(bool value) {
        PrepareBuilder();
        result.hasSuccess = true;
        result.success_ = value;
        return this;
      }
      public Builder ClearSuccess() {
        PrepareBuilder();
        result.hasSuccess = false;
        result.success_ = false;
        return this;
      }
      
      public bool HasRoomIsDone {
        get { return result.hasRoomIsDone; }
      }
      public bool RoomIsDone {
        get { return result.RoomIsDone; }
        set { SetRoomIsDone(value); }
      }
      public Builder SetRoomIsDone(bool value) {
        PrepareBuilder();
        result.hasRoomIsDone = true;
        result.roomIsDone_ = value;
        return this;
      }
      public Builder ClearRoomIsDone() {
        PrepareBuilder();
        result.hasRoomIsDone = false;
        result.roomIsDone_ = false;
        return this;
      }
      
      public bool HasRoomId {
        get { return result.hasRoomId; }
      }
      [global::System.CLSCompliant(false)]
      public uint RoomId {
        get { return result.RoomId; }
        set { SetRoomId(value); }
      }
      [global::System.CLSCompliant(false)]
      public Builder SetRoomId(uint value) {
        PrepareBuilder();
        result.hasRoomId = true;
        result.roomId_ = value;
        return this;
      }
      public Builder ClearRoomId() {
        PrepareBuilder();
        result.hasRoomId = false;
        result.roomId_ = 0;
        return this;
      }
      
      public bool HasError {
        get { return result.hasError; }
      }
      public global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError Error {
        get { return result.Error; }
        set { SetError(value); }
      }
      public Builder SetError(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError value) {
        PrepareBuilder();
        result.hasError = true;
        result.error_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the error and restores NOT_ENOUGH_CURRENCY as the stored value. The event stays
      /// complete because error is optional.
      /// </summary>
      public Builder ClearError() {
        PrepareBuilder();
        result.hasError = false;
        result.error_ = global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError.NOT_ENOUGH_CURRENCY;
        return this;
      }
    }
    static DungeonRoomCardsBuyEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.Descriptor, null);
    }
  }
  
  #endregion
  }
  
}

#pragma warning restore 1591, 0612
#endregion
