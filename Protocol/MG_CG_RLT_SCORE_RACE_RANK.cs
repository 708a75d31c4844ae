/*
 * Represents a rank result as a single repeated message field of ST_RANK_ROLE_INFO entries and
 * serializes it with the protobuf runtime. Reading starts at Parser, which creates an empty
 * instance and calls MergeFrom on it. Writing asks CalculateSize for the length and then WriteTo
 * for the bytes, and both use the same codec so their results agree.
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
    public sealed class MG_CG_RLT_SCORE_RACE_RANK : IMessage {
        private static readonly MessageParser<MG_CG_RLT_SCORE_RACE_RANK> _parser = new MessageParser<MG_CG_RLT_SCORE_RACE_RANK>(() => new MG_CG_RLT_SCORE_RACE_RANK());
        /// <summary>
        /// The codec pairs wire tag 10 (field 1, length-delimited) with the element parser and is
        /// reused for sizing, writing and reading.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_RANK_ROLE_INFO> _repeated_roleInfoList_codec = pb::FieldCodec.ForMessage(10, global::Protocol.ST_RANK_ROLE_INFO.Parser);
        private readonly pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO>();

        /// <summary>Field number for the "roleInfoList" field.</summary>
        public const int RoleInfoListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<MG_CG_RLT_SCORE_RACE_RANK> Parser { get { return _parser; } }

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
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    // Each occurrence of tag 10 carries one entry, so repeated tags in the stream
                    // accumulate in order: three tagged entries give a list of three.
                    case 10: {
                        roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
                        break;
                    }
                }
            }
        }
    }
}
