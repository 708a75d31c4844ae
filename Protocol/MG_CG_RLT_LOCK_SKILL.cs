/*
 * Represents a signed 64-bit SkillLogicID paired with a boolean IsLock, encoded as protobuf fields
 * 1 and 2. WriteTo and CalculateSize check the same default values, so the computed size matches
 * the output. MergeFrom accepts the fields in any order, and the static Parser constructs a new
 * instance and fills it through MergeFrom.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_RLT_LOCK_SKILL : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_RLT_LOCK_SKILL> _parser = new pb::MessageParser<MG_CG_RLT_LOCK_SKILL>(() => new MG_CG_RLT_LOCK_SKILL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_RLT_LOCK_SKILL> Parser { get { return _parser; } }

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

        public const int IsLockFieldNumber = 2;
        private bool isLock_;
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsLock
        {
            get { return isLock_; }
            set
            {
                isLock_ = value;
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Default values (0 and false) are not written, so a reader that finds no such field
            // keeps the default.
            if (SkillLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(SkillLogicID);
            }
            if (IsLock != false)
            {
                // 16 is (2 << 3) | 0, which is field 2 as a varint holding 1 for true.
                output.WriteRawTag(16);
                output.WriteBool(IsLock);
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CalculateSize()
        {
            int size = 0;
            if (SkillLogicID != 0L)
            {
                // The size is one tag byte plus the varint length: 300 gives 1 + 2 = 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            if (IsLock != false)
            {
                // A true bool takes one tag byte and one value byte.
                size += 1 + 1;
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void MergeFrom(pb::CodedInputStream input)
        {
            uint tag;
            // Stops when ReadTag returns 0 at the end of input. A later copy of a field overwrites
            // an earlier one, and unknown tags are skipped.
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
                        IsLock = input.ReadBool();
                        break;
                    }
                }
            }
        }
    }
}
