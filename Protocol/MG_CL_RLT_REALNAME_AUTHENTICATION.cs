/*
 * Carries one string, the identity card, as a protobuf message under tag 10 (field 1,
 * length-delimited). CalculateSize, WriteTo and MergeFrom handle only that tag and must change
 * together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to a successful real-name check: the identity card now on the account.
  /// </summary>
  public sealed class MG_CL_RLT_REALNAME_AUTHENTICATION : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_RLT_REALNAME_AUTHENTICATION> _parser = new pb::MessageParser<MG_CL_RLT_REALNAME_AUTHENTICATION>(() => new MG_CL_RLT_REALNAME_AUTHENTICATION());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_RLT_REALNAME_AUTHENTICATION> Parser { get { return _parser; } }

    public MG_CL_RLT_REALNAME_AUTHENTICATION() {
    }

    /// <summary>Field number for the "IdentityCard" field.</summary>
    public const int IdentityCardFieldNumber = 1;
    private string identityCard_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IdentityCard {
      get { return identityCard_; }
      set {
        // Null throws ArgumentNullException, so the field always holds a string, empty by default.
        identityCard_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty card is left out, so the receiver reads "" whether it was sent empty or not at
      // all.
      if (IdentityCard.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(IdentityCard);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IdentityCard.Length != 0) {
        // An 18-character ASCII card is 18 UTF-8 bytes, so this adds 1 tag byte, 1 length byte and
        // 18, 20 in all.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IdentityCard);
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
            // A repeated tag overwrites the previous value, so the last card in the stream is
            // kept.
            IdentityCard = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
