/*
 * Carries one signed 64-bit value, SkillLogicID, in protobuf binary form. CalculateSize and
 * WriteTo share the same zero check, so the reported size matches the bytes written. The static
 * Parser creates a fresh instance and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_REQ_DECOMPOSE_SKILL : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_REQ_DECOMPOSE_SKILL> _parser = new pb::MessageParser<MG_CG_REQ_DECOMPOSE_SKILL>(() => new MG_CG_REQ_DECOMPOSE_SKILL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_DECOMPOSE_SKILL> Parser { get { return _parser; } }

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
                // Tag 8 is (field 1 << 3) | wire type 0, a varint. A zero value is skipped on
                // write and reads back as 0.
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
                // The size is one tag byte plus the varint length: 300 takes two bytes, giving 3,
                // and any negative value takes ten, giving 11.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // ReadTag returns 0 at the end of input. If field 1 appears more than once, the last
            // value is kept, and unknown tags are skipped and dropped.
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
                }
            }
        }
    }
}
