/*
 * Returns the result of a one-click email deletion, carrying the EMAIL_TYPE it applied to as
 * protobuf field 1 with the enum written as a varint. Because 0 is skipped on write and is also
 * the value a reader assumes when the field is absent, WriteTo and CalculateSize must keep the
 * same "!= 0" test.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///服务器返回一键删除邮件
  /// </summary>
  public sealed class MG_CG_RLT_AUTO_DELETE_EMAIL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_AUTO_DELETE_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_AUTO_DELETE_EMAIL>(() => new MG_CG_RLT_AUTO_DELETE_EMAIL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_AUTO_DELETE_EMAIL> Parser { get { return _parser; } }
    
    /// <summary>
    ///邮件版本
    /// </summary>
    public const int EmailTypeFieldNumber = 1;
    /// <summary>
    /// Defaults to 0, so an untouched reply serializes to zero bytes.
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
        // Negative enum values would be sign-extended to ten varint bytes like any int.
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
            // Unknown numbers are stored without validation; any tag other than 8 is skipped and
            // not preserved.
            emailType_ = (global::Protocol.EMAIL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
