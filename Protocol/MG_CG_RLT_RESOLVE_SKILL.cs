/*
 * Carries a resolve reply: a list of signed 64-bit skill ids as field 1, and two ints as fields 2
 * and 3. WriteTo writes the list as one packed block, then writes each int only when it is
 * non-zero. CalculateSize counts the same pieces in the same way. MergeFrom reads tags until end
 * of input. It appends ids whether they arrive packed or one by one, and overwrites the ints, so
 * merging into a used instance grows the list rather than replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to resolving skills: the skills resolved, the resolve type and the pieces gained.
  /// </summary>
  public sealed class MG_CG_RLT_RESOLVE_SKILL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RESOLVE_SKILL> _parser = new pb::MessageParser<MG_CG_RLT_RESOLVE_SKILL>(() => new MG_CG_RLT_RESOLVE_SKILL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RESOLVE_SKILL> Parser { get { return _parser; } }

    public MG_CG_RLT_RESOLVE_SKILL() {
    }

    /// <summary>Field number for the "SkillLogicID" field.</summary>
    public const int SkillLogicIDFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type (1 &lt;&lt; 3 | 2). This codec writes the
    /// whole list as one packed run of varints.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_skillLogicID_codec
        = pb::FieldCodec.ForInt64(10);
    /// <summary>
    /// The list is readonly and has no setter. Callers change its contents in place through
    /// SkillLogicID.
    /// </summary>
    private readonly pbc::RepeatedField<long> skillLogicID_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> SkillLogicID {
      get { return skillLogicID_; }
    }

    /// <summary>Field number for the "AutoResolveType" field.</summary>
    public const int AutoResolveTypeFieldNumber = 2;
    private int autoResolveType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AutoResolveType {
      get { return autoResolveType_; }
      set {
        autoResolveType_ = value;
      }
    }

    /// <summary>Field number for the "SkillPieces" field.</summary>
    public const int SkillPiecesFieldNumber = 3;
    private int skillPieces_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkillPieces {
      get { return skillPieces_; }
      set {
        skillPieces_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing. The ids 1 and 300 write tag 10, a length of 3, and then 01
      // AC 02.
      skillLogicID_.WriteTo(output, _repeated_skillLogicID_codec);
      if (AutoResolveType != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AutoResolveType);
      }
      if (SkillPieces != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(SkillPieces);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // This includes the tag and length prefix for a non-empty list. With ids 1 and 300 the size
      // is 1 + 1 + 3 = 5, and with no ids it is 0.
      size += skillLogicID_.CalculateSize(_repeated_skillLogicID_codec);
      if (AutoResolveType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
      }
      if (SkillPieces != 0) {
        // SkillPieces 50 adds 1 + 1 = 2 bytes. A negative value adds 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillPieces);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends on a 0 tag at end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this message does not define are skipped and dropped.
            input.SkipLastField();
            break;
          // Tag 10 is the packed form and tag 8 the single-id varint form. Both feed the same
          // list, so either encoding decodes correctly.
          case 10:
          case 8: {
            // Ids are appended to what the list already holds. They never replace it.
            skillLogicID_.AddEntriesFrom(input, _repeated_skillLogicID_codec);
            break;
          }
          case 16: {
            AutoResolveType = input.ReadInt32();
            break;
          }
          case 24: {
            SkillPieces = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
