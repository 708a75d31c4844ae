/*
 * Carries a single 64-bit value in RoloID as field 1 and converts it to and from protocol buffer
 * wire format. A value of 0 is not written, so the encoded message is empty and parses back as 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_REQ_KICK_SCORE_RACE_ROOM : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_KICK_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_REQ_KICK_SCORE_RACE_ROOM>(() => new MG_CG_REQ_KICK_SCORE_RACE_ROOM());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_REQ_KICK_SCORE_RACE_ROOM> Parser { get { return _parser; } }

  public const int RoloIDFieldNumber = 1;
  private long roloID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoloID {
    get { return roloID_; }
    set {
      roloID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with varint wire type. A negative value takes ten bytes after the tag.
    if (RoloID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoloID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoloID != 0L) {
      // For example, RoloID 300 adds 1 + 2 = 3 bytes, which is the tag plus a two-byte varint.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoloID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag gives 0 at the end of input. Other tags are skipped, and a repeated tag 8 keeps the
    // last value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          RoloID = input.ReadInt64();
          break;
        }
      }
    }
  }

}
#endregion
}
