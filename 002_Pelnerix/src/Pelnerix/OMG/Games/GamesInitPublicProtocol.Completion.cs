/*
 * Reads the ready command of the init protocol from a coded input stream into its builder, first
 * copying a shared result through PrepareBuilder, then filling fields tag by tag until the stream
 * ends or an end-group tag appears.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
// Completes the messages of this protocol whose pieces are missing from the other files (written in the style of their neighbours, from their own fields).

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Pelnerix.OMG.Games {

  public static partial class GamesInitPublicProtocol {
    public sealed partial class PlayerReadyCmd : pb::GeneratedMessageLite<PlayerReadyCmd, PlayerReadyCmd.Builder> {
      public sealed partial class Builder : pb::GeneratedBuilderLite<PlayerReadyCmd, Builder> {
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_playerReadyCmdFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _playerReadyCmdFieldTags[field_ordinal];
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
                // Any other tag, including one for a field this message doesn't define, is passed
                // to ParseUnknownField instead of failing the parse.
                ParseUnknownField(input, extensionRegistry, tag, field_name);
                break;
              }
              // Field 1 as a varint gives tag 8. Only a number the PhaseDone map knows sets phase_
              // and hasPhase, so an unrecognised phase leaves any earlier phase in place.
              case 8: {
                object unknown;
                pb::IEnumLite enumValue = null;
                if (input.ReadEnum(ref enumValue, out unknown, new pb::EnumLiteMap<global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone>())) {
                  result.phase_ = (global::Pelnerix.OMG.Games.GamesInitPublicProtocol.PlayerReadyCmd.Types.PhaseDone) enumValue.Number;
                  result.hasPhase = true;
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
