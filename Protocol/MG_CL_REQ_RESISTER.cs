/*
 * Holds the RESISTER request as a protobuf message with the same layout as the login request:
 * strings under tags 10 and 18, and an ACCOUNT_TYPE enum under tag 24. Default values, meaning
 * empty strings and enum 0, are left out of both the size count and the output, and an absent
 * field reads back as its default. CalculateSize, WriteTo and MergeFrom share these three tags and
 * must be edited together.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求注册
  /// </summary>
  public sealed class MG_CL_REQ_RESISTER : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_REQ_RESISTER> _parser = new pb::MessageParser<MG_CL_REQ_RESISTER>(() => new MG_CL_REQ_RESISTER());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_REQ_RESISTER> Parser { get { return _parser; } }
    
    /// <summary>
    ///账号
    /// </summary>
    public const int UserNameFieldNumber = 1;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so the Length tests below can rely on
        // a non-null string.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    ///密码
    /// </summary>
    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    ///账号类型
    /// </summary>
    public const int AccountTypeFieldNumber = 3;
    private global::Protocol.ACCOUNT_TYPE accountType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ACCOUNT_TYPE AccountType {
      get { return accountType_; }
      set {
        accountType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      // Enum 0 is never written, so it cannot be told apart from an unset account type.
      if (AccountType != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) AccountType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (AccountType != 0) {
        // An enum is written as a varint of its int value. Values 1 to 127 take one byte and add 2
        // with the tag; negative values take 10 bytes and add 11.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AccountType);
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
          case 10: {
            // The value goes through the setter. ReadString yields an empty string, not null, for
            // a zero-length value, so the null check never fires here.
            UserName = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 24: {
            // The raw number is cast without a check, so an undefined value survives into the
            // property.
            accountType_ = (global::Protocol.ACCOUNT_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
