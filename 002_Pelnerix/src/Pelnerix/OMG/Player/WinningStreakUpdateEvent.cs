/*
 * Defines an immutable protocol-buffer message with two required ints, OldStreak (field 1) and
 * NewStreak (field 2), each paired with a presence flag. Instances come from a nested Builder that
 * shares a read-only message until its first write and then works on a private copy. Parsing goes
 * through CreateBuilder, MergeFrom and BuildParsed. Equality, hashing and size all look only at
 * the fields that are set, and the size is cached after its first computation.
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
    public sealed partial class WinningStreakUpdateEvent : pb::GeneratedMessageLite<WinningStreakUpdateEvent, WinningStreakUpdateEvent.Builder> {
      /// <summary>
      /// The same identifier is returned by MessageId for every instance of this type.
      /// </summary>
      public const string _messageId = "b33717cf-3439-4080-93c1-b29229db0dbd";
    /// <summary>
    /// Empty shared instance; Builder.MergeFrom returns early when handed this exact object.
    /// </summary>
    private static readonly WinningStreakUpdateEvent defaultInstance = new WinningStreakUpdateEvent().MakeReadOnly();

    /// <summary>
    /// Sorted ordinally, with "newStreak" before "oldStreak", so a name can be found by binary
    /// search. The tag at the matching index in the next array (16 or 8) identifies the field.
    /// </summary>
    private static readonly string[] _winningStreakUpdateEventFieldNames = new string[] { "newStreak", "oldStreak" };
    private static readonly uint[] _winningStreakUpdateEventFieldTags = new uint[] { 16, 8 };
    /// <summary>
    /// Kept separately from oldStreak_ so an explicit streak of 0 can be told from a missing one.
    /// </summary>
    private bool hasOldStreak;
    private int oldStreak_;
    public const int OldStreakFieldNumber = 1;

    private bool hasNewStreak;
    private int newStreak_;
    public const int NewStreakFieldNumber = 2;

    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private WinningStreakUpdateEvent() { }
    
    public static WinningStreakUpdateEvent DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override WinningStreakUpdateEvent DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override WinningStreakUpdateEvent ThisMessage {
      get { return this; }
    }

    public override string MessageId {
      get { return _messageId; }
    }
    
    public bool HasOldStreak {
      get { return hasOldStreak; }
    }
    public int OldStreak {
      get { return oldStreak_; }
    }
    
    public bool HasNewStreak {
      get { return hasNewStreak; }
    }
    public int NewStreak {
      get { return newStreak_; }
    }
    
    /// <summary>
    /// Both streaks must be set; a message carrying only NewStreak reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOldStreak) return false;
        if (!hasNewStreak) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits only set fields, in field-number order. OldStreak uses field_names[1] because the
    /// names are sorted. SerializedSize is read first so its cached value exists.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _winningStreakUpdateEventFieldNames;
      if (hasOldStreak) {
        output.WriteInt32(1, field_names[1], OldStreak);
      }
      if (hasNewStreak) {
        output.WriteInt32(2, field_names[0], NewStreak);
      }
    }
    
    /// <summary>
    /// Example: OldStreak = 3 and NewStreak = 4 each take a one-byte tag and a one-byte varint, 4
    /// bytes in all. A value of 128 or more needs a second varint byte.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasOldStreak) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, OldStreak);
        }
        if (hasNewStreak) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, NewStreak);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XORs each set value into the type hash. OldStreak = 3 with NewStreak = 4 gives typeHash ^ 7,
    /// which is the same as for 4 and 3, even though Equals treats those two messages as different.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasOldStreak) hash ^= oldStreak_.GetHashCode();
      if (hasNewStreak) hash ^= newStreak_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only when each field is set in both messages or in neither, and when set fields hold
    /// the same value.
    /// </summary>
    public override bool Equals(object obj) {
      WinningStreakUpdateEvent other = obj as WinningStreakUpdateEvent;
      if (other == null) return false;
      if (hasOldStreak != other.hasOldStreak || (hasOldStreak && !oldStreak_.Equals(other.oldStreak_))) return false;
      if (hasNewStreak != other.hasNewStreak || (hasNewStreak && !newStreak_.Equals(other.newStreak_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("oldStreak", hasOldStreak, oldStreak_, writer);
      PrintField("newStreak", hasNewStreak, newStreak_, writer);
    }
    
    
    public static WinningStreakUpdateEvent ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static WinningStreakUpdateEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; immutability rests on the Builder's resultIsReadOnly flag, not on
    /// the message.
    /// </summary>
    private WinningStreakUpdateEvent MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(WinningStreakUpdateEvent prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<WinningStreakUpdateEvent, Builder> {
      /// <summary>
      /// True while result may be shared with callers; setters must call PrepareBuilder before
      /// writing.
      /// </summary>
      private bool resultIsReadOnly;
      private WinningStreakUpdateEvent result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(WinningStreakUpdateEvent cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// The flag is cleared before MergeFrom(original) because MergeFrom calls PrepareBuilder
      /// again, and the cleared flag stops that from recursing. If original is the default
      /// instance, the fresh message stays blank.
      /// </summary>
      private WinningStreakUpdateEvent PrepareBuilder() {
        if (resultIsReadOnly) {
          WinningStreakUpdateEvent original = result;
          result = new WinningStreakUpdateEvent();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override WinningStreakUpdateEvent MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing fields, so a message returned
      /// earlier by BuildPartial stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      /// <summary>
      /// A private draft is copied through MergeFrom so the clone and this builder never write to
      /// the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      public override WinningStreakUpdateEvent DefaultInstanceForType {
        get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningStreakUpdateEvent.DefaultInstance; }
      }
      
      /// <summary>
      /// After this, the next write on the builder copies the message first instead of changing the
      /// one returned; it does not check that both streaks are set.
      /// </summary>
      public override WinningStreakUpdateEvent BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is WinningStreakUpdateEvent) {
          return MergeFrom((WinningStreakUpdateEvent) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies each streak that other has set and leaves the rest of this builder's values in
      /// place.
      /// </summary>
      public override Builder MergeFrom(WinningStreakUpdateEvent other) {
        if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.WinningStreakUpdateEvent.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOldStreak) {
          OldStreak = other.OldStreak;
        }
        if (other.HasNewStreak) {
          NewStreak = other.NewStreak;
        }
        return this;
      }
      
      /// <summary>
      /// Forwards with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
    }
    /// <summary>
    /// Forces the outer class's static initialization by reading its Descriptor; the boolean result
    /// is not used.
    /// </summary>
    static WinningStreakUpdateEvent() {
      object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
    }
    }
    #endregion
    
  }
}

#endregion Designer generated code
