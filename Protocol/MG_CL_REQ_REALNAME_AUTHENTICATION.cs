/*
 * Carries a real-name check request as a protobuf message with three strings and a bool. Tags 10,
 * 18 and 34 are fields 1, 2 and 4 (length-delimited), and tag 24 is field 3 (varint). A field
 * holding its default is skipped both on write and in the size count, so an empty string or false
 * reads back the same as an absent field. CalculateSize, WriteTo and MergeFrom take the fields in
 * the same order and must change together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Real-name check request: name and identity card, whether it is sent during login, and the account it is for.
  /// </summary>
  public sealed class MG_CL_REQ_REALNAME_AUTHENTICATION : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_REQ_REALNAME_AUTHENTICATION> _parser = new pb::MessageParser<MG_CL_REQ_REALNAME_AUTHENTICATION>(() => new MG_CL_REQ_REALNAME_AUTHENTICATION());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_REQ_REALNAME_AUTHENTICATION> Parser { get { return _parser; } }

    public MG_CL_REQ_REALNAME_AUTHENTICATION() {
    }

    /// <summary>Field number for the "RealName" field.</summary>
    public const int RealNameFieldNumber = 1;
    private string realName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RealName {
      get { return realName_; }
      set {
        // The string setters reject null, so every string the Length checks read is at least
        // empty.
        realName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IdentityCard" field.</summary>
    public const int IdentityCardFieldNumber = 2;
    private string identityCard_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IdentityCard {
      get { return identityCard_; }
      set {
        identityCard_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsLoginState" field.</summary>
    public const int IsLoginStateFieldNumber = 3;
    private bool isLoginState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLoginState {
      get { return isLoginState_; }
      set {
        isLoginState_ = value;
      }
    }

    /// <summary>Field number for the "UserName" field.</summary>
    public const int UserNameFieldNumber = 4;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RealName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RealName);
      }
      if (IdentityCard.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(IdentityCard);
      }
      // Only true is sent. False is the default and is left out.
      if (IsLoginState != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsLoginState);
      }
      // UserName is field 4, so it comes after the bool; fields are emitted in field-number order.
      if (UserName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(UserName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RealName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RealName);
      }
      if (IdentityCard.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IdentityCard);
      }
      if (IsLoginState != false) {
        // A bool is one varint byte, so a true value costs exactly its 1-byte tag plus 1.
        size += 1 + 1;
      }
      if (UserName.Length != 0) {
        // A 5-character ASCII name adds 1 + 1 + 5 = 7 bytes. A 2-character CJK name is 6 UTF-8
        // bytes and adds 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped tags are discarded, not kept for re-serializing.
            input.SkipLastField();
            break;
          case 10: {
            RealName = input.ReadString();
            break;
          }
          case 18: {
            IdentityCard = input.ReadString();
            break;
          }
          case 24: {
            // ReadBool treats any nonzero varint as true.
            IsLoginState = input.ReadBool();
            break;
          }
          case 34: {
            UserName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
