/*
 * Carries the bind reply as a protobuf message of two strings under tags 10 and 18 (fields 1 and
 * 2, length-delimited). An empty string is neither counted nor written and reads back as empty, so
 * a receiver sees no difference between empty and missing. CalculateSize, WriteTo and MergeFrom
 * must keep the same two tags.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Login-server reply to a bind: the credentials to log in with.
  /// </summary>
  public sealed class MG_CL_RLT_BIND : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_RLT_BIND> _parser = new pb::MessageParser<MG_CL_RLT_BIND>(() => new MG_CL_RLT_BIND());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_RLT_BIND> Parser { get { return _parser; } }

    public MG_CL_RLT_BIND() {
    }

    /// <summary>Field number for the "UserName" field.</summary>
    public const int UserNameFieldNumber = 1;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        // Null is rejected here, which lets the Length checks treat every value as a real string.
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Password" field.</summary>
    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in number order, tag 10 before tag 18, matching the order of the size
      // count.
      if (UserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserName.Length != 0) {
        // Example: a UserName of "abcdef" is 6 UTF-8 bytes, so this adds 1 tag byte, 1 length byte
        // and 6, 8 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading continues until ReadTag returns 0 at the end of input. A tag seen twice overwrites
      // the earlier string.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            UserName = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
