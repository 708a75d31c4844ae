/*
 * Defines one message carrying two int32 values and a bool in protocol buffers wire format.
 * WriteTo, CalculateSize and MergeFrom are kept in step on tags 8, 16 and 24, and the static
 * Parser supplies empty instances for MergeFrom to fill.
 */
using Google.Protobuf.Collections;
using Google.Protobuf;
using UnityEngine;
using pb = global::Google.Protobuf;

namespace Protocol
{     
  public sealed class MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL>(() => new MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_AUTORESOLVE_LOTTERYSKILL> Parser { get { return _parser; } }

    public const int AutoResolveLotterySkillFieldNumber = 1;
    private int autoResolveLotterySkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AutoResolveLotterySkill {
      get { return autoResolveLotterySkill_; }
      set {
        autoResolveLotterySkill_ = value;
      }
    }

    /// <summary>
    /// A bool is encoded as varint 0 or 1 under tag 16. False is never written, so an absent field
    /// and false read back the same.
    /// </summary>
    public const int IsAutoResolveFieldNumber = 2;
    private bool isAutoResolve_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoResolve {
      get { return isAutoResolve_; }
      set {
        isAutoResolve_ = value;
      }
    }

    public const int AutoResolveTypeFieldNumber = 3;
    private int autoResolveType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AutoResolveType {
      get { return autoResolveType_; }
      set {
        autoResolveType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AutoResolveLotterySkill != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(AutoResolveLotterySkill);
      }
      if (IsAutoResolve != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsAutoResolve);
      }
      // AutoResolveType uses field 3, tag (3 << 3) | 0 = 24; zero is omitted like the other int
      // fields.
      if (AutoResolveType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AutoResolveType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AutoResolveLotterySkill != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveLotterySkill);
      }
      if (IsAutoResolve != false) {
        // One tag byte plus one value byte: a bool's varint is a single byte, so no size call is
        // needed.
        size += 1 + 1;
      }
      if (AutoResolveType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
      }
      return size;
    }

    /// <summary>
    /// Fields absent from the input keep their prior values, and unknown tags fall through to
    /// SkipLastField.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            AutoResolveLotterySkill = input.ReadInt32();
            break;
          }
          case 16: {
            // ReadBool treats any nonzero varint as true.
            IsAutoResolve = input.ReadBool();
            break;
          }
          case 24: {
            AutoResolveType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
