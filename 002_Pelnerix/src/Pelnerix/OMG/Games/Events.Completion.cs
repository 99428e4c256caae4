/*
 * Reads one GameEventData message from a coded input stream into an existing builder, one field
 * per loop pass, until the stream or the enclosing group ends. Each wire tag is (field number <<
 * 3) | wire type and selects a case that stores the value in the builder's result and sets its
 * has-flag. The generic slots stored here, such as Int1 to Int5, Uint1 and the two CellCoords, are
 * what event classes such as NewAOEEvent later read by slot. Nested triggered events are parsed by
 * the same code, so an event can carry a tree of further events.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class Events {
    public sealed partial class GameEventData : pb::GeneratedMessageLite<GameEventData, GameEventData.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<GameEventData, Builder> {
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          // Called before the loop because the cases below write straight into result's fields
          // rather than through setters.
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 together with a name means the input supplies fields by name. The name is
            // found by ordinal binary search in the sorted name list and swapped for the wire tag
            // at the same index. A name that is not in the list is passed on as an unknown field
            // and skipped.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_gameEventDataFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _gameEventDataFieldTags[field_ordinal];
              else {
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              case 0: {
                // Tag 0 without a name cannot be a field, so the input is rejected.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              // Listed early, but as in any C# switch it is reached only for tags that no case
              // names; an end-group tag ends this message inside an enclosing group, and anything
              // else is handed to ParseUnknownField.
              default: {
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  return this;
                }
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                // When ReadEnum returns false, the number is not in EventType; the field then
                // stays unset and the value in unknown is not used.
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType>())) {
                  result.eventType_ = (global::Pelnerix.OMG.Games.Events.GameEventData.Types.EventType) enumValue.Number;
                  result.hasEventType = true;
                }
                break;
              }
              case 18: {
                // Tag 18 is field 2, length-delimited; each occurrence appends one event parsed
                // with DefaultInstance as its template, so repeats accumulate rather than replace.
                input.ReadMessageArray(tag, field_name, result.triggeredEvents_, global::Pelnerix.OMG.Games.Events.GameEventData.DefaultInstance, extensionRegistry);
                break;
              }
              case 24: {
                // The read's result becomes the has-flag for the slot.
                result.hasRelatedCardInstance = input.ReadInt32(ref result.relatedCardInstance_);
                break;
              }
              case 32: {
                result.hasRelatedTradingCardId = input.ReadInt32(ref result.relatedTradingCardId_);
                break;
              }
              case 40: {
                result.hasTriggerer = input.ReadInt32(ref result.triggerer_);
                break;
              }
              case 48: {
                result.hasInt1 = input.ReadInt32(ref result.int1_);
                break;
              }
              case 56: {
                result.hasInt2 = input.ReadInt32(ref result.int2_);
                break;
              }
              case 64: {
                result.hasInt3 = input.ReadInt32(ref result.int3_);
                break;
              }
              case 72: {
                result.hasInt4 = input.ReadInt32(ref result.int4_);
                break;
              }
              case 80: {
                result.hasInt5 = input.ReadInt32(ref result.int5_);
                break;
              }
              case 88: {
                result.hasBool1 = input.ReadBool(ref result.bool1_);
                break;
              }
              case 96: {
                result.hasBool2 = input.ReadBool(ref result.bool2_);
                break;
              }
              // Tag 104 is field 13 with wire type 0, the unsigned slot that NewAOEEvent requires
              // as its trading card id.
              case 104: {
                result.hasUint1 = input.ReadUInt32(ref result.uint1_);
                break;
              }
              case 114: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                // If the field was already set, the old value is merged into the new builder
                // first, so a sub-message that appears twice on the wire is combined, not
                // overwritten; BuildPartial then stores it without an initialization check.
                if (result.hasLocation1) {
                  subBuilder.MergeFrom(Location1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Location1 = subBuilder.BuildPartial();
                break;
              }
              case 122: {
                global::Pelnerix.OMG.Games.Common.Location.Builder subBuilder = global::Pelnerix.OMG.Games.Common.Location.CreateBuilder();
                if (result.hasLocation2) {
                  subBuilder.MergeFrom(Location2);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                Location2 = subBuilder.BuildPartial();
                break;
              }
              case 130: {
                global::Pelnerix.OMG.Games.Common.ValueModification.Builder subBuilder = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder();
                if (result.hasValueModification1) {
                  subBuilder.MergeFrom(ValueModification1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ValueModification1 = subBuilder.BuildPartial();
                break;
              }
              case 138: {
                global::Pelnerix.OMG.Games.Common.ValueModification.Builder subBuilder = global::Pelnerix.OMG.Games.Common.ValueModification.CreateBuilder();
                if (result.hasValueModification2) {
                  subBuilder.MergeFrom(ValueModification2);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                ValueModification2 = subBuilder.BuildPartial();
                break;
              }
              // Example: 146 = (18 << 3) | 2, which is field 18, length-delimited: the CellCoord1
              // slot that NewAOEEvent requires.
              case 146: {
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCellCoord1) {
                  subBuilder.MergeFrom(CellCoord1);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                CellCoord1 = subBuilder.BuildPartial();
                break;
              }
              case 154: {
                global::Pelnerix.OMG.Games.Common.CellCoord.Builder subBuilder = global::Pelnerix.OMG.Games.Common.CellCoord.CreateBuilder();
                if (result.hasCellCoord2) {
                  subBuilder.MergeFrom(CellCoord2);
                }
                input.ReadMessage(subBuilder, extensionRegistry);
                CellCoord2 = subBuilder.BuildPartial();
                break;
              }
              case 160: {
                object unknown;
                pb::IEnumLite enumValue = null;
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.MovementType>())) {
                  result.movementType1_ = (global::Pelnerix.OMG.Games.Common.MovementType) enumValue.Number;
                  result.hasMovementType1 = true;
                }
                break;
              }
              case 168: {
                // Sint1 uses zigzag encoding, so small negative numbers stay short on the wire,
                // unlike the int32 slots above.
                result.hasSint1 = input.ReadSInt32(ref result.sint1_);
                break;
              }
              case 178: {
                result.hasString1 = input.ReadString(ref result.string1_);
                break;
              }
              case 184: {
                object unknown;
                pb::IEnumLite enumValue = null;
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.Common.TriggerableCapacityType>())) {
                  result.triggerableCapacityType1_ = (global::Pelnerix.OMG.Games.Common.TriggerableCapacityType) enumValue.Number;
                  result.hasTriggerableCapacityType1 = true;
                }
                break;
              }
            }
          }
          
          // Reached when the stream has no more tags; an empty stream leaves the result as it was.
          return this;
        }
        
        
      }
    }
  }
}

#endregion Designer generated code
