/*
 * Converts a list of role-info messages to and from protobuf wire format as field 1. WriteTo and
 * CalculateSize share one codec, so the computed size matches the bytes written, and MergeFrom
 * appends parsed entries.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {

  /// <summary>
  /// 改变推荐角色返回协议
  /// </summary>
  public sealed class MG_CG_RLT_RECOMMEND_ROLES : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RECOMMEND_ROLES> _parser = new pb::MessageParser<MG_CG_RLT_RECOMMEND_ROLES>(() => new MG_CG_RLT_RECOMMEND_ROLES());

    /// <summary>Field number for the "roleInfoList" field.</summary>
    public const int RoleInfoListFieldNumber = 1;
    private static readonly pb::FieldCodec<global::Protocol.ST_LOOK_ROLE_INFO> _repeated_roleInfoList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_LOOK_ROLE_INFO.Parser);
    /// <summary>
    /// The list object is never replaced, so callers change its contents through RoleInfoList.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_LOOK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_LOOK_ROLE_INFO>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RECOMMEND_ROLES> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_LOOK_ROLE_INFO> RoleInfoList {
      get { return roleInfoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      roleInfoList_.WriteTo(output, _repeated_roleInfoList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so re-serializing drops them.
            input.SkipLastField();
            break;
          case 10: {
            // Entries are appended, so merging twice extends the list.
            roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
            break;
          }
        }
      }
    }

  }

}
