/*
 * Holds the reply to a daily activity-score reward claim and converts it to and from the protobuf
 * wire format. Its one field is ConfigID, an int32 varint under tag 8 (field 1). A zero ConfigID
 * is left out by both WriteTo and CalculateSize, so the empty message and a message holding 0 are
 * the same bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to claiming a daily activity-score reward.
  /// </summary>
  public sealed class MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD>(() => new MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves ConfigID at 0 until MergeFrom or a caller sets it; the parser's factory uses this
    /// constructor.
    /// </summary>
    public MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD() {
    }

    /// <summary>Field number for the "ConfigID" field.</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // Example: ConfigID 128 needs two varint bytes, 80 01, so the total is 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0; tag 8 sets ConfigID, and any other tag is skipped without
      // being stored.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
