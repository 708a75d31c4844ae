/*
 * Encodes one pass task's progress as protobuf fields 1 to 4: two int counters and two booleans.
 * Each field is written only when it is non-zero or true. CalculateSize gives the exact length
 * WriteTo produces. MergeFrom reads tags until the input ends, lets the last value of each field
 * win and skips unknown ones. Its field numbers and wire types are the same as
 * ST_SEASON_TASK_ITEM's, so bytes written by either class read back field for field in the other.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 赛季通行证任务
  /// </summary>
  public sealed class ST_SEASON_PASSPERMIT_TASK_ITEM : pb::IMessage {
    /// <summary>
    /// Shared parser; each parse starts from an instance whose counters are zero and whose flags
    /// are false.
    /// </summary>
    private static readonly pb::MessageParser<ST_SEASON_PASSPERMIT_TASK_ITEM> _parser = new pb::MessageParser<ST_SEASON_PASSPERMIT_TASK_ITEM>(() => new ST_SEASON_PASSPERMIT_TASK_ITEM());

    /// <summary>Field number for the "Count" field.</summary>
    public const int CountFieldNumber = 1;
    private int count_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SEASON_PASSPERMIT_TASK_ITEM> Parser { get { return _parser; } }
    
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
      // Zero is not written, and a reader treats the missing tag 8 as zero.
      if (Count != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Count);
      }
      // A false flag is not written, so a reader cannot tell an unset flag from false.
      if (IsComplete != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsComplete);
      }
      if (IsAccept != false) {
        // Tag 24 is field 3 as a varint; true is written as the single byte 01.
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
        // A Count of 5 adds 1 + 1 = 2 bytes; 200 adds 1 + 2 = 3, because values above 127 need a
        // second varint byte.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
      }
      if (IsComplete != false) {
        // One tag byte plus the one-byte varint that encodes true.
        size += 1 + 1;
      }
      if (IsAccept != false) {
        size += 1 + 1;
      }
      if (CompleteCount != 0) {
        // Same sizing as Count; a negative CompleteCount is sign-extended and takes 1 + 10 bytes.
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
            // Unknown tags are skipped and not stored, so writing the object out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If tag 8 appears more than once, each read overwrites the last.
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
