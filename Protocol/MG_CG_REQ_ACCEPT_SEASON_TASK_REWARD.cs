/*
 * Wraps one int32 task ID as protobuf field 1 for sending and receiving. The write path and the
 * size path both skip a zero ID, which keeps CalculateSize equal to the bytes WriteTo emits.
 * Parser yields a new instance filled by MergeFrom.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求领取赛季任务奖励
  /// </summary>
  public sealed class MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD>(() => new MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_TASK_REWARD> Parser { get { return _parser; } }
    
    /// <summary>
    ///任务ID
    /// </summary>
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
      // Tag 8 combines field number 1 with varint wire type 0 (1 << 3 | 0).
      if (TaskID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(TaskID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TaskID != 0) {
        // Example: TaskID -1 is sign-extended to a 10-byte varint, so the message is 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TaskID);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are skipped and lost rather than kept.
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
