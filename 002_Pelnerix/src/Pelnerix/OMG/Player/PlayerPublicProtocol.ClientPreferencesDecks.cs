/*
 * Protocol buffer lite message code for a player's client preferences: builder accessors for the
 * repeated Custom list inside CustomsByGod, the full SelectedDecksByGod message that pairs an int
 * god with an optional Uuid deck, and the ClientPreferences builder. Every builder here uses
 * copy-on-write: it holds a result that may be shared and read-only, and PrepareBuilder swaps in a
 * fresh mutable copy before the first change. BuildPartial marks the result read-only again, so
 * the returned message is not changed by later builder calls. Parsing runs CreateBuilder, then
 * MergeFrom, then BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Player {
  #region Messages
  public static partial class PlayerPublicProtocol {
    #region Messages
    public sealed partial class ClientPreferences : pb::GeneratedMessageLite<ClientPreferences, ClientPreferences.Builder> {
      public static partial class Types {
        public sealed partial class CustomsByGod : pb::GeneratedMessageLite<CustomsByGod, CustomsByGod.Builder> {
          public sealed partial class Builder : pb::GeneratedBuilderLite<CustomsByGod, Builder> {
            /// <summary>
            /// Goes through PrepareBuilder, so the returned list belongs to this builder's private
            /// copy and edits to it go into the message being built.
            /// </summary>
            public pbc::IPopsicleList<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom> CustomsList {
              get { return PrepareBuilder().customs_; }
            }
            /// <summary>
            /// Reads result directly, without PrepareBuilder, so asking for the count never forces
            /// a copy.
            /// </summary>
            public int CustomsCount {
              get { return result.CustomsCount; }
            }
            public global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom GetCustoms(int index) {
              return result.GetCustoms(index);
            }
            /// <summary>
            /// The null check comes before PrepareBuilder, so a null value throws without copying
            /// the shared result.
            /// </summary>
            public Builder SetCustoms(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.customs_[index] = value;
              return this;
            }
            /// <summary>
            /// The builder is built at this moment; later changes to builderForValue do not reach
            /// the stored entry.
            /// </summary>
            public Builder SetCustoms(int index, global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.customs_[index] = builderForValue.Build();
              return this;
            }
            public Builder AddCustoms(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.customs_.Add(value);
              return this;
            }
            public Builder AddCustoms(global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.customs_.Add(builderForValue.Build());
              return this;
            }
            /// <summary>
            /// Hands the whole sequence to the list's Add overload; unlike the single-item adders
            /// there is no null check on values at this level.
            /// </summary>
            public Builder AddRangeCustoms(scg::IEnumerable<global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.Custom> values) {
              PrepareBuilder();
              result.customs_.Add(values);
              return this;
            }
            /// <summary>
            /// Empties only this builder's copy; a prototype the builder started from keeps its
            /// entries.
            /// </summary>
            public Builder ClearCustoms() {
              PrepareBuilder();
              result.customs_.Clear();
              return this;
            }
          }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class SelectedDecksByGod : pb::GeneratedMessageLite<SelectedDecksByGod, SelectedDecksByGod.Builder> {
          /// <summary>
          /// Shared empty message: new builders start from it, and MergeFrom returns at once when
          /// handed this exact instance.
          /// </summary>
          private static readonly ClientPreferences.Types.SelectedDecksByGod defaultInstance = new SelectedDecksByGod().MakeReadOnly();
          /// <summary>
          /// Names are kept in ordinal sorted order because the parser looks them up with
          /// Array.BinarySearch; entry i pairs with the tag at the same index below.
          /// </summary>
          private static readonly string[] _selectedDecksByGodFieldNames = new string[] { "god", "lastSelectedDeck" };
          /// <summary>
          /// Wire tags are field number shifted left by three plus wire type: 8 is field 1 as a
          /// varint, 18 is field 2 as a length-delimited message.
          /// </summary>
          private static readonly uint[] _selectedDecksByGodFieldTags = new uint[] { 8, 18 };
          
          /// <summary>
          /// Private, so instances come only from the default instance or from a Builder.
          /// </summary>
          private SelectedDecksByGod() { }
          
          public static SelectedDecksByGod DefaultInstance {
            get { return defaultInstance; }
          }
          
          public override SelectedDecksByGod DefaultInstanceForType {
            get { return DefaultInstance; }
          }
          
          protected override SelectedDecksByGod ThisMessage {
            get { return this; }
          }
          
          public override string MessageId {
            get { return null; }
          }

          public const int GodFieldNumber = 1;
          private bool hasGod;
          private int god_;
          /// <summary>
          /// The flag tells an unset god apart from one explicitly set to 0.
          /// </summary>
          public bool HasGod {
            get { return hasGod; }
          }
          public int God {
            get { return god_; }
          }

          public const int LastSelectedDeckFieldNumber = 2;
          private bool hasLastSelectedDeck;
          private global::Pelnerix.Spin.CommonMessages.Uuid lastSelectedDeck_;
          public bool HasLastSelectedDeck {
            get { return hasLastSelectedDeck; }
          }
          /// <summary>
          /// Never returns null: an unset deck reads as Uuid.DefaultInstance, so check
          /// HasLastSelectedDeck to know whether it was set.
          /// </summary>
          public global::Pelnerix.Spin.CommonMessages.Uuid LastSelectedDeck {
            get { return lastSelectedDeck_ ?? global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance; }
          }
          
          /// <summary>
          /// God is required; the deck is optional, but when present it must itself be initialized.
          /// </summary>
          public override bool IsInitialized {
            get {
              if (!hasGod) return false;
              if (HasLastSelectedDeck) {
                if (!LastSelectedDeck.IsInitialized) return false;
              }
              return true;
            }
          }
          
          /// <summary>
          /// Writes only the fields whose flags are set, in field number order, passing each
          /// field's name with its number.
          /// </summary>
          public override void WriteTo(pb::ICodedOutputStream output) {
            int size = SerializedSize;
            string[] field_names = _selectedDecksByGodFieldNames;
            if (hasGod) {
              output.WriteInt32(1, field_names[0], God);
            }
            if (hasLastSelectedDeck) {
              output.WriteMessage(2, field_names[1], LastSelectedDeck);
            }
          }
          
          /// <summary>
          /// -1 means not yet computed; the first read stores the total and later reads return it
          /// without recomputing. For example god = 5 alone gives 2 bytes, one for the tag and one
          /// for the varint, while a negative god takes a 10-byte varint, so 11.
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
              if (hasLastSelectedDeck) {
                size += pb::CodedOutputStream.ComputeMessageSize(2, LastSelectedDeck);
              }
              memoizedSerializedSize = size;
              return size;
            }
          }
          
          /// <summary>
          /// Starts from the type's hash and XORs in only the present fields, so messages that
          /// Equals treats as equal get equal hashes.
          /// </summary>
          public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasGod) hash ^= god_.GetHashCode();
            if (hasLastSelectedDeck) hash ^= lastSelectedDeck_.GetHashCode();
            return hash;
          }
          
          /// <summary>
          /// Presence flags are compared first; values are compared only when both sides have the
          /// field, so an unset god and a god set to 0 are not equal.
          /// </summary>
          public override bool Equals(object obj) {
            SelectedDecksByGod other = obj as SelectedDecksByGod;
            if (other == null) return false;
            if (hasGod != other.hasGod || (hasGod && !god_.Equals(other.god_))) return false;
            if (hasLastSelectedDeck != other.hasLastSelectedDeck || (hasLastSelectedDeck && !lastSelectedDeck_.Equals(other.lastSelectedDeck_))) return false;
            return true;
          }
          
          /// <summary>
          /// The presence flag goes along with each value so PrintField can skip fields that are
          /// not set.
          /// </summary>
          public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("god", hasGod, god_, writer);
            PrintField("lastSelectedDeck", hasLastSelectedDeck, lastSelectedDeck_, writer);
          }
          #region MessageLite methods
          
          /// <summary>
          /// Each ParseFrom overload makes a fresh builder, merges the input into it and finishes
          /// with BuildParsed; the overloads differ only in input source and extension registry.
          /// </summary>
          public static SelectedDecksByGod ParseFrom(pb::ByteString data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(byte[] data) {
            return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// The delimited form reads a length prefix first, so several messages can be read one
          /// after another from the same stream.
          /// </summary>
          public static SelectedDecksByGod ParseDelimitedFrom(global::System.IO.Stream input) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
          }
          public static SelectedDecksByGod ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(pb::ICodedInputStream input) {
            return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
          }
          public static SelectedDecksByGod ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
          }
          /// <summary>
          /// Returns the same instance; read-only status is tracked by the builder's
          /// resultIsReadOnly flag, not by the message.
          /// </summary>
          private SelectedDecksByGod MakeReadOnly() {
            return this;
          }
          
          public static Builder CreateBuilder() { return new Builder(); }
          public override Builder ToBuilder() { return CreateBuilder(this); }
          public override Builder CreateBuilderForType() { return new Builder(); }
          /// <summary>
          /// The prototype is shared, not copied; the copy is made only when the builder first
          /// changes something.
          /// </summary>
          public static Builder CreateBuilder(SelectedDecksByGod prototype) {
            return new Builder(prototype);
          }
          
          /// <summary>
          /// god => last selected deck
          /// </summary>
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
          public sealed partial class Builder : pb::GeneratedBuilderLite<SelectedDecksByGod, Builder> {
            /// <summary>
            /// True while result may be shared (the default instance, a prototype or an already
            /// built message) and so must not be written to.
            /// </summary>
            private bool resultIsReadOnly;
            private ClientPreferences.Types.SelectedDecksByGod result;
            protected override Builder ThisBuilder {
              get { return this; }
            }
            public Builder() {
              result = DefaultInstance;
              resultIsReadOnly = true;
            }
            internal Builder(SelectedDecksByGod cloneFrom) {
              result = cloneFrom;
              resultIsReadOnly = true;
            }
            /// <summary>
            /// Order matters: the flag is cleared before MergeFrom(original) because MergeFrom
            /// calls PrepareBuilder again, and with the flag still set that call would copy again
            /// and recurse without end.
            /// </summary>
            private ClientPreferences.Types.SelectedDecksByGod PrepareBuilder() {
              if (resultIsReadOnly) {
                ClientPreferences.Types.SelectedDecksByGod original = result;
                result = new ClientPreferences.Types.SelectedDecksByGod();
                resultIsReadOnly = false;
                MergeFrom(original);
              }
              return result;
            }
            public override bool IsInitialized {
              get { return result.IsInitialized; }
            }
            
            protected override ClientPreferences.Types.SelectedDecksByGod MessageBeingBuilt {
              get { return PrepareBuilder(); }
            }
            
            /// <summary>
            /// Points back at the shared default without allocating; the next change makes a new
            /// copy.
            /// </summary>
            public override Builder Clear() {
              result = DefaultInstance;
              resultIsReadOnly = true;
              return this;
            }
            /// <summary>
            /// A read-only result can be shared by both builders; a mutable one is copied through
            /// MergeFrom so the clone and this builder never write to the same instance.
            /// </summary>
            public override Builder Clone() {
              if (resultIsReadOnly) {
                return new Builder(result);
              } else {
                return new Builder().MergeFrom(result);
              }
            }
            
            public override ClientPreferences.Types.SelectedDecksByGod DefaultInstanceForType {
              get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod.DefaultInstance; }
            }
            
            /// <summary>
            /// No IsInitialized check here, so a message without god can be returned; setting the
            /// flag makes the next change copy first, leaving the returned message untouched.
            /// </summary>
            public override ClientPreferences.Types.SelectedDecksByGod BuildPartial() {
              if (resultIsReadOnly) {
                return result;
              }
              resultIsReadOnly = true;
              return result.MakeReadOnly();
            }
            
            /// <summary>
            /// Messages of other types go to the base class merge.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other) {
              if (other is ClientPreferences.Types.SelectedDecksByGod) {
                return MergeFrom((ClientPreferences.Types.SelectedDecksByGod) other);
              } else {
                base.MergeFrom(other);
                return this;
              }
            }
            
            /// <summary>
            /// God is overwritten when other has it; the deck is merged field by field through
            /// MergeLastSelectedDeck instead of replaced.
            /// </summary>
            public override Builder MergeFrom(ClientPreferences.Types.SelectedDecksByGod other) {
              if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.Types.SelectedDecksByGod.DefaultInstance) return this;
              PrepareBuilder();
              if (other.HasGod) {
                God = other.God;
              }
              if (other.HasLastSelectedDeck) {
                MergeLastSelectedDeck(other.LastSelectedDeck);
              }
              return this;
            }
            
            public override Builder MergeFrom(pb::ICodedInputStream input) {
              return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }
            
            /// <summary>
            /// Reads tag after tag until the stream ends or an end-group tag comes. A tag of 0 with
            /// a field name means input that names its fields: the name is looked up, mapped to its
            /// tag, or skipped as unknown when not found.
            /// </summary>
            public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
              PrepareBuilder();
              uint tag;
              string field_name;
              while (input.ReadTag(out tag, out field_name)) {
                if(tag == 0 && field_name != null) {
                  int field_ordinal = global::System.Array.BinarySearch(_selectedDecksByGodFieldNames, field_name, global::System.StringComparer.Ordinal);
                  if(field_ordinal >= 0)
                    tag = _selectedDecksByGodFieldTags[field_ordinal];
                  else {
                    ParseUnknownField(input, extensionRegistry, tag, field_name);
                    continue;
                  }
                }
                switch (tag) {
                  // A zero tag with no field name is not valid protocol buffer input, so parsing
                  // stops with an exception.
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
                  // ReadInt32 fills god_ through the ref and its return value becomes the presence
                  // flag.
                  case 8: {
                    result.hasGod = input.ReadInt32(ref result.god_);
                    break;
                  }
                  // An existing deck is loaded into the sub-builder before reading, so a deck
                  // field that appears twice merges the two rather than keeping only the last.
                  case 18: {
                    global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                    if (result.hasLastSelectedDeck) {
                      subBuilder.MergeFrom(LastSelectedDeck);
                    }
                    input.ReadMessage(subBuilder, extensionRegistry);
                    LastSelectedDeck = subBuilder.BuildPartial();
                    break;
                  }
                }
              }
              
              return this;
            }
            
            
            /// <summary>
            /// These builder getters read result without PrepareBuilder, so reading never triggers
            /// a copy.
            /// </summary>
            public bool HasGod {
              get { return result.hasGod; }
            }
            public int God {
              get { return result.God; }
              set { SetGod(value); }
            }
            public Builder SetGod(int value) {
              PrepareBuilder();
              result.hasGod = true;
              result.god_ = value;
              return this;
            }
            /// <summary>
            /// Resets both the flag and the value, so the cleared god reads as 0 and HasGod as
            /// false.
            /// </summary>
            public Builder ClearGod() {
              PrepareBuilder();
              result.hasGod = false;
              result.god_ = 0;
              return this;
            }
            
            public bool HasLastSelectedDeck {
              get { return result.hasLastSelectedDeck; }
            }
            public global::Pelnerix.Spin.CommonMessages.Uuid LastSelectedDeck {
              get { return result.LastSelectedDeck; }
              set { SetLastSelectedDeck(value); }
            }
            /// <summary>
            /// Replaces any existing deck outright; MergeLastSelectedDeck below combines the two
            /// instead.
            /// </summary>
            public Builder SetLastSelectedDeck(global::Pelnerix.Spin.CommonMessages.Uuid value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              result.hasLastSelectedDeck = true;
              result.lastSelectedDeck_ = value;
              return this;
            }
            public Builder SetLastSelectedDeck(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
              pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
              PrepareBuilder();
              result.hasLastSelectedDeck = true;
              result.lastSelectedDeck_ = builderForValue.Build();
              return this;
            }
            /// <summary>
            /// Merges into a copy only when a non-default deck is already set; otherwise value is
            /// stored as given, without copying it.
            /// </summary>
            public Builder MergeLastSelectedDeck(global::Pelnerix.Spin.CommonMessages.Uuid value) {
              pb::ThrowHelper.ThrowIfNull(value, "value");
              PrepareBuilder();
              if (result.hasLastSelectedDeck &&
                  result.lastSelectedDeck_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
                result.lastSelectedDeck_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.lastSelectedDeck_).MergeFrom(value).BuildPartial();
              } else {
                result.lastSelectedDeck_ = value;
              }
              result.hasLastSelectedDeck = true;
              return this;
            }
            /// <summary>
            /// Setting the field to null is fine because the LastSelectedDeck getter turns null
            /// into Uuid.DefaultInstance.
            /// </summary>
            public Builder ClearLastSelectedDeck() {
              PrepareBuilder();
              result.hasLastSelectedDeck = false;
              result.lastSelectedDeck_ = null;
              return this;
            }
          }
          #endregion
          /// <summary>
          /// The comparison result is thrown away; only the read of Descriptor matters, making the
          /// outer class initialize before this type is first used.
          /// </summary>
          static SelectedDecksByGod() {
            object.ReferenceEquals(global::Pelnerix.OMG.Player.PlayerPublicProtocol.Descriptor, null);
          }
        }
        
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ClientPreferences, Builder> {
        /// <summary>
        /// Same copy-on-write scheme as the SelectedDecksByGod builder: the flag marks result as
        /// shared and read-only until PrepareBuilder copies it.
        /// </summary>
        private bool resultIsReadOnly;
        private ClientPreferences result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        internal Builder(ClientPreferences cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// The flag is cleared before MergeFrom(original) for the same reason as above: MergeFrom
        /// calls PrepareBuilder and would otherwise copy again and recurse.
        /// </summary>
        private ClientPreferences PrepareBuilder() {
          if (resultIsReadOnly) {
            ClientPreferences original = result;
            result = new ClientPreferences();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ClientPreferences MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        /// <summary>
        /// A read-only result is shared by the clone; a mutable one is copied through MergeFrom so
        /// the two builders stay independent.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ClientPreferences DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance; }
        }
        
        /// <summary>
        /// Returns without checking IsInitialized and marks result read-only, so the built message
        /// is left alone by later builder calls.
        /// </summary>
        public override ClientPreferences BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ClientPreferences) {
            return MergeFrom((ClientPreferences) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Nested deck ids are merged field by field, the game type is overwritten, and both
        /// repeated lists are appended to rather than replaced, so merging the same message twice
        /// doubles their entries.
        /// </summary>
        public override Builder MergeFrom(ClientPreferences other) {
          if (other == global::Pelnerix.OMG.Player.PlayerPublicProtocol.ClientPreferences.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasLastSelectedDeckId) {
            MergeLastSelectedDeckId(other.LastSelectedDeckId);
          }
          if (other.HasLastDungeonDeckId) {
            MergeLastDungeonDeckId(other.LastDungeonDeckId);
          }
          if (other.HasLastGameType) {
            LastGameType = other.LastGameType;
          }
          // Empty lists are skipped, so merging a message that has no entries leaves this
          // builder's lists as they were.
          if (other.customsByGod_.Count != 0) {
            result.customsByGod_.Add(other.customsByGod_);
          }
          if (other.selectedDecksByGod_.Count != 0) {
            result.selectedDecksByGod_.Add(other.selectedDecksByGod_);
          }
          return this;
        }
        
        /// <summary>
        /// With no registry given, parsing uses the empty registry, so no extensions are
        /// recognised.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
      }
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
