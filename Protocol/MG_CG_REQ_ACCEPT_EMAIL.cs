/*
 * Asks for the attachments of one email, picked by an int index, as a protobuf message with a
 * single varint field 1 under tag 8. An index of 0 is never written, so the receiver cannot tell a
 * sent 0 from a missing field. MergeFrom skips every other tag, and if field 1 repeats the last
 * value wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求领取邮件附件
  /// </summary>
  public sealed class MG_CG_REQ_ACCEPT_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_EMAIL>(() => new MG_CG_REQ_ACCEPT_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ACCEPT_EMAIL> Parser { get { return _parser; } }
    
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
        // A negative index is sign-extended to ten varint bytes, so -1 costs 11 bytes with its tag
        // while 5 costs 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised fields are skipped and not stored, so serializing this instance again
          // drops them.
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
