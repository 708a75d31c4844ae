/*
 * Carries a list of ranked role entries in one repeated protobuf field (field 1) and converts it
 * to and from the protobuf wire format. Parser builds instances for decoding, and MergeFrom
 * appends decoded entries to RoleInfoList. CalculateSize and WriteTo both walk the same list with
 * the shared codec, so the size reported matches the bytes written.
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
    public sealed class MG_CG_RLT_JIANGHULORD_SCORE_RANK : IMessage {
        private static readonly MessageParser<MG_CG_RLT_JIANGHULORD_SCORE_RANK> _parser = new MessageParser<MG_CG_RLT_JIANGHULORD_SCORE_RANK>(() => new MG_CG_RLT_JIANGHULORD_SCORE_RANK());
        private readonly pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO>();
        /// <summary>
        /// Tag 10 is field 1 shifted left three bits with wire type 2 (1 &lt;&lt; 3 | 2 = 10), so
        /// each entry is written as a length-prefixed ST_RANK_ROLE_INFO.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_RANK_ROLE_INFO> _repeated_roleInfoList_codec = pb::FieldCodec.ForMessage(10, global::Protocol.ST_RANK_ROLE_INFO.Parser);

        /// <summary>Field number for the "roleInfoList" field.</summary>
        public const int RoleInfoListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<MG_CG_RLT_JIANGHULORD_SCORE_RANK> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> RoleInfoList {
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
            // ReadTag yields 0 at end of input, which ends the loop; entries are appended to
            // whatever the list already holds rather than replacing it.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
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
