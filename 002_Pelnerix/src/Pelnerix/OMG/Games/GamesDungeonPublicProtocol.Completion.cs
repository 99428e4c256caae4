/*
 * Reads the two purchase-event messages of the dungeon protocol from a coded input stream into
 * their builders. Each MergeFrom loop pulls one tag at a time. When the stream labels fields by
 * name, it turns the name into a numeric tag, then routes the tag through a switch that writes
 * straight into the builder's result fields and their presence flags. PrepareBuilder runs first so
 * those writes land on a private copy, and the loop stops when the stream runs out or an end-group
 * tag appears.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesDungeonPublicProtocol {
    public sealed partial class DungeonRoomCardsBuyEvent : pb::GeneratedMessageLite<DungeonRoomCardsBuyEvent, DungeonRoomCardsBuyEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonRoomCardsBuyEvent, Builder> {
        /// <summary>
        /// Merges wire data onto whatever this builder already holds: a field read here overwrites
        /// its earlier value, and fields absent from the input stay as they were.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Copies a shared result before the loop writes into result's fields directly; without
          // it the reads below would alter DefaultInstance or a message already built.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag with a name comes from a stream that labels fields by name. The name is
            // binary-searched in the sorted name array and swapped for the tag at the same index,
            // so both arrays must stay in the same ordinal order.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_dungeonRoomCardsBuyEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _dungeonRoomCardsBuyEventFieldTags[field_ordinal];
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
              // A tag is the field number shifted left by three plus the wire type: 8 is field 1
              // as a varint, then 16, 24 and 32 for fields 2 to 4.
              case 8: {
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              case 16: {
                result.hasRoomIsDone = input.ReadBool(ref result.roomIsDone_);
                break;
              }
              case 24: {
                result.hasRoomId = input.ReadUInt32(ref result.roomId_);
                break;
              }
              case 32: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // Only a number the BuyError map knows sets error_ and hasError; any other number
                // leaves both untouched, and the raw value put in unknown is not kept.
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError>())) {
                  result.error_ = (global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomCardsBuyEvent.Types.BuyError) enumValue.Number;
                  result.hasError = true;
                }
                break;
              }
            }
          }
          
          return this;
        }
        
        
      }
    }

    public sealed partial class DungeonRoomEntryBuyEvent : pb::GeneratedMessageLite<DungeonRoomEntryBuyEvent, DungeonRoomEntryBuyEvent.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<DungeonRoomEntryBuyEvent, Builder> {
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_dungeonRoomEntryBuyEventFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _dungeonRoomEntryBuyEventFieldTags[field_ordinal];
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
                result.hasSuccess = input.ReadBool(ref result.success_);
                break;
              }
              case 16: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // Here the error is field 2, hence tag 16, whereas the cards event carries it as
                // field 4 with tag 32; each event resolves numbers against its own nested BuyError
                // type.
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError>())) {
                  result.error_ = (global::Pelnerix.OMG.Games.GamesDungeonPublicProtocol.DungeonRoomEntryBuyEvent.Types.BuyError) enumValue.Number;
                  result.hasError = true;
                }
                break;
              }
            }
          }
          
          return this;
        }
        
        
      }
    }
  }
}

#endregion Designer generated code
