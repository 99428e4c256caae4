/*
 * Defines an immutable protocol-buffer message carrying two required values, an int Kamas (field
 * 1) and a bool FromReward (field 2), each with its own presence flag. Messages are made only
 * through the nested Builder, which copies on first write and hands out its draft when
 * BuildPartial is called. The static ParseFrom methods create a builder, merge the input into it
 * and call BuildParsed. The parse loop reads binary tags or, when a field arrives by name, maps
 * the name to a tag through two parallel arrays. The serialized size is computed once and cached
 * on the instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  
  public static partial class PlayerPublicProtocol {
    #region Messages
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class PlayerKamasEvent : pb::GeneratedMessageLite<PlayerKamasEvent, PlayerKamasEvent.Builder> {
      /// <summary>
      /// Returned by MessageId for every instance of this message type.
      /// </summary>
      public const string _messageId = "5da0b78a-8efe-4d86-997f-359cfa56044c";
    /// <summary>
    /// Shared empty instance; new builders start from it, and MergeFrom compares against it by
    /// reference to skip a merge that would copy nothing.
    /// </summary>
    private static readonly PlayerKamasEvent defaultInstance = new PlayerKamasEvent().MakeReadOnly();

    /// <summary>
    /// Kept in ordinal sort order so the parser can BinarySearch it; the tag at the same index in
    /// the next array belongs to that name, so "fromReward" pairs with 16 and "kamas" with 8.
    /// </summary>
    private static readonly string[] _playerKamasEventFieldNames = new string[] { "fromReward", "kamas" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, with wire type 0 (varint) in the low
    /// bits: field 1 gives 8 and field 2 gives 16.
    /// </summary>
    private static readonly uint[] _playerKamasEventFieldTags = new uint[] { 16, 8 };
    /// <summary>
    /// The presence flag is kept apart from the value, so an explicit Kamas of 0 differs from an
    /// unset one.
    /// </summary>
    private bool hasKamas;
    private int kamas_;
    public const int KamasFieldNumber = 1;

    private bool hasFromReward;
    private bool fromReward_;
    public const int FromRewardFieldNumber = 2;

    /// <summary>
    /// -1 means the size has not been computed yet, because a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private PlayerKamasEvent() { }
    
    public static PlayerKamasEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PlayerKamasEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PlayerKamasEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public bool HasKamas {
      get { return hasKamas; }
    }
    public int Kamas {
      get { return kamas_; }
    }
    
    public bool HasFromReward {
      get { return hasFromReward; }
    }
    public bool FromReward {
      get { return fromReward_; }
    }
    
    /// <summary>
    /// Both fields are required, so a message with Kamas set but FromReward unset reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasKamas) return false;
        if (!hasFromReward) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only the fields whose flags are set, in field-number order. Kamas takes
    /// field_names[1] because the name array is sorted. Reading SerializedSize first fills the size
    /// cache.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _playerKamasEventFieldNames;
      if (hasKamas) {
        output.WriteInt32(1, field_names[1], Kamas);
      }
      if (hasFromReward) {
        output.WriteBool(2, field_names[0], FromReward);
      }
    }
    
    /// <summary>
    /// Example: Kamas = 300 takes one tag byte plus a two-byte varint, 3 bytes, and FromReward
    /// takes 2 bytes, so the total is 5. A negative Kamas takes ten value bytes. After the first
    /// call the result is served from memoizedSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasKamas) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Kamas);
        }
        if (hasFromReward) {
          size += pb::CodedOutputStream.ComputeBoolSize(2, FromReward);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each set field. An int hashes to its own value, so
    /// Kamas = 5 contributes 5. A bool false contributes 0, so FromReward set to false hashes the
    /// same as unset, while Equals still tells them apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasKamas) hash ^= kamas_.GetHashCode();
      if (hasFromReward) hash ^= fromReward_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages match only when the same fields are set with equal values; the stored value of
    /// an unset field is ignored.
    /// </summary>
    public override bool Equals(object obj) {
      PlayerKamasEvent other = obj as PlayerKamasEvent;
      if (other == null) return false;
      if (hasKamas != other.hasKamas || (hasKamas && !kamas_.Equals(other.kamas_))) return false;
      if (hasFromReward != other.hasFromReward || (hasFromReward && !fromReward_.Equals(other.fromReward_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("kamas", hasKamas, kamas_, writer);
      PrintField("fromReward", hasFromReward, fromReward_, writer);
    }
    
    
    public static PlayerKamasEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so several messages can follow one another in
    /// one stream.
    /// </summary>
    public static PlayerKamasEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static PlayerKamasEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static PlayerKamasEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance and freezes nothing; the Builder's resultIsReadOnly flag is what
    /// keeps a built message from being changed.
    /// </summary>
    private PlayerKamasEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first write, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PlayerKamasEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerKamasEvent, Builder> {
      /// <summary>
      /// True while result may be seen outside this builder (the default instance, a prototype, or
      /// a message already built). Every write must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private PlayerKamasEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PlayerKamasEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder itself, and with the flag still set it would recurse without end. When
      /// original is the default instance, MergeFrom returns at once and leaves a blank fresh
      /// message.
      /// </summary>
      private PlayerKamasEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          PlayerKamasEvent original = result;
          result = new PlayerKamasEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PlayerKamasEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the draft by pointing back at the shared default, so a message already built is not
      /// touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A shared result can simply be shared again, but a private draft is copied into the new
      /// builder so the two builders never write to one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override PlayerKamasEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result read-only so that later setters copy it instead of changing the returned
      /// message; a second call returns the same instance. It does not check IsInitialized.
      /// </summary>
      public override PlayerKamasEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type are handed to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PlayerKamasEvent) {
          return MergeFrom((PlayerKamasEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields that other has set, overwriting this builder's values; fields unset
      /// in other keep their current values here.
      /// </summary>
      public override Builder MergeFrom(PlayerKamasEvent other) {
        if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.PlayerKamasEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasKamas) {
          Kamas = other.Kamas;
        }
        if (other.HasFromReward) {
          FromReward = other.FromReward;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// PrepareBuilder runs first so the loop can write straight into result's fields below.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field given by name arrives with tag 0. A known name is replaced by its tag (for
          // example "kamas" becomes 8), and an unknown name is skipped as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_playerKamasEventFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _playerKamasEventFieldTags[field_ordinal];
            else {
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag ends this message inside an enclosing group. Any other tag,
            // including field 1 or 2 sent with a different wire type, goes to ParseUnknownField.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The presence flag takes ReadInt32's return value, so a failed read leaves the
              // field marked unset.
              result.hasKamas = input.ReadInt32(ref result.kamas_);
              break;
            }
            case 16: {
              result.hasFromReward = input.ReadBool(ref result.fromReward_);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasKamas {
        get { return result.hasKamas; }
      }
      public int Kamas {
        get { return result.Kamas; }
        set { SetKamas(value); }
      }
      public Builder SetKamas(int value) {
        PrepareBuilder();
        result.hasKamas = true;
        result.kamas_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so IsInitialized turns false until Kamas is set again.
      /// </summary>
      public Builder ClearKamas() {
        PrepareBuilder();
        result.hasKamas = false;
        result.kamas_ = 0;
        return this;
      }
      
      public bool HasFromReward {
        get { return result.hasFromReward; }
      }
      public bool FromReward {
        get { return result.FromReward; }
        set { SetFromReward(value); }
      }
      public Builder SetFromReward(bool value) {
        PrepareBuilder();
        result.hasFromReward = true;
        result.fromReward_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so IsInitialized turns false until FromReward is set
      /// again.
      /// </summary>
      public Builder ClearFromReward() {
        PrepareBuilder();
        result.hasFromReward = false;
        result.fromReward_ = false;
        return this;
      }
    }
    /// <summary>
    /// Touches the outer class's Descriptor so that its static setup runs before this message is
    /// used; the comparison result is discarded.
    /// </summary>
    static PlayerKamasEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
    }
    #endregion
    
  }
}

#endregion Designer generated code
