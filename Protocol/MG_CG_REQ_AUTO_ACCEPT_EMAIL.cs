/*
 * Requests a one-click claim of email attachments for one EMAIL_TYPE, sent as protobuf field 1
 * holding the enum's integer value as a varint. The value 0 is the default: WriteTo and
 * CalculateSize both leave it out, so an empty message stands for it on the wire.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>一键领取
  ///客户端一件领取邮件附件
  /// </summary>
  public sealed class MG_CG_REQ_AUTO_ACCEPT_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_AUTO_ACCEPT_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_AUTO_ACCEPT_EMAIL>(() => new MG_CG_REQ_AUTO_ACCEPT_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_AUTO_ACCEPT_EMAIL> Parser { get { return _parser; } }
    
    /// <summary>
    ///邮件版本
    /// </summary>
    public const int EmailTypeFieldNumber = 1;
    /// <summary>
    /// Starts at 0, the same value serialization omits, so a fresh message writes no bytes at all.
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
            // The integer is cast without a range check, so a number with no named EMAIL_TYPE
            // member is kept and written back unchanged; a repeated field 1 leaves the last value.
            emailType_ = (global::Protocol.EMAIL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
