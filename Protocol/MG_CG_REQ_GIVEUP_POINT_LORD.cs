/*
 * Encodes and decodes a protobuf message of three 32-bit integers, ConfigID, LordLayer and
 * LordIndex, with field numbers 1 to 3. CalculateSize and WriteTo walk the fields in the same
 * order with the same nonzero tests, and MergeFrom reverses WriteTo by dispatching on each tag.
 * The byte layout is the same as the other two request messages carrying these three fields.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_REQ_GIVEUP_POINT_LORD
     */
    public sealed class MG_CG_REQ_GIVEUP_POINT_LORD : pb::IMessage {
        /// <summary>
        /// Each parse through this parser starts from a fresh instance, so values from an earlier
        /// parse cannot carry over.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_REQ_GIVEUP_POINT_LORD> _parser = new pb::MessageParser<MG_CG_REQ_GIVEUP_POINT_LORD>(() => new MG_CG_REQ_GIVEUP_POINT_LORD());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_GIVEUP_POINT_LORD> Parser { get { return _parser; } }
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
                // Tag 16 is field 2 shifted left three bits with wire type 0; LordLayer 2 is
                // written as 10 02, while LordLayer 0 writes nothing.
                output.WriteRawTag(16);
                output.WriteInt32(LordLayer);
            }
            if(LordIndex != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(LordIndex);
            }
        }
        /// <summary>
        /// For ConfigID 1, LordLayer 2 and LordIndex 0 this returns 2 + 2 + 0 = 4, which matches
        /// the four bytes 08 01 10 02 that WriteTo produces.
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
            // Loops until ReadTag yields 0 at the end of input. On an instance that already holds
            // values, only the fields present in the input are overwritten; the rest keep their
            // old values.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    // SkipLastField consumes the value of an unlisted tag, so extra fields in the
                    // input do not stop the parse.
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
