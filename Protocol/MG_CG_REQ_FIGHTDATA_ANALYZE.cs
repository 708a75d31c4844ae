/*
 * Carries one signed 32-bit value, SkillConfigId, in protobuf binary form. WriteTo emits exactly
 * the bytes CalculateSize counts, since both skip a zero value. The static Parser builds a new
 * instance for each parse and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_REQ_FIGHTDATA_ANALYZE : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_REQ_FIGHTDATA_ANALYZE> _parser = new pb::MessageParser<MG_CG_REQ_FIGHTDATA_ANALYZE>(() => new MG_CG_REQ_FIGHTDATA_ANALYZE());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_FIGHTDATA_ANALYZE> Parser { get { return _parser; } }

        public const int SkillConfigIdFieldNumber = 1;
        private int skillConfigId_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SkillConfigId
        {
            get { return skillConfigId_; }
            set
            {
                skillConfigId_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Zero is the field's default, so it is left off the wire, and a reader that finds no
            // field 1 keeps 0.
            if (SkillConfigId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(SkillConfigId);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (SkillConfigId != 0)
            {
                // The size is one tag byte plus the varint: 5 gives 1 + 1 = 2. A negative int32 is
                // sign-extended to ten varint bytes, giving 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkillConfigId);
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
                    // Tags other than 8 (field 1, varint) are skipped, and their data is
                    // discarded.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                    {
                        SkillConfigId = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }
}
