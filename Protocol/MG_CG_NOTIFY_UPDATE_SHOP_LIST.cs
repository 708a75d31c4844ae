/*
 * Carries a 64-bit role ID and a 64-bit tick time as fields 1 and 2 and converts them to and from
 * protocol buffer wire format. The layout matches the other two-long messages here: a zero field
 * is omitted on write and reads back as 0. Because of this, a receiver cannot tell a tick time of
 * 0 from one that was never set.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
public sealed class MG_CG_NOTIFY_UPDATE_SHOP_LIST : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_UPDATE_SHOP_LIST> _parser = new pb::MessageParser<MG_CG_NOTIFY_UPDATE_SHOP_LIST>(() => new MG_CG_NOTIFY_UPDATE_SHOP_LIST());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MG_CG_NOTIFY_UPDATE_SHOP_LIST> Parser { get { return _parser; } }

  public const int RoleIDFieldNumber = 1;
  private long roleID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  public const int TickTimeFieldNumber = 2;
  private long tickTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TickTime {
    get { return tickTime_; }
    set {
      tickTime_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags 8 and 16 are fields 1 and 2 with varint wire type. MergeFrom matches on the same
    // values.
    if (RoleID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(RoleID);
    }
    if (TickTime != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(TickTime);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (TickTime != 0L) {
      // Each non-zero long adds one tag byte plus its varint length. For example, TickTime 1000
      // adds 1 + 2 = 3, and a negative value adds 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop stops when ReadTag returns 0 at the end of input. Other tags are skipped, and a
    // repeated field overwrites the earlier value.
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
          TickTime = input.ReadInt64();
          break;
        }
      }
    }
  }

}
#endregion
}
