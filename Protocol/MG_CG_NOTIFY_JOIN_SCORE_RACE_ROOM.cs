/*
 * Wraps one nested ST_SCORE_RACE_ROOM_ROLE record as field 1 and converts it to and from protocol
 * buffer wire format. A null record is the absent state: nothing is written and the size is 0. The
 * setter stores the given reference itself, so later changes to that object show up when this
 * message is written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM>(() => new MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_JOIN_SCORE_RACE_ROOM> Parser { get { return _parser; } }

  public const int RoleRoomInfoFieldNumber = 1;
  private ST_SCORE_RACE_ROOM_ROLE roleRoomInfo_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ST_SCORE_RACE_ROOM_ROLE RoleRoomInfo {
    get { return roleRoomInfo_; }
    set {
      roleRoomInfo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (roleRoomInfo_ != null) {
      // Tag 10 is field 1 with wire type 2, which is length-delimited. WriteMessage puts the
      // nested record's length before its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(RoleRoomInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (roleRoomInfo_ != null) {
      // The 1 is the tag byte. ComputeMessageSize counts the length prefix plus the nested
      // record's own size, matching what WriteMessage emits.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleRoomInfo);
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
          // An existing record is reused, so if field 1 appears twice the second occurrence merges
          // into the first instead of replacing it.
          if (roleRoomInfo_ == null) {
            roleRoomInfo_ = new ST_SCORE_RACE_ROOM_ROLE();
          }
          input.ReadMessage(roleRoomInfo_);
          break;
        }
      }
    }
  }

}
#endregion
}
