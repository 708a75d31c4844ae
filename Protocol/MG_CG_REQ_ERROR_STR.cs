/*
 * Carries one client error string as protobuf field 1, length-prefixed. An empty string is the
 * unset value, left out by WriteTo and counted as 0 bytes by CalculateSize. MergeFrom reads it
 * from tag 10 on the instance Parser creates.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// A client error text reported to the game server.
  /// </summary>
  public sealed class MG_CG_REQ_ERROR_STR : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ERROR_STR> _parser = new pb::MessageParser<MG_CG_REQ_ERROR_STR>(() => new MG_CG_REQ_ERROR_STR());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ERROR_STR> Parser { get { return _parser; } }

    public MG_CG_REQ_ERROR_STR() {
    }

    /// <summary>Field number for the "ClientErrorStr" field.</summary>
    public const int ClientErrorStrFieldNumber = 1;
    private string clientErrorStr_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ClientErrorStr {
      get { return clientErrorStr_; }
      set {
        // A null assignment throws, so Length in WriteTo and CalculateSize always has a string to
        // read.
        clientErrorStr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ClientErrorStr.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2).
        output.WriteRawTag(10);
        output.WriteString(ClientErrorStr);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ClientErrorStr.Length != 0) {
        // Example: a 200-byte UTF-8 text needs a 2-byte length prefix, so 1 + 2 + 200 = 203 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientErrorStr);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and discarded; a later tag 10 replaces an earlier one.
            input.SkipLastField();
            break;
          case 10: {
            ClientErrorStr = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
