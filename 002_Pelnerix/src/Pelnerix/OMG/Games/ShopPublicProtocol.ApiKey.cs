/*
 * Defines three protocol-buffer message types with builders. ShopApiKeyCmd carries up to five
 * optional strings: lang, country, currency, paymentMode and partnerId. ShopApiKeyEvent carries
 * one apikey string that it requires, and ShopApiKeyErrorEvent has no fields. A built message is
 * not changed afterwards: each Builder shares its current result and copies it on the first write,
 * so later builder changes never reach a message already returned. Static ParseFrom and
 * ParseDelimitedFrom create a builder, merge the input into it by field tag and finish with
 * BuildParsed.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Games {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class ShopPublicProtocol {
    #region Messages
    public sealed partial class ShopApiKeyCmd : pb::GeneratedMessageLite<ShopApiKeyCmd, ShopApiKeyCmd.Builder> {
      
      /// <summary>
      /// Each parse overload starts from an empty builder, so fields absent from the input keep
      /// their defaults. The cast back to Builder is needed because MergeFrom is typed on the base
      /// builder.
      /// </summary>
      public static ShopApiKeyCmd ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited variants read a varint length prefix first and then only that many bytes, so
      /// several messages can be read one after another from one stream.
      /// </summary>
      public static ShopApiKeyCmd ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ShopApiKeyCmd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Returns the instance unchanged. Read-only state lives in the builder's resultIsReadOnly
      /// flag, not in the message itself.
      /// </summary>
      private ShopApiKeyCmd MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      /// <summary>
      /// The new builder shares the prototype until its first write, so creating it does not copy
      /// the prototype's fields.
      /// </summary>
      public static Builder CreateBuilder(ShopApiKeyCmd prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// The static constructor fills the lookup tables used by MergeFrom before any parse can run.
      /// </summary>
      static ShopApiKeyCmd() {
      
        defaultInstance = new ShopApiKeyCmd().MakeReadOnly();
      
        // The names must stay in ordinal sort order, because MergeFrom finds them with
        // Array.BinarySearch using StringComparer.Ordinal. For example, "partnerId" sorts before
        // "paymentMode" because 'r' comes before 'y'.
        _shopApiKeyCmdFieldNames = new string[] { "country", "currency", "lang", "partnerId", "paymentMode" };
      
        // This array runs parallel to the names: each entry is the wire tag (field number << 3 |
        // 2, a length-delimited type) for the name at the same index. For example, lang is 10 = (1
        // << 3) | 2, which is field 1, and partnerId is 42 = (5 << 3) | 2, which is field 5.
        _shopApiKeyCmdFieldTags = new uint[] { 18, 26, 10, 42, 34 };
        // Reading the outer class's Descriptor forces its static initialization to run first. The
        // result of the comparison is discarded.
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopApiKeyCmd, Builder> {
      
        /// <summary>
        /// When true, result may be shared with other builders or with returned messages, and it
        /// must be copied before any write.
        /// </summary>
        private bool resultIsReadOnly;
        private ShopApiKeyCmd result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        /// <summary>
        /// Starts out sharing the default instance. No allocation happens until a setter or merge
        /// calls PrepareBuilder.
        /// </summary>
        public Builder() {
          result = ShopApiKeyCmd.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ShopApiKeyCmd cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// This is the copy-on-write step. The flag is cleared before MergeFrom(original) runs, so
        /// the PrepareBuilder call inside that merge returns at once instead of recursing. If
        /// original is the default instance, the merge returns early and the fresh message stays
        /// empty.
        /// </summary>
        private ShopApiKeyCmd PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyCmd original = result;
            result = new ShopApiKeyCmd();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// The base builder reaches the message through this property, so any access from it also
        /// triggers the copy.
        /// </summary>
        protected override ShopApiKeyCmd MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Drops any edits by pointing back at the shared default instance, without clearing fields
        /// one by one.
        /// </summary>
        public override Builder Clear() {
          result = ShopApiKeyCmd.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A shared result can be shared again at no cost. A private result is copied by merging,
        /// so the two builders never write to the same object.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override ShopApiKeyCmd DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyCmd.DefaultInstance; }
        }
        
        /// <summary>
        /// Marks result as shared and hands it out. Any later setter on this builder goes through
        /// PrepareBuilder and copies first, so the returned message keeps its values.
        /// </summary>
        public override ShopApiKeyCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// A message of the same type takes the typed field-by-field merge. Any other lite message
        /// is handed to the base builder.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyCmd) {
            return MergeFrom((ShopApiKeyCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(ShopApiKeyCmd other) {
          // Merging the default instance would change nothing, so it returns without forcing a
          // copy.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyCmd.DefaultInstance) return this;
          PrepareBuilder();
          // Only fields that are set in other overwrite this builder's values. Fields that are
          // unset there keep their current values here.
          if (other.HasLang) {
            Lang = other.Lang;
          }
          if (other.HasCountry) {
            Country = other.Country;
          }
          if (other.HasCurrency) {
            Currency = other.Currency;
          }
          if (other.HasPaymentMode) {
            PaymentMode = other.PaymentMode;
          }
          if (other.HasPartnerId) {
            PartnerId = other.PartnerId;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports the end of input, dispatching each tag to a field or to
        /// unknown-field handling. A repeated tag overwrites the earlier value, so the last one
        /// read wins.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from an input that identifies fields by name. The name
            // is mapped to its binary tag through the sorted name table.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopApiKeyCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopApiKeyCmdFieldTags[field_ordinal];
              else {
                // A name that is not in the table is passed on as an unknown field, and the loop
                // skips the switch.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag that has no name cannot be mapped to any field, so parsing fails.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a nested group, leaving
                // the rest of the input to the caller.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                // Any other unrecognised tag is passed on to the base class's unknown-field
                // handling.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 10: {
                // ReadString stores the value through the ref argument, and its return value
                // becomes the has-flag. The same pattern repeats for the other four string fields.
                result.hasLang = input.ReadString(ref result.lang_);
                break;
              }
              case 18: {
                result.hasCountry = input.ReadString(ref result.country_);
                break;
              }
              case 26: {
                result.hasCurrency = input.ReadString(ref result.currency_);
                break;
              }
              case 34: {
                result.hasPaymentMode = input.ReadString(ref result.paymentMode_);
                break;
              }
              case 42: {
                result.hasPartnerId = input.ReadString(ref result.partnerId_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasLang {
          get { return result.hasLang; }
        }
        public string Lang {
          get { return result.Lang; }
          set { SetLang(value); }
        }
        public Builder SetLang(string value) {
          // A null value throws before any copy is made, so a rejected call leaves the builder
          // unchanged. An empty string is accepted and marks the field as set.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasLang = true;
          result.lang_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the has-flag and the value, so the message serializes and compares as if
        /// lang had never been set.
        /// </summary>
        public Builder ClearLang() {
          PrepareBuilder();
          result.hasLang = false;
          result.lang_ = "";
          return this;
        }
        
        public bool HasCountry {
          get { return result.hasCountry; }
        }
        public string Country {
          get { return result.Country; }
          set { SetCountry(value); }
        }
        public Builder SetCountry(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCountry = true;
          result.country_ = value;
          return this;
        }
        public Builder ClearCountry() {
          PrepareBuilder();
          result.hasCountry = false;
          result.country_ = "";
          return this;
        }
        
        public bool HasCurrency {
          get { return result.hasCurrency; }
        }
        public string Currency {
          get { return result.Currency; }
          set { SetCurrency(value); }
        }
        public Builder SetCurrency(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasCurrency = true;
          result.currency_ = value;
          return this;
        }
        public Builder ClearCurrency() {
          PrepareBuilder();
          result.hasCurrency = false;
          result.currency_ = "";
          return this;
        }
        
        public bool HasPaymentMode {
          get { return result.hasPaymentMode; }
        }
        public string PaymentMode {
          get { return result.PaymentMode; }
          set { SetPaymentMode(value); }
        }
        public Builder SetPaymentMode(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPaymentMode = true;
          result.paymentMode_ = value;
          return this;
        }
        public Builder ClearPaymentMode() {
          PrepareBuilder();
          result.hasPaymentMode = false;
          result.paymentMode_ = "";
          return this;
        }
        
        public bool HasPartnerId {
          get { return result.hasPartnerId; }
        }
        public string PartnerId {
          get { return result.PartnerId; }
          set { SetPartnerId(value); }
        }
        public Builder SetPartnerId(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasPartnerId = true;
          result.partnerId_ = value;
          return this;
        }
        public Builder ClearPartnerId() {
          PrepareBuilder();
          result.hasPartnerId = false;
          result.partnerId_ = "";
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopApiKeyEvent : pb::GeneratedMessageLite<ShopApiKeyEvent, ShopApiKeyEvent.Builder> {
      /// <summary>
      /// The shared default instance has no apikey, so it is not initialized. Builders start from
      /// it and copy it on their first write.
      /// </summary>
      private static readonly ShopApiKeyEvent defaultInstance = new ShopApiKeyEvent().MakeReadOnly();
      /// <summary>
      /// The name and tag tables serve the same name-to-tag lookup in MergeFrom as in
      /// ShopApiKeyCmd. With one entry the sort order is trivial.
      /// </summary>
      private static readonly string[] _shopApiKeyEventFieldNames = new string[] { "apikey" };
      private static readonly uint[] _shopApiKeyEventFieldTags = new uint[] { 10 };
      
      private bool hasApikey;
      private string apikey_ = "";
      public const int ApikeyFieldNumber = 1;
      
      /// <summary>
      /// The value -1 marks the size as not yet computed. Because a message does not change after
      /// it is built, the cached size stays valid.
      /// </summary>
      private int memoizedSerializedSize = -1;
      
      private ShopApiKeyEvent() {}
      
      public static ShopApiKeyEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopApiKeyEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopApiKeyEvent ThisMessage {
        get { return this; }
      }

      /// <summary>
      /// Fixed identifier that MessageId returns for this message type.
      /// </summary>
      public const string _messageId = "a4558c2a-d1b8-42db-b598-e5fb29744ebc";
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasApikey {
        get { return hasApikey; }
      }
      public string Apikey {
        get { return apikey_; }
      }
      
      /// <summary>
      /// A message without apikey is not initialized, even if apikey_ holds a value.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasApikey) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize first fills the size cache before any fields are written.
        int size = SerializedSize;
        string[] field_names = _shopApiKeyEventFieldNames;
        if (hasApikey) {
          // The field is written only when its flag is set, so an unset apikey produces no bytes
          // at all.
          output.WriteString(1, field_names[0], Apikey);
        }
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasApikey) {
            // The size is one tag byte, plus a varint length, plus the UTF-8 bytes. For example,
            // apikey "abc" gives 1 + 1 + 3 = 5.
            size += pb::CodedOutputStream.ComputeStringSize(1, Apikey);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      /// <summary>
      /// Starts from the type's hash and mixes in apikey only when it is set, which matches Equals
      /// ignoring apikey_ when unset.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasApikey) hash ^= apikey_.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        ShopApiKeyEvent other = obj as ShopApiKeyEvent;
        if (other == null) return false;
        // Two events are equal when both lack apikey, or when both have it with equal strings,
        // compared ordinally by string.Equals.
        if (hasApikey != other.hasApikey || (hasApikey && !apikey_.Equals(other.apikey_))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        // Passes the has-flag along with the value to the base PrintField helper.
        PrintField("apikey", hasApikey, apikey_, writer);
      }
      
      /// <summary>
      /// The ByteString and byte[] overloads follow the same builder, merge and BuildParsed path as
      /// the stream overloads.
      /// </summary>
      public static ShopApiKeyEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static ShopApiKeyEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      private ShopApiKeyEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(ShopApiKeyEvent prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// Forces the outer class's static initialization, as ShopApiKeyCmd does, because this type
      /// declares no other static state here.
      /// </summary>
      static ShopApiKeyEvent() {
        object.ReferenceEquals(global::Pelnerix.OMG.Games.ShopPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<ShopApiKeyEvent, Builder> {
      
        private bool resultIsReadOnly;
        private ShopApiKeyEvent result;
        
        protected override Builder ThisBuilder {
          get { return this; }
        }
        
        public Builder() {
          result = ShopApiKeyEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        
        internal Builder(ShopApiKeyEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Same copy-on-write scheme as the ShopApiKeyCmd builder. The flag is cleared before
        /// merging so the nested call does not recurse.
        /// </summary>
        private ShopApiKeyEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            ShopApiKeyEvent original = result;
            result = new ShopApiKeyEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        protected override ShopApiKeyEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        public override Builder Clear() {
          result = ShopApiKeyEvent.DefaultInstance;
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
        
        public override ShopApiKeyEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyEvent.DefaultInstance; }
        }
        
        public override ShopApiKeyEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ShopApiKeyEvent) {
            return MergeFrom((ShopApiKeyEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(ShopApiKeyEvent other) {
          // Merging the default instance is skipped without copying. Otherwise apikey is copied
          // only when other has it, through the setter's null check.
          if (other == global::Pelnerix.OMG.Games.ShopPublicProtocol.ShopApiKeyEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasApikey) {
            Apikey = other.Apikey;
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
            // Maps named fields to binary tags in the same way as ShopApiKeyCmd's parser. The only
            // name that maps to a field is "apikey", which becomes tag 10.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_shopApiKeyEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _shopApiKeyEventFieldTags[field_ordinal];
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
                // Tag 10 is field 1, length-delimited. Reading a second value replaces the first.
                result.hasApikey = input.ReadString(ref result.apikey_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        public bool HasApikey {
          get { return result.hasApikey; }
        }
        public string Apikey {
          get { return result.Apikey; }
          set { SetApikey(value); }
        }
        /// <summary>
        /// Rejects null before copying. Setting the value makes the message pass IsInitialized.
        /// </summary>
        public Builder SetApikey(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasApikey = true;
          result.apikey_ = value;
          return this;
        }
        /// <summary>
        /// After clearing, the builder's result no longer passes IsInitialized, because apikey is
        /// required.
        /// </summary>
        public Builder ClearApikey() {
          PrepareBuilder();
          result.hasApikey = false;
          result.apikey_ = "";
          return this;
        }
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class ShopApiKeyErrorEvent : pb::GeneratedMessageLite<ShopApiKeyErrorEvent, ShopApiKeyErrorEvent.Builder> {
      private static readonly ShopApiKeyErrorEvent defaultInstance = new ShopApiKeyErrorEvent().MakeReadOnly();
      /// <summary>
      /// Empty tables, so every named or numbered field in the input counts as unknown.
      /// </summary>
      private static readonly string[] _shopApiKeyErrorEventFieldNames = new string[] { };
      private static readonly uint[] _shopApiKeyErrorEventFieldTags = new uint[] { };
      
      private int memoizedSerializedSize = -1;
      
      public const string _messageId = "6da79321-4660-4926-8b03-0fc77cc18931";
      
      private ShopApiKeyErrorEvent() {}
      
      public static ShopApiKeyErrorEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override ShopApiKeyErrorEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override ShopApiKeyErrorEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      /// <summary>
      /// No fields are required, so every instance is initialized.
      /// </summary>
      public override bool IsInitialized {
        get {
          return true;
        }
      }
      
      /// <summary>
      /// Reads SerializedSize only to fill the cache. Nothing is written, because the message has
      /// no fields.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
      }
      
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          // The size is always 0 and is cached after the first read.
          memoizedSerializedSize = size;
          return size;
        }
      }
      
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        return hash;
      }
      
      /// <summary>
      /// Any two instances are equal, and every instance has the same hash, because the type holds
      /// no field data.
      /// </summary>
      public override bool Equals(object obj) {
        ShopApiKeyErrorEvent other = obj as ShopApiKeyErrorEvent;
        if (other == null) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
      }
      
      /// <summary>
      /// Parses through the builder in the same way as the other messages. All input fields go to
      /// unknown-field handling because the tag tables are empty.
      /// </summary>
      public static ShopApiKeyErrorEvent ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static ShopApiKeyErrorEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
    }
    
    #endregion
    
  }
}

#endregion Designer generated code
