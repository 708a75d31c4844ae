/*
 * Carries an IsOwner flag, ConfigID, LordLayer, LordIndex and a 64-bit RewardDeltaTime as protobuf
 * fields 1 to 5. Every field is a varint and is omitted when false or 0. CalculateSize and WriteTo
 * therefore apply the same five tests in the same order, and MergeFrom matches the five resulting
 * tags. On decoding, an omitted field cannot be told apart from one sent with its default value.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
    /**
     * MG_CG_RLT_GIVEUP_POINT_LORD
     */
    public sealed class MG_CG_RLT_GIVEUP_POINT_LORD : pb::IMessage {
        /// <summary>
        /// Each parse starts from a new instance built by this factory, so every field begins at
        /// false or 0.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_GIVEUP_POINT_LORD> _parser = new pb::MessageParser<MG_CG_RLT_GIVEUP_POINT_LORD>(() => new MG_CG_RLT_GIVEUP_POINT_LORD());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_GIVEUP_POINT_LORD> Parser { get { return _parser; } }
        public const int IsOwnerFieldNumber = 1;
        private bool isOwner_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsOwner {
            get { return isOwner_; }
            set {
                isOwner_ = value;
            }
        }
        /// <summary>
        /// Because IsOwner takes field number 1, ConfigID is field 2 with tag 16 here. In the
        /// request messages ConfigID is field 1.
        /// </summary>
        public const int ConfigIDFieldNumber = 2;
        private int configID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ConfigID {
            get { return configID_; }
            set {
                configID_ = value;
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
        public const int RewardDeltaTimeFieldNumber = 5;
        private long rewardDeltaTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long RewardDeltaTime {
            get { return rewardDeltaTime_; }
            set {
                rewardDeltaTime_ = value;
            }
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output) {
            if(IsOwner != false) {
                output.WriteRawTag(8);
                output.WriteBool(IsOwner);
            }
            if(ConfigID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigID);
            }
            if(LordLayer != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(LordLayer);
            }
            if(LordIndex != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(LordIndex);
            }
            if(RewardDeltaTime != 0L) {
                // Tag 40 is field 5 shifted left three bits with wire type 0. WriteInt64 writes a
                // plain varint, so 1000 takes two bytes (E8 07) and any negative value takes ten.
                output.WriteRawTag(40);
                output.WriteInt64(RewardDeltaTime);
            }
        }
        /// <summary>
        /// Example: IsOwner true, ConfigID 1 and RewardDeltaTime 1000, with the other fields 0,
        /// gives (1 + 1) + (1 + 1) + (1 + 2) = 7 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize() {
            int size = 0;
            if(IsOwner != false) {
                size += 1 + 1;
            }
            if(ConfigID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
            }
            if(LordLayer != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
            }
            if(LordIndex != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
            }
            if(RewardDeltaTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RewardDeltaTime);
            }
            return size;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop; a repeated tag
            // overwrites the value read earlier.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                default: {
                    // Any tag not matched below, including field 5 sent with a non-varint wire
                    // type, is skipped.
                    input.SkipLastField();
                    break;
                }
                case 8: {
                    IsOwner = input.ReadBool();
                    break;
                }
                case 16: {
                    ConfigID = input.ReadInt32();
                    break;
                }
                case 24: {
                    LordLayer = input.ReadInt32();
                    break;
                }
                case 32: {
                    LordIndex = input.ReadInt32();
                    break;
                }
                case 40: {
                    // Read as a signed 64-bit varint, the same encoding WriteInt64 produced, so
                    // the full long range round-trips.
                    RewardDeltaTime = input.ReadInt64();
                    break;
                }
                }
            }
        }
    }
}
