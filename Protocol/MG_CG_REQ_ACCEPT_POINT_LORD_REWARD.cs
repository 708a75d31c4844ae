/*
 * Holds three 32-bit integers, ConfigID, LordLayer and LordIndex, and moves them to and from the
 * protobuf wire format as fields 1, 2 and 3. WriteTo emits the fields, CalculateSize predicts
 * exactly how many bytes WriteTo will emit, and MergeFrom reads them back, so all three must agree
 * on tags and on skipping zeros. A field equal to 0 is never written, so a reader gets 0 both when
 * 0 was sent and when the field was absent.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_REQ_ACCEPT_POINT_LORD_REWARD
     */
    public sealed class MG_CG_REQ_ACCEPT_POINT_LORD_REWARD : pb::IMessage {
        /// <summary>
        /// Shared by all callers; its factory builds a new, all-zero instance for each parse, which
        /// MergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_POINT_LORD_REWARD> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_POINT_LORD_REWARD>(() => new MG_CG_REQ_ACCEPT_POINT_LORD_REWARD());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_ACCEPT_POINT_LORD_REWARD> Parser { get { return _parser; } }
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            if(ConfigID != 0) {
                // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint);
                // ConfigID 5 alone encodes as the bytes 08 05.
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
        }
        /// <summary>
        /// Adds one tag byte plus the varint length for each written field. It must skip the same
        /// zero fields as WriteTo, or a buffer sized from it will not match the bytes written.
        /// ConfigID 300 costs 1 + 2 = 3 bytes; a negative value costs 1 + 10 = 11.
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
            return size;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    // Unknown tags are skipped instead of failing the parse. This includes a known
                    // field number that arrives with another wire type.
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
                }
            }
        }
    }
}
