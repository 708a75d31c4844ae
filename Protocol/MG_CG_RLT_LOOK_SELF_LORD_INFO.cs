/*
 * Pairs ConfigID, LordLayer and LordIndex (varint fields 1 to 3) with an embedded
 * ST_GAME_SERVER_JIANGHU_POINT_LORD message in field 4, and converts the whole to and from
 * protobuf bytes. WriteTo emits the integers when nonzero and emits the embedded message whenever
 * its reference is set. CalculateSize counts the same pieces, and MergeFrom rebuilds them,
 * creating the embedded object only when its tag is seen.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_RLT_LOOK_SELF_LORD_INFO
     */
    public sealed class MG_CG_RLT_LOOK_SELF_LORD_INFO : pb::IMessage {
        /// <summary>
        /// Static and shared; each parse gets a new instance from the factory, so JiangHuPoint
        /// starts out null.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_LOOK_SELF_LORD_INFO> _parser = new pb::MessageParser<MG_CG_RLT_LOOK_SELF_LORD_INFO>(() => new MG_CG_RLT_LOOK_SELF_LORD_INFO());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_LOOK_SELF_LORD_INFO> Parser { get { return _parser; } }
        public const int ConfigIDFieldNumber = 1;
        private int configID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ConfigID {
            get { return configID_; }
            set {
                configID_ = value;
            }
        }
        public const int LordLayerFieldNumber = 2;
        private int lordLayer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LordLayer {
            get { return lordLayer_; }
            set {
                lordLayer_ = value;
            }
        }
        public const int LordIndexFieldNumber = 3;
        private int lordIndex_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LordIndex {
            get { return lordIndex_; }
            set {
                lordIndex_ = value;
            }
        }
        public const int JiangHuPointFieldNumber = 4;
        /// <summary>
        /// Null means absent: WriteTo and CalculateSize both omit field 4 in that case, and a fresh
        /// parse leaves it null when the input has no tag 34.
        /// </summary>
        private Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD jiangHuPoint_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD JiangHuPoint {
            get { return jiangHuPoint_; }
            set {
                jiangHuPoint_ = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            if(ConfigID != 0) {
                // Integer fields use tags 8, 16 and 24, the same as in the request messages,
                // because they keep field numbers 1 to 3 here.
                output.WriteRawTag(8);
                output.WriteInt32(ConfigID);
            }
            if(LordLayer != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(LordLayer);
            }
            if(LordIndex != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(LordIndex);
            }
            if(jiangHuPoint_ != null) {
                // Tag 34 is field 4 shifted left three bits with wire type 2; the embedded message
                // follows as a length prefix plus its own bytes.
                output.WriteRawTag(34);
                output.WriteMessage(JiangHuPoint);
            }
        }
        /// <summary>
        /// Example: ConfigID 7 with an embedded message whose body is 3 bytes gives (1 + 1) + (1 +
        /// 1 + 3) = 7. ComputeMessageSize supplies the one length byte plus the 3 body bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if(ConfigID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
            }
            if(LordLayer != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
            }
            if(LordIndex != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
            }
            if(jiangHuPoint_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuPoint);
            }
            return size;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Stops when ReadTag returns 0 at the end of input; fields missing from the input keep
            // the values this instance already had.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    input.SkipLastField();
                    break;
                }
                case 8: {
                    ConfigID = input.ReadInt32();
                    break;
                }
                case 16: {
                    LordLayer = input.ReadInt32();
                    break;
                }
                case 24: {
                    LordIndex = input.ReadInt32();
                    break;
                }
                case 34: {
                    // Reuses any existing embedded object, so a repeated field 4, or a merge into
                    // an instance whose JiangHuPoint was already set, merges into that object
                    // rather than replacing it.
                    if (jiangHuPoint_ == null) {
                        jiangHuPoint_ = new Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD();
                    }
                    input.ReadMessage(jiangHuPoint_);
                    break;
                }
                }
            }
        }
    }
}
