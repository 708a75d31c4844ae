/*
 * Returns the looked-up player's attributes as a single nested ST_LOOK_ROLE_INFO message in
 * protobuf field 1, tag 10 (length-delimited). The field is written only while it is non-null, so
 * a null RoleInfo yields an empty message.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器发送个玩家属性
  /// </summary>
  public sealed class MG_CG_RLT_LOOK_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_LOOK_ROLE> _parser = new pb::MessageParser<MG_CG_RLT_LOOK_ROLE>(() => new MG_CG_RLT_LOOK_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_LOOK_ROLE> Parser { get { return _parser; } }
    
    /// <summary>
    ///属性信息
    /// </summary>
    public const int RoleInfoFieldNumber = 1;
    /// <summary>
    /// Null until set or decoded; the setter accepts null, which clears the field.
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
      if (roleInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(RoleInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (roleInfo_ != null) {
        // ComputeMessageSize includes the nested message's length prefix as well as its body; the
        // 1 is the tag byte.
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
            // The existing instance is reused, so a second field 1 merges into the first rather
            // than replacing it, and an object assigned through RoleInfo before parsing is changed
            // in place.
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
