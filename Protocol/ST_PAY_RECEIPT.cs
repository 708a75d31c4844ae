/*
 * Carries a payment result made of two numbers, a 64-bit time value and a 32-bit count, to and
 * from the protobuf wire format. WriteTo emits each field that is non-zero, in field-number order.
 * CalculateSize returns exactly the number of bytes WriteTo will produce. MergeFrom reads tags
 * until the input ends, overwriting the fields it recognises and skipping all others.
 * CalculateSize and WriteTo must change together, because an enclosing message takes its length
 * prefix from one and its bytes from the other.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 支付请求返回结果
  /// </summary>
  public sealed class ST_PAY_RECEIPT : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh, all-zero instance to merge into.
    /// </summary>
    private static readonly pb::MessageParser<ST_PAY_RECEIPT> _parser = new pb::MessageParser<ST_PAY_RECEIPT>(() => new ST_PAY_RECEIPT());

    /// <summary>Field number for the "TimeTick" field.</summary>
    public const int TimeTickFieldNumber = 1;
    private long timeTick_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_PAY_RECEIPT> Parser { get { return _parser; } }
    
    /// <summary>
    /// 服务器当前时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TimeTick {
      get { return timeTick_; }
      set {
        timeTick_ = value;
      }
    }

    /// <summary>Field number for the "PayCount" field.</summary>
    public const int PayCountFieldNumber = 2;
    private int payCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PayCount {
      get { return payCount_; }
      set {
        payCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default and is not written, so a reader that finds no tag 8 also ends up with
      // zero; tag 8 is field 1 with the varint wire type, (1 << 3) | 0.
      if (TimeTick != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(TimeTick);
      }
      if (PayCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PayCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TimeTick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTick);
      }
      if (PayCount != 0) {
        // The 1 is the single tag byte, since field numbers below 16 fit in one; a PayCount of 300
        // takes two varint bytes, so this adds 1 + 2 = 3, and a negative count is sign-extended to
        // 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PayCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored anywhere, so writing this object out again
            // drops them.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated tag 8 overwrites the earlier value, so the last one read wins.
            TimeTick = input.ReadInt64();
            break;
          }
          case 16: {
            PayCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
