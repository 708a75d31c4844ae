/*
 * Returns the result of a one-click attachment claim, naming the EMAIL_TYPE it applied to as
 * protobuf field 1, an enum varint under tag 8. The default 0 is neither written nor counted, so a
 * reply for type 0 arrives as an empty message and decodes back to 0.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器返回一件领取邮件附件
  /// </summary>
  public sealed class MG_CG_RLT_AUTO_ACCEPT_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_AUTO_ACCEPT_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_AUTO_ACCEPT_EMAIL>(() => new MG_CG_RLT_AUTO_ACCEPT_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_AUTO_ACCEPT_EMAIL> Parser { get { return _parser; } }
    
    /// <summary>
    ///邮件版本
    /// </summary>
    public const int EmailTypeFieldNumber = 1;
    /// <summary>
    /// Begins at 0, matching the value that WriteTo omits.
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
        // Tag 8 marks field 1 as a varint; the enum goes out as its int value.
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
            // The number is cast straight to EMAIL_TYPE, so values with no named member are kept;
            // other tags are skipped, and a repeated field 1 keeps the last value.
            emailType_ = (global::Protocol.EMAIL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
