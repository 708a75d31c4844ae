/*
 * Moves the result of a season-pass experience purchase, a success flag and an int amount, between
 * this object and protobuf bytes. WriteTo writes only fields that differ from their defaults.
 * CalculateSize counts exactly those same bytes, so a size taken first fits what WriteTo then
 * writes. MergeFrom reads tags until the input ends. A message with IsSuccess false and EXP 0
 * therefore encodes to zero bytes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to buying season pass experience.
  /// </summary>
  public sealed class MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP : pb::IMessage {
    /// <summary>
    /// Each parse goes through this factory, so it starts from a new instance with default fields
    /// and then fills it through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP> _parser = new pb::MessageParser<MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP>(() => new MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP> Parser { get { return _parser; } }

    public MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP() {
    }

    /// <summary>Field number for the "IsSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 1;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "EXP" field.</summary>
    public const int EXPFieldNumber = 2;
    private int eXP_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EXP {
      get { return eXP_; }
      set {
        eXP_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). False is the default and is left out,
      // so a reader sees no difference between false and a missing field.
      if (IsSuccess != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsSuccess);
      }
      if (EXP != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(EXP);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsSuccess != false) {
        // One byte for tag 8 plus one byte for the bool varint, as written by WriteTo.
        size += 1 + 1;
      }
      if (EXP != 0) {
        // An int32 varint grows with the value. EXP 300 costs 1 + 2 = 3 bytes, and a negative EXP
        // is sign-extended to ten bytes, so -1 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EXP);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag gives 0 at end of input. No field is reset beforehand, so a field missing from the
      // stream keeps whatever value the instance already had.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this message does not know are skipped and discarded, so they are not written
            // back out later.
            input.SkipLastField();
            break;
          case 8: {
            IsSuccess = input.ReadBool();
            break;
          }
          case 16: {
            EXP = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
