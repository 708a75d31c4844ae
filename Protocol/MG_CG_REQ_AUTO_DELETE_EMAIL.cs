/*
 * Requests one-click deletion of emails of one EMAIL_TYPE, encoded as protobuf field 1 with the
 * enum's integer as a varint under tag 8. An EmailType of 0 produces an empty message, because
 * both WriteTo and CalculateSize skip the default value and a reader falls back to 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求一键删除邮件
  /// </summary>
  public sealed class MG_CG_REQ_AUTO_DELETE_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_AUTO_DELETE_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_AUTO_DELETE_EMAIL>(() => new MG_CG_REQ_AUTO_DELETE_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_AUTO_DELETE_EMAIL> Parser { get { return _parser; } }
    
    /// <summary>
    ///邮件版本
    /// </summary>
    public const int EmailTypeFieldNumber = 1;
    /// <summary>
    /// Initialised to 0, which is also the value a reader sees when field 1 is absent.
    /// </summary>
    private global::Protocol.EMAIL_TYPE emailType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.EMAIL_TYPE EmailType {
      get { return emailType_; }
      set {
        emailType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EmailType != 0) {
        output.WriteRawTag(8);
        // The enum is written as its plain int, so negative members would take ten varint bytes.
        output.WriteEnum((int) EmailType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EmailType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) EmailType);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // No check that the number names an EMAIL_TYPE member; unknown numbers pass through,
            // and any other tag is skipped and lost.
            emailType_ = (global::Protocol.EMAIL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
