/*
 * Holds the reply to a diamond recharge and converts it to and from the protobuf wire format. It
 * carries ItemCount as an int32 varint under tag 8 (field 1) and TickTime as an int64 varint under
 * tag 16 (field 2). WriteTo and CalculateSize handle the two fields in the same order and skip
 * each when it is zero. An all-zero reply therefore has no bytes at all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to a diamond recharge: the amount paid and when.
  /// </summary>
  public sealed class MG_CG_RLT_BUY_DIAMOND : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_BUY_DIAMOND> _parser = new pb::MessageParser<MG_CG_RLT_BUY_DIAMOND>(() => new MG_CG_RLT_BUY_DIAMOND());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_BUY_DIAMOND> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves both fields at 0, matching what a parsed empty reply holds.
    /// </summary>
    public MG_CG_RLT_BUY_DIAMOND() {
    }

    /// <summary>Field number for the "ItemCount" field.</summary>
    public const int ItemCountFieldNumber = 1;
    private int itemCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ItemCount {
      get { return itemCount_; }
      set {
        itemCount_ = value;
      }
    }

    /// <summary>Field number for the "TickTime" field.</summary>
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
      if (ItemCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ItemCount);
      }
      // Tag 16 is field 2 with wire type 0: (2 << 3) | 0.
      if (TickTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TickTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ItemCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemCount);
      }
      if (TickTime != 0L) {
        // Example: a TickTime of 2^40 needs 41 bits, so six 7-bit varint bytes, and the field
        // costs 1 + 6 = 7. A negative value costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; each field keeps the last value seen, and tags other than 8
      // and 16 are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemCount = input.ReadInt32();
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

}

#endregion Designer generated code
