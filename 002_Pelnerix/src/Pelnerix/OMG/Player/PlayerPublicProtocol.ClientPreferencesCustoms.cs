/*
 * Defines two read-only protocol buffer messages and their mutable builders: Custom holds an
 * integer slot type and an unsigned id, and CustomsByGod pairs a required integer god with a
 * repeated list of Custom entries. Parsing always goes through a fresh builder: the static
 * ParseFrom helpers merge bytes into a builder and then call BuildParsed. Each builder shares its
 * result instance with the message it was created from until the first change, when PrepareBuilder
 * copies it. BuildPartial freezes the instance it returns, so any later change on the same builder
 * works on a new copy instead of the built message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player
{
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class ClientPreferences : pb::GeneratedMessageLite<ClientPreferences, ClientPreferences.Builder> {
      #region Nested types
      public static partial class Types {
        public sealed partial class Custom : pb::GeneratedMessageLite<Custom, Custom.Builder> {
    
          /// <summary>
          /// Every parse overload follows the same chain: an empty builder, a merge from the
          /// source, then BuildParsed. If required fields are missing, BuildParsed throws instead
          /// of returning a partial message.
          /// </summary>
          public static Custom ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Custom ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited form first reads a varint length prefix and then parses exactly that
          /// many bytes, so several messages can be read one after another from one stream.
          /// </summary>
          public static Custom ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static Custom ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// This overload takes an already wrapped coded stream, which can carry either binary
          /// tags or named fields.
          /// </summary>
          public static Custom ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static Custom ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }

          /// <summary>
          /// The name and tag arrays are parallel and must stay sorted ordinally by name, because
          /// the stream merge finds a name with a binary search. "customId" sorts before
          /// "customSlotType", so index 0 maps to tag 16 (field 2, varint) and index 1 maps to tag
          /// 8 (field 1, varint).
          /// </summary>
          static Custom() {
            defaultInstance = new Custom().MakeReadOnly();
            _customFieldNames = new string[] { "customId", "customSlotType" };
            _customFieldTags = new uint[] { 16, 8 };
            // The comparison result is thrown away; reading the outer Descriptor property is what
            // matters, because it forces the outer class's static initializer to run before this
            // message is used.
            object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
          }
          
          /// <summary>
          /// Custom has no list fields to freeze, so marking it read-only changes nothing in the
          /// instance and simply returns it.
          /// </summary>
          private Custom MakeReadOnly() {
            return this;
          }
          
          /// <summary>
          /// A new builder starts out sharing the default instance, so creating one allocates no
          /// message until the first setter or merge.
          /// </summary>
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          /// <summary>
          /// The prototype is shared, not copied; the first change made through the builder
          /// triggers the copy in PrepareBuilder.
          /// </summary>
          public static Builder CreateBuilder(Custom prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<Custom, Builder> {
            
            /// <summary>
            /// True while result may be shared with a built or default message, which means it must
            /// be copied before any write.
            /// </summary>
            private bool resultIsReadOnly;
            private Custom result;
    
            protected override Builder ThisBuilder {
              get { return this; }
            }
            /// <summary>
            /// Both constructors start in the read-only state, so neither the default instance nor
            /// the prototype is ever written to.
            /// </summary>
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Internal so that only ToBuilder, CreateBuilder(prototype) and Clone can hand in a
            /// message to share.
            /// </summary>
            internal Builder(Custom cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Copy-on-write guard that every setter, clearer and merge calls before touching
            /// result. It returns the same instance when that instance is already private to this
            /// builder.
            /// </summary>
            private Custom PrepareBuilder() {
              if (resultIsReadOnly) {
                Custom original = result;
                result = new Custom();
                // The flag is cleared before merging; otherwise MergeFrom would call
                // PrepareBuilder again and keep allocating copies without end.
                resultIsReadOnly = false;
                // Copies only the fields whose has-flags are set. If the original is the default
                // instance, the merge returns at once and the new instance stays empty.
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override Custom MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Clear points back at the shared default instance instead of resetting fields in
            /// place, so a message that was already built is left untouched.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            
            /// <summary>
            /// A read-only result can be shared safely between both builders. A private one has to
            /// be copied, or changes through either builder would show up in the other.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override Custom DefaultInstanceForType {
              get {
                return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom.DefaultInstance;
              }
            }
            
            /// <summary>
            /// Marks the instance read-only before returning it, so the next setter on this builder
            /// copies it first and the returned message never changes afterwards.
            /// </summary>
            public override Custom BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              // BuildPartial does not check IsInitialized; that check is left to Build or
              // BuildParsed.
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Messages of any other type are passed to the base class merge rather than copied
            /// field by field.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is Custom) {
                return MergeFrom((Custom) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Fields that are set in other overwrite this builder's values, and fields that are
            /// unset in other are left as they are. For example, merging a message with only
            /// CustomId = 7 keeps the current slot type and sets the id to 7.
            /// </summary>
            public override Builder MergeFrom(Custom other) {
              // Merging the default instance is a no-op and skips the copy that PrepareBuilder
              // would otherwise make.
              if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasCustomSlotType) {
                CustomSlotType = other.CustomSlotType;
              }
              if (other.HasCustomId) {
                CustomId = other.CustomId;
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads fields until ReadTag reports the end of input or an end-group tag appears.
            /// Repeated occurrences of a scalar field overwrite earlier ones, so the last value
            /// wins.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              // ReadTag gives either a numeric wire tag or, for named input, a tag of 0 together
              // with a field name.
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  // Maps a field name to its wire tag by binary search over the sorted name array,
                  // so a name such as "customSlotType" becomes tag 8 and then goes through the
                  // same switch cases as binary input.
                  int field_ordinal = global::System.Array.BinarySearch(_customFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _customFieldTags[field_ordinal];
                  else {
                    // Named fields that this message does not know are skipped through the
                    // unknown-field handler instead of causing a failure.
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  case 0: {
                    // A zero tag with no field name is never valid on the wire, so parsing stops
                    // with an exception.
                    throw pb::InvalidProtocolBufferException.InvalidTag();
                  }
                  default: {
                    // An end-group tag marks the end of this message when it is nested as a group,
                    // so control returns to the caller without reading further.
                    if (pb::WireFormat.IsEndGroupTag(tag)) {
                      return this;
                    }
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    break;
                  }
                  case 8: {
                    // ReadInt32 reports whether it read a value, and that result becomes the
                    // has-flag directly.
                    result.hasCustomSlotType = input.ReadInt32(ref result.customSlotType_);
                    break;
                  }
                  case 16: {
                    // Tag 16 is field 2 read as a varint into the unsigned id.
                    result.hasCustomId = input.ReadUInt32(ref result.customId_);
                    break;
                  }
                }
              }
              
              
              return this;
            }
            
            public bool HasCustomSlotType {
              get { return result.hasCustomSlotType; }
            }
            public int CustomSlotType {
              get { return result.CustomSlotType; }
              set { SetCustomSlotType(value); }
            }
            /// <summary>
            /// Setting a value always marks the field present, even when the value is 0, so it
            /// still takes part in merges and output.
            /// </summary>
            public Builder SetCustomSlotType(int value) {
              PrepareBuilder();
              result.hasCustomSlotType = true;
              result.customSlotType_ = value;
              return this;
            }
            /// <summary>
            /// Clearing resets both the flag and the stored value, so reads return 0 and merges
            /// ignore the field.
            /// </summary>
            public Builder ClearCustomSlotType() {
              PrepareBuilder();
              result.hasCustomSlotType = false;
              result.customSlotType_ = 0;
              return this;
            }
            
            public bool HasCustomId {
              get { return result.hasCustomId; }
            }
            /// <summary>
            /// Marked not CLS-compliant because the public signature uses uint.
            /// </summary>
            [global::System.CLSCompliant(false)]
            public uint CustomId {
              get { return result.CustomId; }
              set { SetCustomId(value); }
            }
            [global::System.CLSCompliant(false)]
            public Builder SetCustomId(uint value) {
              PrepareBuilder();
              result.hasCustomId = true;
              result.customId_ = value;
              return this;
            }
            public Builder ClearCustomId() {
              PrepareBuilder();
              result.hasCustomId = false;
              result.customId_ = 0;
              return this;
            }
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class CustomsByGod : pb::GeneratedMessageLite<CustomsByGod, CustomsByGod.Builder> {
          /// <summary>
          /// The shared empty message that every new CustomsByGod builder starts from; its customs
          /// list is frozen.
          /// </summary>
          private static readonly CustomsByGod defaultInstance;
    
          /// <summary>
          /// Wire field numbers: god is field 1 and customs is field 2. These must match the tags 8
          /// and 18 used in the parse switch.
          /// </summary>
          public const int GodFieldNumber = 1;
          private bool hasGod;
          private int god_;
    
          public const int CustomsFieldNumber = 2;
          /// <summary>
          /// A PopsicleList can be frozen once by MakeReadOnly, after which the built message's
          /// list rejects changes.
          /// </summary>
          private pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom> customs_ = new pbc::PopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom>();
    
          private CustomsByGod() { }
          
          public static CustomsByGod DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override CustomsByGod DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override CustomsByGod ThisMessage {
            get { return this; }
          }
          
          /// <summary>
          /// No message id is provided for this type.
          /// </summary>
          public override string MessageId {
            get {
              return null;
            }
          }
          
          public bool HasGod {
            get { return hasGod; }
          }
          public int God {
            get { return god_; }
          }
          
          public scg::IList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom> CustomsList {
            get { return customs_; }
          }
          public int CustomsCount {
            get { return customs_.Count; }
          }
          public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom GetCustoms(int index) {
            return customs_[index];
          }
          
          /// <summary>
          /// God is required and customs is optional, but every entry in the list must itself
          /// report initialized. An empty list passes.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasGod) return false;
              foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom element in CustomsList) {
                if (!element.IsInitialized) return false;
              }
              return true;
            }
          }
          
          /// <summary>
          /// Fields are written in field-number order, god before customs. field_names is indexed
          /// by sorted name position: [1] is "god" and [0] is "customs".
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            // Reading SerializedSize here fills the memoized size before any field is written.
            int size = SerializedSize;
            string[] field_names = _customsByGodFieldNames;
            // An unset god is omitted, and an empty customs list writes nothing.
            if (hasGod) {
              output.WriteInt32(1, field_names[1], God);
            }
            if (customs_.Count > 0) {
              output.WriteMessageArray(2, field_names[0], customs_);
            }
          }
          
          /// <summary>
          /// -1 means not yet computed. Caching is sound only because a built message no longer
          /// changes.
          /// </summary>
          private int memoizedSerializedSize = -1;
          public override int SerializedSize {
            get {
              int size = memoizedSerializedSize;
              if (size != -1) return size;
              
              size = 0;
              if (hasGod) {
                size += pb::CodedOutputStream.ComputeInt32Size(1, God);
              }
              // Each entry adds its own tag, a length prefix and its body size under field number
              // 2.
              foreach (global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom element in CustomsList) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, element);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Entry hashes are combined with XOR, so reordering the list gives the same hash. Equals
          /// does check order, and equal messages still hash alike.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasGod) hash ^= god_.GetHashCode();
            foreach(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom i in customs_)
              hash ^= i.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Messages are equal only when both god presence and value match and the customs lists
          /// hold equal entries in the same order.
          /// </summary>
          public override bool Equals(object obj) {
            CustomsByGod other = obj as CustomsByGod;
            if (other == null) return false;
            // When neither side has god set, the stored values are not compared.
            if (hasGod != other.hasGod || (hasGod && !god_.Equals(other.god_))) return false;
            if(customs_.Count != other.customs_.Count) return false;
            for(int ix=0; ix < customs_.Count; ix++)
              if(!customs_[ix].Equals(other.customs_[ix])) return false;
            return true;
          }
          
          /// <summary>
          /// Prints god only when it is present, then each customs entry.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("god", hasGod, god_, writer);
            PrintField("customs", customs_, writer);
          }
          
          /// <summary>
          /// The byte-string and array overloads parse the whole input as one message with no
          /// length prefix.
          /// </summary>
          public static CustomsByGod ParseFrom(pb::ByteString data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static CustomsByGod ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static CustomsByGod ParseFrom(byte[] data) {
            return CreateBuilder().MergeFrom(data).BuildParsed();
          }
          public static CustomsByGod ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static CustomsByGod ParseFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static CustomsByGod ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited overloads read the same length-prefixed framing as Custom's.
          /// </summary>
          public static CustomsByGod ParseDelimitedFrom(global::System.IO.Stream input) {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
          }
          public static CustomsByGod ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static CustomsByGod ParseFrom(pb::ICodedInputStream input) {
            return CreateBuilder().MergeFrom(input).BuildParsed();
          }
          public static CustomsByGod ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
          }

          /// <summary>
          /// Sorted ordinally for the binary search in the stream merge: "customs" maps to tag 18
          /// (field 2, length-delimited) and "god" maps to tag 8 (field 1, varint).
          /// </summary>
          static readonly string[] _customsByGodFieldNames = new string[] { "customs", "god" };
          static readonly uint[] _customsByGodFieldTags = new uint[] { 18, 8 };

          /// <summary>
          /// The outer Descriptor is touched first so that the outer class's static setup runs
          /// before the default instance is created.
          /// </summary>
          static CustomsByGod() {
            object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
            defaultInstance = new CustomsByGod().MakeReadOnly();
          }
          
          /// <summary>
          /// Freezing the customs list is what makes a built CustomsByGod immutable, because the
          /// scalar fields have no public setters.
          /// </summary>
          private CustomsByGod MakeReadOnly() {
            customs_.MakeReadOnly();
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          public static Builder CreateBuilder(CustomsByGod prototype) {
            return new Builder(prototype);
          }
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<CustomsByGod, Builder> {
            
            private bool resultIsReadOnly;
            private CustomsByGod result;
    
            protected override Builder ThisBuilder {
              get { return this; }
            }
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(CustomsByGod cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            
            /// <summary>
            /// Same copy-on-write rule as Custom's builder. The merge from original copies god and
            /// appends all of its customs into the new private list.
            /// </summary>
            private CustomsByGod PrepareBuilder() {
              if (resultIsReadOnly) {
                CustomsByGod original = result;
                result = new CustomsByGod();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override CustomsByGod MessageBeingBuilt {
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
            
            public override CustomsByGod DefaultInstanceForType {
              get {
                return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.DefaultInstance;
              }
            }
            
            /// <summary>
            /// After this call the returned message's list is frozen, and the builder will copy it
            /// before changing anything again.
            /// </summary>
            public override CustomsByGod BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is CustomsByGod) {
                return MergeFrom((CustomsByGod) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// Customs are appended, not replaced. For example, a builder holding 2 entries that
            /// merges a message with 3 entries ends up with 5, while god is overwritten only if
            /// other has it set.
            /// </summary>
            public override Builder MergeFrom(CustomsByGod other) {
              if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.CustomsByGod.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasGod) {
                God = other.God;
              }
              // An empty list is skipped so that nothing is appended.
              if (other.customs_.Count != 0) {
                result.customs_.Add(other.customs_);
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Same tag loop as Custom's builder, so unknown fields are skipped and an end-group
            /// tag ends the message.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                // For named input the field name is turned into its wire tag before the switch, so
                // "customs" reaches case 18.
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_customsByGodFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _customsByGodFieldTags[field_ordinal];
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
                  // A later god value in the stream overwrites an earlier one.
                  case 8: {
                    result.hasGod = input.ReadInt32(ref result.god_);
                    break;
                  }
                  // Each occurrence of tag 18 appends entries, each parsed with Custom's default
                  // instance as its template. Repeated occurrences add to the list rather than
                  // replacing it.
                  case 18: {
                    input.ReadMessageArray(tag, field_name, result.customs_, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom.DefaultInstance, extensionRegistry);
                    break;
                  }
                }
              }
              
              
              return this;
            }
            
            public bool HasGod {
              get { return result.hasGod; }
            }
            public int God {
              get { return result.God; }
              set { SetGod(value); }
            }
            /// <summary>
            /// The builder exposes only the god accessors here; customs are filled through merging
            /// or parsing.
            /// </summary>
            public Builder SetGod(int value) {
              PrepareBuilder();
              result.hasGod = true;
              result.god_ = value;
              return this;
            }
            /// <summary>
            /// Clears god back to 0 and unset, which makes the message fail IsInitialized until god
            /// is set again.
            /// </summary>
            public Builder ClearGod() {
              PrepareBuilder();
              result.hasGod = false;
              result.god_ = 0;
              return this;
            }
          }
        }
        
      }
      #endregion
      
    }
    #endregion
    
  }
}
