/*
 * Carries a signed 64-bit SkillLogicID and a signed 32-bit Exp as protobuf fields 1 and 2. Each
 * field is emitted only when it is nonzero, and CalculateSize repeats those tests, so the byte
 * count equals what WriteTo produces. MergeFrom reads the fields back in whatever order they
 * arrive, and the static Parser creates a fresh instance and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_RLT_UPDATE_SKILL_EXP : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP> _parser = new pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP>(() => new MG_CG_RLT_UPDATE_SKILL_EXP());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_UPDATE_SKILL_EXP> Parser { get { return _parser; } }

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

        public const int ExpFieldNumber = 2;
        private int exp_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Exp
        {
            get { return exp_; }
            set
            {
                exp_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (SkillLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(SkillLogicID);
            }
            // A zero Exp is omitted and reads back as 0.
            if (Exp != 0)
            {
                // 16 is (2 << 3) | 0, which is field 2 with the varint wire type.
                output.WriteRawTag(16);
                output.WriteInt32(Exp);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (SkillLogicID != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            if (Exp != 0)
            {
                // For example, SkillLogicID 300 and Exp 150 give (1 + 2) + (1 + 2) = 6 bytes. A
                // negative Exp is sign-extended to ten bytes, giving 11 for this field.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // The loop ends at the end of input, where ReadTag returns 0. Unknown tags are skipped
            // and discarded.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        SkillLogicID = input.ReadInt64();
                        break;
                    }
                    case 16:
                    {
                        Exp = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}
