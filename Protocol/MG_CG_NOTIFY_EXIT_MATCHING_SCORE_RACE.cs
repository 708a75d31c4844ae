/*
 * Carries a 64-bit role ID and a 32-bit target battle field value as fields 1 and 2, encoded in
 * protocol buffer wire format. Fields equal to 0 are neither written nor counted. An all-default
 * message therefore serializes to zero bytes and parses back with both properties at 0. MergeFrom
 * assigns fields as their tags arrive, so it can be called on an instance that already holds
 * values, and the last value seen wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE> _parser = new pb::MessageParser<MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE>(() => new MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_EXIT_MATCHING_SCORE_RACE> Parser { get { return _parser; } }

  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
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
    // Tag 8 is field 1 and tag 16 is field 2, both with varint wire type 0.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    if (TargetBattleField != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(TargetBattleField);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (TargetBattleField != 0) {
      // For example, TargetBattleField 5 adds 1 + 1 = 2. A negative value adds 1 + 10 = 11,
      // because int32 varints are sign-extended to 64 bits.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetBattleField);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 once the input is used up. SkipLastField steps over any field this class
    // does not know, so the remaining fields still parse.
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
          TargetBattleField = input.ReadInt32();
          break;
        }
      }
    }
  }

}
#endregion
}
