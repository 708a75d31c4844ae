/*
 * Holds a single signed 64-bit SkillLogicID and converts it to and from protobuf binary encoding.
 * CalculateSize and WriteTo both omit a zero value, which keeps the computed size equal to the
 * bytes written. The static Parser creates a new instance and populates it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_REQ_UPDATE_SKILL_LEVEL : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL> _parser = new pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL>(() => new MG_CG_REQ_UPDATE_SKILL_LEVEL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_UPDATE_SKILL_LEVEL> Parser { get { return _parser; } }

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
            // A zero SkillLogicID writes nothing, and decoding an empty buffer leaves it at 0, so
            // the default still round-trips.
            if (SkillLogicID != 0L)
            {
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
                // For example, 1 encodes as one varint byte, so the size is 2. Values of 128 and
                // above need more bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Loops until ReadTag returns 0 at the end of input, skipping any tag other than 8.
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
