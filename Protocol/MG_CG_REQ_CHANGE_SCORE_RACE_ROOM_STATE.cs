/*
 * Holds a room ID, a ready flag and a battle mode as fields 1 to 3 and converts them to and from
 * protocol buffer wire format. It uses the same field numbers and types as the member state
 * notice, except that field 1 holds a room ID instead of a role ID. Defaults (0 and false) are
 * neither written nor counted, so WriteTo and CalculateSize must keep matching tests. MergeFrom
 * overwrites each field it reads, and the last value wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE>(() => new MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_REQ_CHANGE_SCORE_RACE_ROOM_STATE> Parser { get { return _parser; } }

  public const int RoomIDFieldNumber = 1;
  private long roomID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoomID {
    get { return roomID_; }
    set {
      roomID_ = value;
    }
  }

  public const int IsReadyFieldNumber = 2;
  private bool isReady_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsReady {
    get { return isReady_; }
    set {
      isReady_ = value;
    }
  }

  public const int BattleModeFieldNumber = 3;
  private int battleMode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int BattleMode {
    get { return battleMode_; }
    set {
      battleMode_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags 8, 16 and 24 are fields 1, 2 and 3, each with varint wire type 0.
    if (RoomID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoomID);
    }
    if (IsReady != false) {
      output.WriteRawTag(16);
      output.WriteBool(IsReady);
    }
    if (BattleMode != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(BattleMode);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoomID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomID);
    }
    if (IsReady != false) {
      // A true bool is always one tag byte plus one value byte. For example, RoomID 300 adds 1 + 2
      // = 3, and BattleMode -1 adds 1 + 10 = 11.
      size += 1 + 1;
    }
    if (BattleMode != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. SkipLastField steps past any
    // field number other than 1 to 3.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoomID = input.ReadInt64();
          break;
        }
        case 16: {
          IsReady = input.ReadBool();
          break;
        }
        case 24: {
          BattleMode = input.ReadInt32();
          break;
        }
      }
    }
  }

}
#endregion
}
