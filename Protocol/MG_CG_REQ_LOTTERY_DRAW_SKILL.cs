/*
 * Carries three int32 values, a config ID, a count and a discount count, as protobuf fields 1 to
 * 3. WriteTo emits them in field order and skips zeros, and CalculateSize adds up exactly those
 * parts. MergeFrom reads tags 8, 16 and 24 in any order, and Parser calls it on a new instance.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求抽取技能
  /// </summary>
  public sealed class MG_CG_REQ_LOTTERY_DRAW_SKILL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL> _parser = new pb::MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL>(() => new MG_CG_REQ_LOTTERY_DRAW_SKILL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_LOTTERY_DRAW_SKILL> Parser { get { return _parser; } }
    
    /// <summary>
    ///卡池配置ID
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
    ///抽取次数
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
    
    /// <summary>
    ///已用折扣次数
    /// </summary>
    public const int DiscountCountFieldNumber = 3;
    private int discountCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DiscountCount {
      get { return discountCount_; }
      set {
        discountCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The field order here is fixed, but MergeFrom does not depend on it.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (Count != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Count);
      }
      if (DiscountCount != 0) {
        // Tag 24 is field 3 with the varint wire type (3 << 3 | 0).
        output.WriteRawTag(24);
        output.WriteInt32(DiscountCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (Count != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (DiscountCount != 0) {
        // Example: ConfigID 1, Count 10 and DiscountCount 0 give 2 + 2 + 0 = 4 bytes; each nonzero
        // field costs one tag byte plus its varint, and a negative one costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DiscountCount);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and lost; fields missing from the input keep their
            // current values.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            Count = input.ReadInt32();
            break;
          }
          case 24: {
            // If a tag repeats, the later value replaces the earlier one.
            DiscountCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
