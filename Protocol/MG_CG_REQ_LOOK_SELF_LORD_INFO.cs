/*
 * Serializes a three-integer protobuf message, with ConfigID, LordLayer and LordIndex as varint
 * fields 1, 2 and 3, and parses it back. WriteTo and CalculateSize share one rule, skipping any
 * field equal to 0, and MergeFrom maps tags 8, 16 and 24 back to the same properties. An all-zero
 * instance encodes to zero bytes.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_REQ_LOOK_SELF_LORD_INFO
     */
    public sealed class MG_CG_REQ_LOOK_SELF_LORD_INFO : pb::IMessage {
        /// <summary>
        /// Static and reused; its factory lambda creates the instance that each parse fills through
        /// MergeFrom.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_LOOK_SELF_LORD_INFO> _parser = new pb::MessageParser<MG_CG_REQ_LOOK_SELF_LORD_INFO>(() => new MG_CG_REQ_LOOK_SELF_LORD_INFO());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_LOOK_SELF_LORD_INFO> Parser { get { return _parser; } }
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
                output.WriteRawTag(8);
                output.WriteInt32(ConfigID);
            }
            if(LordLayer != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(LordLayer);
            }
            if(LordIndex != 0) {
                // Tag 24 is field 3 with wire type 0. Negative values are accepted, but each costs
                // ten varint bytes because int32 values are sign-extended to 64 bits on the wire.
                output.WriteRawTag(24);
                output.WriteInt32(LordIndex);
            }
        }
        /// <summary>
        /// Returns the byte length of WriteTo's output: zero for an all-zero message, and at most 3
        /// × (1 + 10) = 33 when all three fields are negative.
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
            // Reads tag after tag until ReadTag returns 0 at the end of input; if the same field
            // appears twice, the later value wins.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    // Tags not listed below are consumed and dropped rather than raising an error.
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
