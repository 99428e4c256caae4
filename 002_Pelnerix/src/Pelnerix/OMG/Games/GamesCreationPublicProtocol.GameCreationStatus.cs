/*
 * Builds a protocol-buffers lite message that reports a game-creation status, with an optional
 * error UUID and an optional error localization key. MergeFrom reads tagged fields from a coded
 * stream into the builder's result. When the stream gives field names, they are first mapped to
 * tags. Every setter and clearer calls PrepareBuilder before changing result. Each value is paired
 * with a has-flag that the Has properties report.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {
  #region Messages
  public static partial class GamesCreationPublicProtocol {
    #region Messages
    public sealed partial class GameCreationStatusEvent : pb::GeneratedMessageLite<GameCreationStatusEvent, GameCreationStatusEvent.Builder> {
      #region Nested types
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static partial class Types {
        /// <summary>
        /// Numbering starts at 1 with no zero member, so CREATED serves as the reset value in
        /// ClearStatus.
        /// </summary>
        public enum CreationStatus {
          CREATED = 1,
          SEARCHING_OPPONENT = 2,
          CANCELLED = 3,
          ERROR = 4,
        }
      }
      #endregion
      #region Builder
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameCreationStatusEvent, Builder> {
        /// <summary>
        /// Reads fields until the stream has no more tags or an end-group tag is met, then returns
        /// this builder for chaining.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name means the input identifies fields by name. BinarySearch finds
            // a name only if the names array is sorted ordinally, and the tags array must follow
            // the same order.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameCreationStatusEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameCreationStatusEventFieldTags[field_ordinal];
              else {
                // Names that match no known field are handed to ParseUnknownField, and the loop
                // moves on to the next field.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // A zero tag without a name cannot identify any field.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag closes this message when it is nested as a group, so parsing
                // stops here.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
              case 8: {
                pb::IEnumLite unknown = null;
                object value;
                // ReadEnum succeeds only for numbers that map to a CreationStatus member. Any
                // other number leaves status_ and hasStatus unchanged.
                if (input.ReadEnum(ref unknown, out value, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus>())) {
                  result.status_ = (global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus) unknown.Number;
                  result.hasStatus = true;
                } else if (value is int) {
                  break;
                }
                break;
              }
              // Tag 18 is field 2, length-delimited (2 << 3 | 2).
              case 18: {
                global::Pelnerix.Spin.CommonMessages.Uuid.Builder subBuilder = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder();
                // A repeated occurrence merges into the ErrorId already held instead of replacing
                // it.
                if (result.hasErrorId) {
                  subBuilder.MergeFrom(ErrorId);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                // BuildPartial keeps parsing from failing if the nested Uuid is incomplete.
                ErrorId = subBuilder.BuildPartial();
                break;
              }
              // Tag 26 is field 3, length-delimited (3 << 3 | 2).
              case 26: {
                // The has-flag takes ReadString's return value, so it is set only when a string
                // was read.
                result.hasErrorI18NKey = input.ReadString(ref result.errorI18NKey_);
                break;
              }
            }
          }
          
          return this;
        }
        
        
        #region Fields
        public bool HasStatus {
          get { return result.hasStatus; }
        }
        public global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus Status {
          get { return result.Status; }
          set { SetStatus(value); }
        }
        public Builder SetStatus(global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus value) {
          PrepareBuilder();
          result.hasStatus = true;
          result.status_ = value;
          return this;
        }
        public Builder ClearStatus() {
          PrepareBuilder();
          result.hasStatus = false;
          // CREATED is used as the reset value because the enum has no zero member.
          result.status_ = global::Pelnerix.OMG.Games.GamesCreationPublicProtocol.GameCreationStatusEvent.Types.CreationStatus.CREATED;
          return this;
        }
        
        public bool HasErrorId {
          get { return result.hasErrorId; }
        }
        public global::Pelnerix.Spin.CommonMessages.Uuid ErrorId {
          get { return result.ErrorId; }
          set { SetErrorId(value); }
        }
        public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          // Null is rejected, so clearing the field must go through ClearErrorId.
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasErrorId = true;
          result.errorId_ = value;
          return this;
        }
        public Builder SetErrorId(global::Pelnerix.Spin.CommonMessages.Uuid.Builder builderForValue) {
          pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
          PrepareBuilder();
          result.hasErrorId = true;
          result.errorId_ = builderForValue.Build();
          return this;
        }
        public Builder MergeErrorId(global::Pelnerix.Spin.CommonMessages.Uuid value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          // The new value is merged only into a set, non-default existing value. Otherwise the new
          // Uuid simply replaces it.
          if (result.hasErrorId &&
              result.errorId_ != global::Pelnerix.Spin.CommonMessages.Uuid.DefaultInstance) {
            result.errorId_ = global::Pelnerix.Spin.CommonMessages.Uuid.CreateBuilder(result.errorId_).MergeFrom(value).BuildPartial();
          } else {
            result.errorId_ = value;
          }
          result.hasErrorId = true;
          return this;
        }
        public Builder ClearErrorId() {
          PrepareBuilder();
          result.hasErrorId = false;
          // Unlike the other clearers, this one stores null rather than a default instance.
          result.errorId_ = null;
          return this;
        }
        
        public bool HasErrorI18NKey {
          get { return result.hasErrorI18NKey; }
        }
        public string ErrorI18NKey {
          get { return result.ErrorI18NKey; }
          set { SetErrorI18NKey(value); }
        }
        public Builder SetErrorI18NKey(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasErrorI18NKey = true;
          result.errorI18NKey_ = value;
          return this;
        }
        public Builder ClearErrorI18NKey() {
          PrepareBuilder();
          result.hasErrorI18NKey = false;
          // The cleared key becomes an empty string rather than null.
          result.errorI18NKey_ = "";
          return this;
        }
        #endregion
        
      }
      #endregion
      
    }
    
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
