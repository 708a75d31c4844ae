/*
 * Encodes a result message holding a match flag, an embedded ST_JIANGHU_REPORT_ITEM report, and
 * two 32-bit integers, LordLayer and LordIndex, as protobuf fields 1 to 4. Scalars are written
 * only when they are not false or 0. The embedded report is written whenever its reference is
 * non-null, even if the report is empty. CalculateSize mirrors WriteTo field by field, and
 * MergeFrom decodes tags back into the same properties, creating the embedded report the first
 * time its tag appears.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_RLT_ATTACK_POINT_LORD
     */
    public sealed class MG_CG_RLT_ATTACK_POINT_LORD : pb::IMessage {
        /// <summary>
        /// Each parse starts from a fresh instance, so JiangHuReportItem stays null unless the
        /// input carried field 2.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_ATTACK_POINT_LORD> _parser = new pb::MessageParser<MG_CG_RLT_ATTACK_POINT_LORD>(() => new MG_CG_RLT_ATTACK_POINT_LORD());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_ATTACK_POINT_LORD> Parser { get { return _parser; } }
        public const int IsMatchFieldNumber = 1;
        private bool isMatch_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMatch {
            get { return isMatch_; }
            set {
                isMatch_ = value;
            }
        }
        public const int JiangHuReportItemFieldNumber = 2;
        /// <summary>
        /// Held by reference: the setter stores the given object as is, so later changes to that
        /// object show up in what WriteTo emits.
        /// </summary>
        private Protocol.ST_JIANGHU_REPORT_ITEM jiangHuReportItem_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Protocol.ST_JIANGHU_REPORT_ITEM JiangHuReportItem {
            get { return jiangHuReportItem_; }
            set {
                jiangHuReportItem_ = value;
            }
        }
        public const int LordLayerFieldNumber = 3;
        private int lordLayer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LordLayer {
            get { return lordLayer_; }
            set {
                lordLayer_ = value;
            }
        }
        public const int LordIndexFieldNumber = 4;
        private int lordIndex_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LordIndex {
            get { return lordIndex_; }
            set {
                lordIndex_ = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            if(IsMatch != false) {
                // Tag 8 is field 1 as a varint; true encodes as 08 01.
                output.WriteRawTag(8);
                output.WriteBool(IsMatch);
            }
            if(jiangHuReportItem_ != null) {
                // Tag 18 is field 2 shifted left three bits with wire type 2 (length-delimited).
                // WriteMessage writes the embedded message's length and then its bytes, so an
                // empty but non-null report still emits 12 00.
                output.WriteRawTag(18);
                output.WriteMessage(JiangHuReportItem);
            }
            if(LordLayer != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(LordLayer);
            }
            if(LordIndex != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(LordIndex);
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if(IsMatch != false) {
                // A bool always takes one tag byte plus one value byte.
                size += 1 + 1;
            }
            if(jiangHuReportItem_ != null) {
                // ComputeMessageSize counts the length prefix as well as the embedded body, so
                // only the tag byte is added here.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuReportItem);
            }
            if(LordLayer != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
            }
            if(LordIndex != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
            }
            return size;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    input.SkipLastField();
                    break;
                }
                case 8: {
                    IsMatch = input.ReadBool();
                    break;
                }
                case 18: {
                    // If tag 18 recurs, or MergeFrom runs on an instance that already has a
                    // report, the new bytes merge into the existing object instead of replacing
                    // it. That object may be one a caller set.
                    if (jiangHuReportItem_ == null) {
                        jiangHuReportItem_ = new Protocol.ST_JIANGHU_REPORT_ITEM();
                    }
                    input.ReadMessage(jiangHuReportItem_);
                    break;
                }
                case 24: {
                    // Here LordLayer is field 3 with tag 24, not the 16 it uses in the request
                    // messages, because field numbers are assigned per message.
                    LordLayer = input.ReadInt32();
                    break;
                }
                case 32: {
                    LordIndex = input.ReadInt32();
                    break;
                }
                }
            }
        }
    }
}
