/*
 * Encodes the progress of one season task: fields 1 and 4 are int counters, and fields 2 and 3 are
 * booleans. WriteTo writes each in field order only when it is non-zero or true, CalculateSize
 * returns the matching byte count, and MergeFrom overwrites each field with the last value read.
 * Instances arrive as map values inside ST_SEASON_TASK_INFO and ST_SEASON_PASSPERMIT_INFO, whose
 * map codecs call this class's Parser, so changing these tags changes how those maps decode.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 赛季任务
  /// </summary>
  public sealed class ST_SEASON_TASK_ITEM : pb::IMessage {
    /// <summary>
    /// This is the parser that the map value codecs of ST_SEASON_TASK_INFO and
    /// ST_SEASON_PASSPERMIT_INFO use to read each entry value.
    /// </summary>
    private static readonly pb::MessageParser<ST_SEASON_TASK_ITEM> _parser = new pb::MessageParser<ST_SEASON_TASK_ITEM>(() => new ST_SEASON_TASK_ITEM());

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 1;
    private int count_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SEASON_TASK_ITEM> Parser { get { return _parser; } }
    
    /// <summary>
    /// 累计次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Count {
      get { return count_; }
      set {
        count_ = value;
      }
    }

    /// <summary>Field number for the "IsComplete" field.</summary>
    public const int IsCompleteFieldNumber = 2;
    private bool isComplete_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsComplete {
      get { return isComplete_; }
      set {
        isComplete_ = value;
      }
    }

    /// <summary>Field number for the "IsAccept" field.</summary>
    public const int IsAcceptFieldNumber = 3;
    private bool isAccept_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAccept {
      get { return isAccept_; }
      set {
        isAccept_ = value;
      }
    }

    /// <summary>Field number for the "CompleteCount" field.</summary>
    public const int CompleteCountFieldNumber = 4;
    private int completeCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CompleteCount {
      get { return completeCount_; }
      set {
        completeCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero counters and false flags are not written; a reader treats each missing field as its
      // default.
      if (Count != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Count);
      }
      if (IsComplete != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsComplete);
      }
      if (IsAccept != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAccept);
      }
      if (CompleteCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(CompleteCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Count != 0) {
        // A Count of -1 costs 1 + 10 = 11 bytes, because a negative int32 is sign-extended to a
        // 64-bit varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (IsComplete != false) {
        // One tag byte (16) and one value byte for true.
        size += 1 + 1;
      }
      if (IsAccept != false) {
        size += 1 + 1;
      }
      if (CompleteCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CompleteCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped fields are not kept, so writing the object out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated tag 8 overwrites the earlier value, so the last one read wins.
            Count = input.ReadInt32();
            break;
          }
          case 16: {
            IsComplete = input.ReadBool();
            break;
          }
          case 24: {
            IsAccept = input.ReadBool();
            break;
          }
          case 32: {
            CompleteCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
