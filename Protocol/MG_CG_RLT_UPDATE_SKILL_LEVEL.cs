/*
 * Holds one signed 64-bit SkillLogicID and reads and writes it in protobuf binary form. WriteTo
 * and CalculateSize both leave out a zero value, which keeps the two in step. The static Parser
 * creates a new instance and fills it by calling MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_RLT_UPDATE_SKILL_LEVEL : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL> _parser = new pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL>(() => new MG_CG_RLT_UPDATE_SKILL_LEVEL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_LEVEL> Parser { get { return _parser; } }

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
                // Tag 8 marks field 1 as a varint: (1 << 3) | 0.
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
                // The size is one tag byte plus the varint: 127 fits in one byte for a total of 2,
                // while 128 needs two bytes for a total of 3.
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
                    // Any tag other than 8 is skipped, and the loop ends when ReadTag returns 0.
                    default:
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
