/*
 * Carries a single 32-bit target battle field value as field 1 and converts it to and from
 * protocol buffer wire format. A value of 0 is omitted, so a message with the default value
 * encodes to zero bytes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_REQ_MATCHING_SCORERACE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_MATCHING_SCORERACE> _parser = new pb::MessageParser<MG_CG_REQ_MATCHING_SCORERACE>(() => new MG_CG_REQ_MATCHING_SCORERACE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_REQ_MATCHING_SCORERACE> Parser { get { return _parser; } }

  public const int TargetBattleFieldFieldNumber = 1;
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
    // Tag 8 is field 1 with varint wire type. Here the int32 is field 1, unlike the notice
    // messages where the target battle field is field 2.
    if (TargetBattleField != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(TargetBattleField);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (TargetBattleField != 0) {
      // For example, a value of 5 adds 1 + 1 = 2. A negative value adds 1 + 10 = 11, because int32
      // varints are sign-extended.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetBattleField);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0. Unknown tags are skipped, and a repeated field 1
    // overwrites the earlier value.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          TargetBattleField = input.ReadInt32();
          break;
        }
      }
    }
  }

}
#endregion
}
