/*
 * Notifies the client of a new email by its index, sent as protobuf field 1, an int32 varint under
 * tag 8. Index 0 is left out on write and is the value a reader assumes when the field is missing,
 * so the two cannot be told apart; other tags are skipped on read.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器发送新的邮件
  /// </summary>
  public sealed class MG_CG_RLT_RECEIVE_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RECEIVE_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_RECEIVE_EMAIL>(() => new MG_CG_RLT_RECEIVE_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RECEIVE_EMAIL> Parser { get { return _parser; } }
    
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
        // The 1 is the tag byte; for example index 200 needs two varint bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping drops unrecognised fields instead of keeping them on the instance.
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
