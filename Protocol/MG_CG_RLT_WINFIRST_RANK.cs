/*
 * Wraps a list of ranked roles in protobuf field 1 and encodes or decodes it on the wire.
 * MergeFrom reads tags until the input ends and appends each field-1 entry to RoleInfoList.
 * CalculateSize and WriteTo read that list in the same order through one codec, so changing the
 * field number means changing the codec tag, the constant and the case label together.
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
    public sealed class MG_CG_RLT_WINFIRST_RANK : IMessage {
        private static readonly MessageParser<MG_CG_RLT_WINFIRST_RANK> _parser = new MessageParser<MG_CG_RLT_WINFIRST_RANK>(() => new MG_CG_RLT_WINFIRST_RANK());
        private static readonly pb::FieldCodec<global::Protocol.ST_RANK_ROLE_INFO> _repeated_roleInfoList_codec = pb::FieldCodec.ForMessage(10, global::Protocol.ST_RANK_ROLE_INFO.Parser);
        private readonly pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO> roleInfoList_ = new pbc::RepeatedField<global::Protocol.ST_RANK_ROLE_INFO>();

        /// <summary>Field number for the "roleInfoList" field.</summary>
        public const int RoleInfoListFieldNumber = 1;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static MessageParser<MG_CG_RLT_WINFIRST_RANK> Parser { get { return _parser; } }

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
            // For each entry the size counts one tag byte, the length prefix and the entry's own
            // encoded size, which is exactly what WriteTo emits.
            size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // SkipLastField consumes the data of an unrecognised field so the loop can
                        // continue at the next tag instead of misreading that data as tags.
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
