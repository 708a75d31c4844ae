/*
 * Holds three values of an auto-resolve reply for drawn skills: an int, a bool and an int type. It
 * serializes them as protobuf fields 1, 2 and 3. WriteTo emits them in field-number order and
 * leaves out any field that is zero or false. CalculateSize mirrors those same checks byte for
 * byte. MergeFrom consumes tags until end of input and ignores any it does not know. It assigns
 * values onto the existing instance, so merging twice keeps fields that the second stream omits.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to the auto-resolve setting for drawn skills, in the field order of its request.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL>(() => new MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL> Parser { get { return _parser; } }

    public MG_CG_RLT_CHANGE_AUTORESOLVE_LOTTERYSKILL() {
    }

    /// <summary>Field number for the "AutoResolveLotterySkill" field.</summary>
    public const int AutoResolveLotterySkillFieldNumber = 1;
    private int autoResolveLotterySkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AutoResolveLotterySkill {
      get { return autoResolveLotterySkill_; }
      set {
        autoResolveLotterySkill_ = value;
      }
    }

    /// <summary>Field number for the "IsAutoResolve" field.</summary>
    public const int IsAutoResolveFieldNumber = 2;
    private bool isAutoResolve_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoResolve {
      get { return isAutoResolve_; }
      set {
        isAutoResolve_ = value;
      }
    }

    /// <summary>Field number for the "AutoResolveType" field.</summary>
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
      // Tag 8 is field 1, varint. The value is written only when it is non-zero.
      if (AutoResolveLotterySkill != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(AutoResolveLotterySkill);
      }
      // Tag 16 is field 2, varint. A bool takes one byte when true and is skipped when false.
      if (IsAutoResolve != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsAutoResolve);
      }
      // Tag 24 is field 3, varint (3 << 3 | 0). With all three fields set to 7, true and 1, the
      // output is six bytes: 08 07 10 01 18 01.
      if (AutoResolveType != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(AutoResolveType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AutoResolveLotterySkill != 0) {
        // Each branch here must match the condition in WriteTo. If the two drift apart, a buffer
        // sized from this result will not hold what WriteTo writes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveLotterySkill);
      }
      if (IsAutoResolve != false) {
        // One tag byte and one value byte for a true bool.
        size += 1 + 1;
      }
      if (AutoResolveType != 0) {
        // AutoResolveType 1 adds 1 + 1 = 2 bytes. A negative value adds 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping keeps the reader aligned on fields this message does not define, but their
            // contents are lost.
            input.SkipLastField();
            break;
          case 8: {
            AutoResolveLotterySkill = input.ReadInt32();
            break;
          }
          case 16: {
            IsAutoResolve = input.ReadBool();
            break;
          }
          // Field 3 read as a varint int32. If the tag repeats, the later value replaces the
          // earlier one.
          case 24: {
            AutoResolveType = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
