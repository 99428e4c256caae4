/*
 * Protocol-buffer lite message classes for a resign-draft command with no fields and a
 * draft-purchased event with a required success flag and an optional error code. Each builder
 * works copy-on-write. It starts by pointing at a shared read-only message. PrepareBuilder swaps
 * in a fresh mutable message, merging the old contents, before any write. BuildPartial marks the
 * result read-only again, so later edits copy rather than change a message already handed out.
 * Parsing runs from a static ParseFrom through a new Builder and MergeFrom to BuildParsed.
 * Serialization emits only fields whose has-flag is set.
 */
#pragma warning disable 1591, 0612, 3021
using pb = global::Google.ProtocolBuffers;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesDraftPublicProtocol {
  #region Commands
    public sealed partial class ResignDraftCmd : pb::GeneratedMessageLite<ResignDraftCmd, ResignDraftCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<ResignDraftCmd, Builder> {
        #region Lite runtime methods
        /// <summary>
        /// A read-only result can be shared by the new builder as is. A mutable one is copied by
        /// merging, so the two builders never write into the same message.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        public override ResignDraftCmd DefaultInstanceForType {
          get {
            return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.ResignDraftCmd.DefaultInstance;
          }
        }
        /// <summary>
        /// Setting the flag before returning means any later setter goes through PrepareBuilder and
        /// copies, leaving the returned message unchanged.
        /// </summary>
        public override ResignDraftCmd BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        /// <summary>
        /// Same-type messages take the typed merge below; any other message type is handed to the
        /// base class.
        /// </summary>
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is ResignDraftCmd) {
            return MergeFrom((ResignDraftCmd) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        public override Builder MergeFrom(ResignDraftCmd other) {
          // Merging the default instance is a no-op. Otherwise PrepareBuilder still makes the
          // result mutable, although this message has no fields to copy.
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.ResignDraftCmd.DefaultInstance) return this;
          PrepareBuilder();
          return this;
        }
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        /// <summary>
        /// Loops until ReadTag returns false. Input read by field name arrives as tag 0 plus a
        /// name. The name is binary-searched in the sorted name array and replaced by the tag at
        /// the same index. Unknown names are passed to ParseUnknownField and skipped.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_resignDraftCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _resignDraftCmdFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            // With no declared fields, tag 0 is an error, an end-group tag ends this nested
            // message, and every other tag is kept or skipped as unknown.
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
        #endregion
        
      }
      #region Properties
      #endregion
      
    }
  #endregion
  #region Events
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class DraftPurchasedEvent : pb::GeneratedMessageLite<DraftPurchasedEvent, DraftPurchasedEvent.Builder> {
      /// <summary>
      /// Fixed identifier for this event type, returned by MessageId.
      /// </summary>
      public const string _messageId = "4ee97c95-8c13-47e8-a884-d650a117039e";
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class Builder : pb::GeneratedBuilderLite<DraftPurchasedEvent, Builder> {
        #region Lite runtime methods
        /// <summary>
        /// True while result is shared (the default instance or a cloned or built message); false
        /// once result is this builder's own mutable copy.
        /// </summary>
        private bool resultIsReadOnly;
        private DraftPurchasedEvent result;
        protected override Builder ThisBuilder {
          get { return this; }
        }
        /// <summary>
        /// Starts on the shared default, marked read-only, so no message is allocated until the
        /// first write.
        /// </summary>
        public Builder() {
          result = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Keeps cloneFrom by reference and copies it only on the first write.
        /// </summary>
        internal Builder(DraftPurchasedEvent cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. Example: after Clear, result is the default. SetSuccess(true) comes
        /// here, allocates a new message, clears the flag and merges the default (an immediate
        /// no-op), then sets the field on the new copy.
        /// </summary>
        private DraftPurchasedEvent PrepareBuilder() {
          if (resultIsReadOnly) {
            DraftPurchasedEvent original = result;
            result = new DraftPurchasedEvent();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Going through PrepareBuilder means this property always yields a mutable message, never
        /// the shared one.
        /// </summary>
        protected override DraftPurchasedEvent MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Allocates nothing and points back at the shared default, so the next write starts from
        /// an empty copy.
        /// </summary>
        public override Builder Clear() {
          result = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          }
          return new Builder().MergeFrom(result);
        }
        
        public override DraftPurchasedEvent DefaultInstanceForType {
          get { return global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.DefaultInstance; }
        }
        
        public override DraftPurchasedEvent BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        public override Builder MergeFrom(pb::IMessageLite other) {
          if (other is DraftPurchasedEvent) {
            return MergeFrom((DraftPurchasedEvent) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        /// <summary>
        /// Only fields set in other overwrite this builder. Fields unset in other keep their
        /// current values here.
        /// </summary>
        public override Builder MergeFrom(DraftPurchasedEvent other) {
          if (other == global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.DefaultInstance) return this;
          PrepareBuilder();
          if (other.HasSuccess) {
            Success = other.Success;
          }
          if (other.HasError) {
            Error = other.Error;
          }
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        #endregion
        
        
        public bool HasSuccess {
          get { return result.hasSuccess; }
        }
        public bool Success {
          get { return result.Success; }
          set { SetSuccess(value); }
        }
        /// <summary>
        /// Sets the has-flag together with the value, so an explicit false still counts as present
        /// and is serialized.
        /// </summary>
        public Builder SetSuccess(bool value) {
          PrepareBuilder();
          result.hasSuccess = true;
          result.success_ = value;
          return this;
        }
        /// <summary>
        /// Resets both the flag and the value to false, the field's default.
        /// </summary>
        public Builder ClearSuccess() {
          PrepareBuilder();
          result.hasSuccess = false;
          result.success_ = false;
          return this;
        }
        
        public bool HasError {
          get { return result.hasError; }
        }
        public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError Error {
          get { return result.Error; }
          set { SetError(value); }
        }
        public Builder SetError(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError value) {
          PrepareBuilder();
          result.hasError = true;
          result.error_ = value;
          return this;
        }
        public Builder ClearError() {
          PrepareBuilder();
          result.hasError = false;
          // NOT_ENOUGH_CURRENCY is the field's declared default, so Error reads it even when
          // HasError is false.
          result.error_ = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError.NOT_ENOUGH_CURRENCY;
          return this;
        }
      }
      /// <summary>
      /// Builds the shared default instance once. The ReferenceEquals result is discarded. Its only
      /// effect is reading Descriptor, which runs the outer class's static initialization first.
      /// </summary>
      static DraftPurchasedEvent() {
        defaultInstance = new DraftPurchasedEvent().MakeReadOnly();
        object.ReferenceEquals(global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.Descriptor, null);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Numbering starts at 1, so default(PurchaseError) is not a named member; error_ is
        /// therefore initialised explicitly.
        /// </summary>
        public enum PurchaseError {
          NOT_ENOUGH_CURRENCY = 1,
          INCONSISTENT_STATE = 2,
          DRAFT_CLOSED = 3,
          DRAFT_OPENED = 4,
        }
        
      }
      public const int SuccessFieldNumber = 1;
      public const int ErrorFieldNumber = 2;
      #region Lite runtime methods
      private static readonly DraftPurchasedEvent defaultInstance;
      /// <summary>
      /// Kept in ordinal order for the binary search in MergeFrom. Index 0 is error and index 1 is
      /// success, hence field_names[1] for success in WriteTo.
      /// </summary>
      private static readonly string[] _draftPurchasedEventFieldNames = new string[] { "error", "success" };
      /// <summary>
      /// Parallel to the names. Tag is field number shifted left 3 with varint wire type 0: error
      /// 2&lt;&lt;3=16, success 1&lt;&lt;3=8.
      /// </summary>
      private static readonly uint[] _draftPurchasedEventFieldTags = new uint[] { 16, 8 };
      
      private DraftPurchasedEvent() {}
      
      private bool hasSuccess;
      private bool success_;
      private bool hasError;
      private global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError error_ = global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError.NOT_ENOUGH_CURRENCY;
      /// <summary>
      /// -1 means not yet computed. The first SerializedSize call stores the result here.
      /// </summary>
      private int memoizedSerializedSize = -1;
      public static DraftPurchasedEvent DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override DraftPurchasedEvent DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override DraftPurchasedEvent ThisMessage {
        get { return this; }
      }
      
      public override string MessageId {
        get { return _messageId; }
      }
      
      public bool HasSuccess {
        get { return hasSuccess; }
      }
      public bool Success {
        get { return success_; }
      }
      
      public bool HasError {
        get { return hasError; }
      }
      public global::Pelnerix.OMG.Games.GamesDraftPublicProtocol.DraftPurchasedEvent.Types.PurchaseError Error {
        get { return error_; }
      }
      
      /// <summary>
      /// Success is required, so a message without it is uninitialised. Error is optional and does
      /// not count.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasSuccess) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes in field-number order, and only fields whose has-flag is set, passing the name from
      /// the sorted array.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        int size = SerializedSize;
        string[] field_names = _draftPurchasedEventFieldNames;
        if (hasSuccess) {
          output.WriteBool(1, field_names[1], Success);
        }
        if (hasError) {
          output.WriteEnum(2, field_names[0], (int) Error, Error);
        }
      }
      
      /// <summary>
      /// Example: with only success set, the size is 1 tag byte + 1 value byte = 2. Adding error
      /// DRAFT_CLOSED adds 1 tag byte + 1 varint byte for 3, giving 4.
      /// </summary>
      public override int SerializedSize {
        get {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasSuccess) {
            size += pb::CodedOutputStream.ComputeBoolSize(1, Success);
          }
          if (hasError) {
            size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Error);
          }
          memoizedSerializedSize = size;
          return size;
        }
      }
      /// <summary>
      /// XORs only the fields that are set into the type's hash, matching Equals, which ignores the
      /// values of unset fields.
      /// </summary>
      public override int GetHashCode() {
        int hash = GetType().GetHashCode();
        if (hasSuccess) hash ^= Success.GetHashCode();
        if (hasError) hash ^= Error.GetHashCode();
        return hash;
      }
      
      public override bool Equals(object obj) {
        DraftPurchasedEvent other = obj as DraftPurchasedEvent;
        if (other == null) return false;
        // The has-flags must match. The values are compared only when set, so an unset false and
        // an unset error are equal regardless of the stored value.
        if (hasSuccess != other.hasSuccess || (hasSuccess && !Success.Equals(other.Success))) return false;
        if (hasError != other.hasError || (hasError && !Error.Equals(other.Error))) return false;
        return true;
      }
      
      public override void PrintTo(global::System.IO.TextWriter writer) {
        PrintField("success", hasSuccess, Success, writer);
        PrintField("error", hasError, Error, writer);
      }
      #endregion
      
      
      /// <summary>
      /// Every ParseFrom overload builds a fresh builder, merges the input and finishes with
      /// BuildParsed.
      /// </summary>
      public static DraftPurchasedEvent ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      public static DraftPurchasedEvent ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static DraftPurchasedEvent ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static DraftPurchasedEvent ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Returns the same instance. Read-only state lives in the builder's flag, not on the
      /// message.
      /// </summary>
      private DraftPurchasedEvent MakeReadOnly() {
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// Wraps this instance without copying; the builder copies it on its first write.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(DraftPurchasedEvent prototype) {
        return new Builder(prototype);
      }
    }
  #endregion
  
  }
  
  #endregion
}
#pragma warning restore 1591, 0612, 3021
