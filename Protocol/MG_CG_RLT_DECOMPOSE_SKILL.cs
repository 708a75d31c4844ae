/*
 * Wraps one signed 64-bit SkillLogicID for protobuf binary transfer. Serialization writes field 1
 * only when it is nonzero, and CalculateSize mirrors that test, so buffers sized from it fit
 * exactly. The static Parser creates an instance and hands the stream to MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_RLT_DECOMPOSE_SKILL : pb::IMessage
    {
        /// <summary>
        /// The factory lambda gives each parse its own instance, starting with every field at zero.
        /// </summary>
        private static readonly pb::MessageParser<MG_CG_RLT_DECOMPOSE_SKILL> _parser = new pb::MessageParser<MG_CG_RLT_DECOMPOSE_SKILL>(() => new MG_CG_RLT_DECOMPOSE_SKILL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_DECOMPOSE_SKILL> Parser { get { return _parser; } }

        public const int SkillLogicIDFieldNumber = 1;
        private long skillLogicID_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long SkillLogicID
        {
            get { return skillLogicID_; }
            set
            {
                skillLogicID_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (SkillLogicID != 0L)
            {
                // 8 is (1 << 3) | 0, which is field 1 with the varint wire type.
                output.WriteRawTag(8);
                output.WriteInt64(SkillLogicID);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (SkillLogicID != 0L)
            {
                // A value of 1 yields 1 + 1 = 2 bytes, and a negative value yields 1 + 10 = 11.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognized fields are skipped rather than rejected, and their contents
                        // are lost.
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        SkillLogicID = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }
}
