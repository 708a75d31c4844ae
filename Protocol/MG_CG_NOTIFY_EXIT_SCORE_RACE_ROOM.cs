/*
 * Carries two 64-bit IDs, a role ID and RoomOwenerID, as fields 1 and 2 and converts them to and
 * from protocol buffer wire format. WriteTo omits either ID when it is 0, and CalculateSize
 * applies the same tests. When both are 0 the encoded message is empty, and parsing it leaves both
 * IDs at 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM>(() => new MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_EXIT_SCORE_RACE_ROOM> Parser { get { return _parser; } }

  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  public const int RoomOwenerIDFieldNumber = 2;
  private long roomOwenerID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoomOwenerID {
    get { return roomOwenerID_; }
    set {
      roomOwenerID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags 8 and 16 stand for fields 1 and 2 with varint wire type. This is why MergeFrom switches
    // on the same two numbers.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    if (RoomOwenerID != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RoomOwenerID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (RoomOwenerID != 0L) {
      // Each non-zero ID adds one tag byte plus its varint length. For example, RoomOwenerID 300
      // adds 1 + 2 = 3, and a negative ID adds 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomOwenerID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reading stops when ReadTag yields 0 at the end of input. Unmatched tags are skipped, and a
    // repeated field simply overwrites the earlier value.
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
          RoomOwenerID = input.ReadInt64();
          break;
        }
      }
    }
  }

}
#endregion
}
