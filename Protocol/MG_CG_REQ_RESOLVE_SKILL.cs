/*
 * Carries an int32 resolve type as field 1 and a list of int64 IDs as field 2. The list is written
 * packed under tag 18 through a shared codec, and CalculateSize uses the same codec, so its count
 * matches. MergeFrom reads the list in packed or unpacked form and appends to it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求分解技能
  /// </summary>
  public sealed class MG_CG_REQ_RESOLVE_SKILL : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_RESOLVE_SKILL> _parser = new pb::MessageParser<MG_CG_REQ_RESOLVE_SKILL>(() => new MG_CG_REQ_RESOLVE_SKILL());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_RESOLVE_SKILL> Parser { get { return _parser; } }
    
    /// <summary>
    ///分解类型
    /// </summary>
    public const int AutoResolveTypeFieldNumber = 1;
    private int autoResolveType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AutoResolveType {
      get { return autoResolveType_; }
      set {
        autoResolveType_ = value;
      }
    }
    
    /// <summary>
    ///分解的技能逻辑ID
    /// </summary>
    public const int SkillLogicIDFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, so the list is packed: one tag, a byte length, then the
    /// varints.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_skillLogicID_codec
        = pb::FieldCodec.ForInt64(18);
    /// <summary>
    /// The list is readonly and exposed only through a getter, so callers add to it or clear it
    /// rather than replace it.
    /// </summary>
    private readonly pbc::RepeatedField<long> skillLogicID_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<long> SkillLogicID {
      get { return skillLogicID_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (AutoResolveType != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(AutoResolveType);
      }
      // An empty list writes nothing; the IDs 3 and 300 write tag 18, length 3, then 1 + 2 varint
      // bytes.
      skillLogicID_.WriteTo(output, _repeated_skillLogicID_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (AutoResolveType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
      }
      size += skillLogicID_.CalculateSize(_repeated_skillLogicID_codec);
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
            AutoResolveType = input.ReadInt32();
            break;
          }
          case 16:
          case 18: {
            // Tag 16 is the unpacked form and 18 the packed one; both append, so merging twice
            // keeps the earlier entries.
            skillLogicID_.AddEntriesFrom(input, _repeated_skillLogicID_codec);
            break;
          }
        }
      }
    }

  }

}
