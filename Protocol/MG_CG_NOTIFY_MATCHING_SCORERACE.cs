/*
 * Carries a 64-bit start tick and a 32-bit target battle field value as fields 1 and 2, encoded in
 * protocol buffer wire format. WriteTo and CalculateSize leave out any field equal to 0, using the
 * same tests so the computed size matches the written bytes. MergeFrom assigns each known field as
 * it is read, so calling it on a filled instance overwrites only the fields present in the input.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_MATCHING_SCORERACE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_MATCHING_SCORERACE> _parser = new pb::MessageParser<MG_CG_NOTIFY_MATCHING_SCORERACE>(() => new MG_CG_NOTIFY_MATCHING_SCORERACE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_MATCHING_SCORERACE> Parser { get { return _parser; } }

  public const int StartTickFieldNumber = 1;
  private long startTick_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long StartTick {
    get { return startTick_; }
    set {
      startTick_ = value;
    }
  }

  public const int TargetBattleFieldFieldNumber = 2;
  private int targetBattleField_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int TargetBattleField {
    get { return targetBattleField_; }
    set {
      targetBattleField_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (StartTick != 0L) {
      // Tag 8 is field 1 with varint wire type. Tag 16 in the next block is field 2.
      output.WriteRawTag(8);
      output.WriteInt64(StartTick);
    }
    if (TargetBattleField != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TargetBattleField);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (StartTick != 0L) {
      // Each present field adds one tag byte plus its varint length. For example, StartTick 1000
      // adds 1 + 2 = 3, and TargetBattleField -1 adds 1 + 10 = 11, since negative int32 values are
      // sign-extended.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTick);
    }
    if (TargetBattleField != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetBattleField);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at the end of input. Unknown tags are skipped so that
    // the rest of the message still parses.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          StartTick = input.ReadInt64();
          break;
        }
        case 16: {
          TargetBattleField = input.ReadInt32();
          break;
        }
      }
    }
  }

}
#endregion
}
