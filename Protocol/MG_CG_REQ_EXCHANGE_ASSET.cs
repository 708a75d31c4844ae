/*
 * Carries two int32 values, a config ID as field 1 and a count as field 2, as protobuf varints.
 * WriteTo emits them in field order and skips any that are 0, while CalculateSize sums the same
 * parts. MergeFrom accepts them in any order, and Parser applies it to a new instance.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求兑换资产
  /// </summary>
  public sealed class MG_CG_REQ_EXCHANGE_ASSET : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_EXCHANGE_ASSET> _parser = new pb::MessageParser<MG_CG_REQ_EXCHANGE_ASSET>(() => new MG_CG_REQ_EXCHANGE_ASSET());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_EXCHANGE_ASSET> Parser { get { return _parser; } }
    
    /// <summary>
    ///兑换配置ID
    /// </summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }
    
    /// <summary>
    ///兑换数量
    /// </summary>
    public const int CountFieldNumber = 2;
    private int count_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (Count != 0) {
        // Tag 16 is field 2 with the varint wire type (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (Count != 0) {
        // Example: ConfigID 3 and Count 200 give (1 + 1) + (1 + 2) = 5 bytes; a zero Count adds
        // nothing.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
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
            // Unknown fields are skipped and dropped; a field absent from the input keeps its
            // current value, which is 0 on a freshly parsed instance.
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
