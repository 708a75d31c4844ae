/*
 * Carries one signed 64-bit tick in a heartbeat reply as protobuf field 1. WriteTo omits a zero
 * tick. CalculateSize predicts the same length. MergeFrom reads the tick back and skips any other
 * tag.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Heartbeat reply carrying the server tick.
  /// </summary>
  public sealed class MG_CG_RLT_HEART_BEAT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_HEART_BEAT> _parser = new pb::MessageParser<MG_CG_RLT_HEART_BEAT>(() => new MG_CG_RLT_HEART_BEAT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_HEART_BEAT> Parser { get { return _parser; } }

    public MG_CG_RLT_HEART_BEAT() {
    }

    /// <summary>Field number for the "Tick" field.</summary>
    public const int TickFieldNumber = 1;
    /// <summary>
    /// The tick is a 64-bit value, written as an int64 varint rather than a fixed-width field. A
    /// larger tick therefore takes more bytes.
    /// </summary>
    private long tick_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Tick {
      get { return tick_; }
      set {
        tick_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1, varint. A tick of 0 produces an empty message.
      if (Tick != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Tick);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Tick != 0L) {
        // The cost grows by one byte per seven bits. A tick of 1,000,000 needs 3 varint bytes, so
        // the total is 1 + 3 = 4. Any negative tick takes 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Tick);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Ends when ReadTag returns 0 at end of input. If the tag repeats, the last tick read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Other tags are skipped and discarded.
            input.SkipLastField();
            break;
          case 8: {
            Tick = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
