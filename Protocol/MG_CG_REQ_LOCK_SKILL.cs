/*
 * Carries a signed 64-bit SkillLogicID and a boolean IsLock in protobuf binary form. Each field is
 * written only when it differs from its default, and CalculateSize applies the same checks, so its
 * total equals what WriteTo emits. The static Parser builds a fresh instance and fills it through
 * MergeFrom, which decodes the bytes back.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pb = global::Google.Protobuf;

namespace Protocol{
    public sealed class MG_CG_REQ_LOCK_SKILL : pb::IMessage
    {
        private static readonly pb::MessageParser<MG_CG_REQ_LOCK_SKILL> _parser = new pb::MessageParser<MG_CG_REQ_LOCK_SKILL>(() => new MG_CG_REQ_LOCK_SKILL());
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<MG_CG_REQ_LOCK_SKILL> Parser { get { return _parser; } }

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
            if (SkillLogicID != 0L)
            {
                // Tag 8 = (1 << 3) | 0, which is field 1 as a varint.
                output.WriteRawTag(8);
                output.WriteInt64(SkillLogicID);
            }
            // False is the default and is omitted, so an unlocked message with SkillLogicID 0
            // serializes to zero bytes.
            if (IsLock != false)
            {
                // Tag 16 = (2 << 3) | 0, which is field 2, encoded as the one-byte varint 1.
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
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicID);
            }
            if (IsLock != false)
            {
                // A true bool costs one tag byte and one value byte. With SkillLogicID 300, the
                // whole message is 3 + 2 = 5 bytes.
                size += 1 + 1;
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
                    // Unknown tags are skipped and discarded, and a field seen twice keeps its
                    // last value.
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
