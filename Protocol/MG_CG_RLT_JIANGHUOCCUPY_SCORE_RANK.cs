/*
 * Holds a ranked list of role entries in repeated field 1 and moves it between objects and
 * protobuf bytes. Decoding goes through Parser and MergeFrom, which fill RoleInfoList. Encoding
 * calls CalculateSize for the byte count and WriteTo to emit the same entries, both through one
 * static codec.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Protocol
{
    /// <summary>
    ///详细排序列表
    /// </summary>
    public sealed class MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK : IMessage {
        private static readonly MessageParser<MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK> _parser = new MessageParser<MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK>(() => new MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK());
        private readonly pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO>();
        private static readonly pb::FieldCodec<global::Protocol.ST_RANK_ROLE_INFO> _repeated_roleInfoList_codec = pb::FieldCodec.ForMessage(10, global::Protocol.ST_RANK_ROLE_INFO.Parser);

        /// <summary>Field number for the "roleInfoList" field.</summary>
        public const int RoleInfoListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<MG_CG_RLT_JIANGHUOCCUPY_SCORE_RANK> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> RoleInfoList {
            // The getter hands out the one list the message owns, so callers add, remove or
            // reorder entries on it directly; the readonly field itself cannot be replaced.
            get { return roleInfoList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            roleInfoList_.WriteTo(output, _repeated_roleInfoList_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            // An empty list contributes 0 bytes, so an empty message encodes to nothing and
            // WriteTo writes no tag at all.
            size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Any tag other than 10 belongs to a field this class does not model; its
                        // data is read past and not stored.
                        input.SkipLastField();
                        break;
                    case 10: {
                        roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
                        break;
                    }
                }
            }
        }
    }
}
