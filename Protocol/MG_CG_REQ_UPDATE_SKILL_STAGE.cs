/*
 * Holds a client request to raise a skill's stage. It carries the ID of the skill to upgrade and a
 * list of material skill IDs, and converts them to and from the protobuf wire format. The single
 * ID is an int64 under tag 8. The materials are a repeated int64 in field 2, which the shared
 * codec writes packed under tag 18.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求技能升阶
  /// </summary>
  public sealed class MG_CG_REQ_UPDATE_SKILL_STAGE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE> _parser = new pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE>(() => new MG_CG_REQ_UPDATE_SKILL_STAGE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_STAGE> Parser { get { return _parser; } }
    
    /// <summary>
    ///升阶的技能逻辑ID
    /// </summary>
    public const int SkillLogicIDFieldNumber = 1;
    private long skillLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SkillLogicID {
      get { return skillLogicID_; }
      set {
        skillLogicID_ = value;
      }
    }
    
    /// <summary>
    ///材料技能逻辑ID
    /// </summary>
    public const int MatSkillLogicIDFieldNumber = 2;
    /// <summary>
    /// Built with tag 18, field 2 with wire type 2, so WriteTo emits one length-prefixed block
    /// holding every ID as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_matSkillLogicID_codec
        = pb::FieldCodec.ForInt64(18);
    /// <summary>
    /// Readonly and created with the instance, so the list is never null; since there is no setter,
    /// callers fill it through the getter.
    /// </summary>
    private readonly pbc::RepeatedField<long> matSkillLogicID_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> MatSkillLogicID {
      get { return matSkillLogicID_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkillLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SkillLogicID);
      }
      // An empty list writes nothing. Example: IDs [1, 300] write tag 18, length 3, then 01 AC 02,
      // five bytes in all.
      matSkillLogicID_.WriteTo(output, _repeated_matSkillLogicID_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkillLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
      }
      // The codec's size includes the tag and length prefix, so the [1, 300] case adds 5.
      size += matSkillLogicID_.CalculateSize(_repeated_matSkillLogicID_codec);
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
          case 8: {
            SkillLogicID = input.ReadInt64();
            break;
          }
          // Tag 16 is the unpacked varint form and 18 the packed form; accepting both lets either
          // encoding be read. Entries are appended, so merging into a used instance extends the
          // list instead of replacing it.
          case 16:
          case 18: {
            matSkillLogicID_.AddEntriesFrom(input, _repeated_matSkillLogicID_codec);
            break;
          }
        }
      }
    }

  }

}
