/*
 * Sends one int32 purchase type as protobuf field 1 and reads it back. A type of 0 is treated as
 * unset: WriteTo skips it and CalculateSize returns 0 for it. Parser makes a new instance and
 * fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求购买通行证VIP
  /// </summary>
  public sealed class MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP> _parser = new pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP>(() => new MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_VIP> Parser { get { return _parser; } }
    
    /// <summary>
    ///购买类型
    /// </summary>
    public const int TypeFieldNumber = 1;
    private int type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint wire type; with Type 0 the message has no bytes.
      if (Type != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Type);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // Example: Type 2 gives 1 tag byte plus 1 varint byte, 2 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8 are skipped and dropped; the last tag 8 wins.
            input.SkipLastField();
            break;
          case 8: {
            Type = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
