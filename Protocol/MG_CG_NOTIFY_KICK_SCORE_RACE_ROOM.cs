/*
 * Carries a single 64-bit role ID as field 1 and converts it to and from protocol buffer wire
 * format. An ID of 0 is not written, so such a message encodes to zero bytes and parses back with
 * RoleID 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM>(() => new MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_KICK_SCORE_RACE_ROOM> Parser { get { return _parser; } }

  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with varint wire type. A positive ID under 128 takes one value byte, and a
    // negative ID takes ten.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input. Any tag other than 8 is skipped, and a repeated tag 8
    // leaves the last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoleID = input.ReadInt64();
          break;
        }
      }
    }
  }

}
#endregion
}
