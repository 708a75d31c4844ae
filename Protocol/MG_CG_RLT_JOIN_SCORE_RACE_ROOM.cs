/*
 * Wraps one nested ST_SCORE_RACE_ROOM record as field 1 and converts it to and from protocol
 * buffer wire format. A null RoomInfo means the field is absent, in which case nothing is written
 * and the size is 0. The setter keeps the given reference, so changes made to that object
 * afterward appear when the message is written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_RLT_JOIN_SCORE_RACE_ROOM : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_JOIN_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_RLT_JOIN_SCORE_RACE_ROOM>(() => new MG_CG_RLT_JOIN_SCORE_RACE_ROOM());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_RLT_JOIN_SCORE_RACE_ROOM> Parser { get { return _parser; } }

  public const int RoomInfoFieldNumber = 1;
  private ST_SCORE_RACE_ROOM roomInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ST_SCORE_RACE_ROOM RoomInfo {
    get { return roomInfo_; }
    set {
      roomInfo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (roomInfo_ != null) {
      // Tag 10 is field 1 with length-delimited wire type 2. WriteMessage writes the nested
      // record's length and then its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(RoomInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (roomInfo_ != null) {
      // The 1 is the tag byte. ComputeMessageSize counts both the length prefix and the nested
      // record's size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoomInfo);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (roomInfo_ == null) {
            // A record is created only when none is set. Otherwise ReadMessage merges into the
            // existing one, so a repeated field 1 combines with the earlier value instead of
            // replacing it.
            roomInfo_ = new ST_SCORE_RACE_ROOM();
          }
          input.ReadMessage(roomInfo_);
          break;
        }
      }
    }
  }

}
#endregion
}
