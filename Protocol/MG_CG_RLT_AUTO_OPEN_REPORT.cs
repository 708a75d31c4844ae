/*
 * Holds the reply to the auto-open-report setting as one bool, IsChoose, and converts it to and
 * from the protobuf wire format. The flag is written under tag 8 (field 1, varint). WriteTo writes
 * nothing for false and two bytes for true, and CalculateSize returns 0 or 2 to match.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to the auto-open-report setting.
  /// </summary>
  public sealed class MG_CG_RLT_AUTO_OPEN_REPORT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT> _parser = new pb::MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT>(() => new MG_CG_RLT_AUTO_OPEN_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_AUTO_OPEN_REPORT> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves IsChoose false; the parser's factory creates instances this way before MergeFrom.
    /// </summary>
    public MG_CG_RLT_AUTO_OPEN_REPORT() {
    }

    /// <summary>Field number for the "IsChoose" field.</summary>
    public const int IsChooseFieldNumber = 1;
    private bool isChoose_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsChoose {
      get { return isChoose_; }
      set {
        isChoose_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsChoose != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsChoose);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsChoose != false) {
        // Fixed cost of 2: one tag byte and one byte for the bool varint.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; a later tag 8 overwrites an earlier one
      // and any other tag is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            IsChoose = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
