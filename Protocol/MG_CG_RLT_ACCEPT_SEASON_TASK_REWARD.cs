/*
 * Holds the reply to a season task reward claim and converts it to and from the protobuf wire
 * format. The claimed task ID is an int32 varint under tag 8 (field 1). WriteTo omits a zero
 * TaskID and CalculateSize leaves it out of the count in the same way, so the two stay in step.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to claiming a season task reward.
  /// </summary>
  public sealed class MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD>(() => new MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves TaskID at 0; the parser's factory calls this before MergeFrom.
    /// </summary>
    public MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD() {
    }

    /// <summary>Field number for the "TaskID" field.</summary>
    public const int TaskIDFieldNumber = 1;
    private int taskID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TaskID {
      get { return taskID_; }
      set {
        taskID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TaskID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TaskID != 0) {
        // Example: TaskID 16384 needs three varint bytes (80 80 01), so the total is 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; tag 8 sets TaskID and every other tag
      // is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            TaskID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
