/*
 * Models a ranked role list carried in one repeated protobuf field and provides its wire encoding
 * and decoding. The instance list is filled by MergeFrom, exposed through RoleInfoList and read by
 * CalculateSize and WriteTo. Because MergeFrom only appends, decoding into a reused instance keeps
 * the earlier entries unless the caller clears the list first.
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
    public sealed class MG_CG_RLT_WINNINGSTREAK_RANK : IMessage {
        private static readonly MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK> _parser = new MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK>(() => new MG_CG_RLT_WINNINGSTREAK_RANK());
        private readonly pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO>();
        /// <summary>
        /// Static and shared across instances; it holds no per-message state, only tag 10 and the
        /// element parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_RANK_ROLE_INFO> _repeated_roleInfoList_codec = pb::FieldCodec.ForMessage(10, global::Protocol.ST_RANK_ROLE_INFO.Parser);

        /// <summary>Field number for the "roleInfoList" field.</summary>
        public const int RoleInfoListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<MG_CG_RLT_WINNINGSTREAK_RANK> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> RoleInfoList {
            get { return roleInfoList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Writes nothing for an empty list; otherwise each entry goes out as tag 10, its
            // length and its bytes, in list order.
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
            // A tag of 0 means the input is exhausted, which ends the loop.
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
