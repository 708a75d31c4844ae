/*
 * Returns a searched player's attributes as one nested ST_LOOK_ROLE_INFO message in protobuf field
 * 1, tag 10, wire type 2. It is written only when RoleInfo is non-null, and CalculateSize follows
 * the same test so the sizes match the bytes WriteTo produces.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器发送个角色玩家属性
  /// </summary>
  public sealed class MG_CG_RLT_SEARCH_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_SEARCH_ROLE> _parser = new pb::MessageParser<MG_CG_RLT_SEARCH_ROLE>(() => new MG_CG_RLT_SEARCH_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_SEARCH_ROLE> Parser { get { return _parser; } }
    
    /// <summary>
    ///属性信息
    /// </summary>
    public const int RoleInfoFieldNumber = 1;
    /// <summary>
    /// Null means no result to send; assigning null through the setter clears it.
    /// </summary>
    private global::Protocol.ST_LOOK_ROLE_INFO roleInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_LOOK_ROLE_INFO RoleInfo {
      get { return roleInfo_; }
      set {
        roleInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteMessage writes the nested message's length before its bytes, which is why wire type 2
      // is used.
      if (roleInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(RoleInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (roleInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Only created when missing, so repeated field 1 entries merge into one object, and an
            // instance set by the caller beforehand is modified rather than replaced.
            if (roleInfo_ == null) {
              roleInfo_ = new global::Protocol.ST_LOOK_ROLE_INFO();
            }
            input.ReadMessage(roleInfo_);
            break;
          }
        }
      }
    }

  }

}
