/*
 * Carries one USER_GUIDE_TYPE value as protobuf field 1, written as a varint of its int value.
 * WriteTo and CalculateSize both skip the enum's zero value. MergeFrom casts the number it reads
 * straight back to the enum type.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求完成引导
  /// </summary>
  public sealed class MG_CG_REQ_COMPLETE_GUIDE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_COMPLETE_GUIDE> _parser = new pb::MessageParser<MG_CG_REQ_COMPLETE_GUIDE>(() => new MG_CG_REQ_COMPLETE_GUIDE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_COMPLETE_GUIDE> Parser { get { return _parser; } }
    
    /// <summary>
    ///引导类型
    /// </summary>
    public const int GuideTypeFieldNumber = 1;
    /// <summary>
    /// Starts at the enum's zero value, which is the one value WriteTo does not write.
    /// </summary>
    private global::Protocol.USER_GUIDE_TYPE guideType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.USER_GUIDE_TYPE GuideType {
      get { return guideType_; }
      set {
        guideType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GuideType != 0) {
        output.WriteRawTag(8);
        // The enum is cast to int and written as an int32 varint.
        output.WriteEnum((int) GuideType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GuideType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GuideType);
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
          case 8: {
            // The cast does not check the number, so a value with no matching enum member is kept
            // as it is.
            guideType_ = (global::Protocol.USER_GUIDE_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
