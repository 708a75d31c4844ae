/*
 * Holds a score race room member's state (a role ID, a ready flag and a battle mode) and converts
 * it to and from protocol buffer wire format. WriteTo and CalculateSize each skip a field at its
 * default of 0 or false. They must use the same tests, or a length written from CalculateSize will
 * not match the bytes WriteTo emits. MergeFrom reads tags until the input ends and overwrites each
 * field it meets, so a field sent twice keeps its last value.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE : pb::IMessage {
  /// <summary>
  /// Parser calls this factory for a fresh instance to merge each parsed message into.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE> _parser = new pb::MessageParser<MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE>(() => new MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_CHANGE_SCORE_RACE_ROOM_STATE> Parser { get { return _parser; } }

  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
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
    // Tag 8 is field number 1 shifted left three bits with varint wire type 0. By the same rule,
    // 16 is field 2 and 24 is field 3.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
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
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (IsReady != false) {
      // A true bool costs one tag byte plus one value byte. For example, RoleID 300 adds 1 + 2 =
      // 3, and BattleMode -1 adds 1 + 10 = 11, because a negative int32 is sign-extended to a
      // ten-byte varint.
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
    // ReadTag gives 0 at the end of input, which stops the loop. Any other tag is skipped rather
    // than rejected, so input carrying extra field numbers still parses.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoleID = input.ReadInt64();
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
