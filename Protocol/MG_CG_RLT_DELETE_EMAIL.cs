/*
 * Reports the index of a deleted email as protobuf field 1, an int32 varint under tag 8. Index 0
 * is never written and a missing field reads as 0, so a reader sees the same value either way;
 * MergeFrom keeps the last field 1 it meets and skips all other tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器返回删除邮件
  /// </summary>
  public sealed class MG_CG_RLT_DELETE_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_DELETE_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_DELETE_EMAIL>(() => new MG_CG_RLT_DELETE_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_DELETE_EMAIL> Parser { get { return _parser; } }
    
    /// <summary>
    ///邮件索引
    /// </summary>
    public const int EmailIndexFieldNumber = 1;
    private int emailIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EmailIndex {
      get { return emailIndex_; }
      set {
        emailIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EmailIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(EmailIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EmailIndex != 0) {
        // A positive index below 128 takes one varint byte, giving 2; a negative index takes ten
        // bytes plus the tag, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Skipped fields are not stored, so they vanish if this message is written again.
          default:
            input.SkipLastField();
            break;
          case 8: {
            EmailIndex = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
