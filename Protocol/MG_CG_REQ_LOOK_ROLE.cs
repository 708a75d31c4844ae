/*
 * Requests a look at one player's attributes by role ID, encoded as a protobuf message with one
 * int64 varint in field 1 under tag 8. A role ID of 0 is omitted on write and is also what a
 * reader gets when the field is missing, so 0 cannot be told apart from no ID.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求查看玩家属性
  /// </summary>
  public sealed class MG_CG_REQ_LOOK_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_LOOK_ROLE> _parser = new pb::MessageParser<MG_CG_REQ_LOOK_ROLE>(() => new MG_CG_REQ_LOOK_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_LOOK_ROLE> Parser { get { return _parser; } }
    
    /// <summary>
    ///roleID
    /// </summary>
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
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        // For example RoleID 300 encodes as two varint bytes, giving 1 + 2 = 3; a negative ID
        // takes 10 bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags other than 8 are skipped and not kept.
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

}
