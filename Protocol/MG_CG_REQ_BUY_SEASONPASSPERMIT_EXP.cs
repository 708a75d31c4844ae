/*
 * Carries one int32 experience amount as protobuf field 1. WriteTo writes it only when it is
 * nonzero, and CalculateSize counts it under the same test, so both agree. MergeFrom, which Parser
 * runs on a new instance, reads it from tag 8.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求购买通行证经验
  /// </summary>
  public sealed class MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP> _parser = new pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP>(() => new MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_BUY_SEASONPASSPERMIT_EXP> Parser { get { return _parser; } }
    
    /// <summary>
    ///购买的经验
    /// </summary>
    public const int EXPFieldNumber = 1;
    private int eXP_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EXP {
      get { return eXP_; }
      set {
        eXP_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero amount produces an empty message; a negative amount is still written.
      if (EXP != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(EXP);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EXP != 0) {
        // Example: EXP 50 gives 1 + 1 = 2 bytes; EXP -50 gives 1 + 10 = 11, because negatives are
        // sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EXP);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept; reading stops when ReadTag returns 0.
            input.SkipLastField();
            break;
          case 8: {
            EXP = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
