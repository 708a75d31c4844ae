/*
 * Holds an int64 and two int32 scalars, an int64 time value and a list of nested
 * ST_SKILL_RECORD_ITEM messages as a protobuf message. WriteTo and CalculateSize share field order
 * and zero skipping, so the computed size matches the written bytes. MergeFrom sends tags back to
 * the fields and passes each nested item to ST_SKILL_RECORD_ITEM.Parser through a static codec.
 * Callers that decode bytes start from the static Parser.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
    public sealed class ST_ROLE_FIGHT_RECORD_ITEM : pb::IMessage
    {
        public const int FightLogicIDFieldNumber = 1;
        private long fightLogicID_;
        public const int FightConfigIDFieldNumber = 2;
        private int fightConfigID_;
        public const int RankFieldNumber = 3;
        private int rank_;
        /// <summary>
        /// Field 4 as a varint carries tag (4 &lt;&lt; 3) | 0 = 32.
        /// </summary>
        public const int TickTimeFieldNumber = 4;
        private long tickTime_;
        public const int SkillRecordListFieldNumber = 5;
        /// <summary>
        /// The list is readonly and never null. Callers add items through SkillRecordList, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly pbc::RepeatedField<ST_SKILL_RECORD_ITEM> skillRecordList_ = new pbc::RepeatedField<ST_SKILL_RECORD_ITEM>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ST_ROLE_FIGHT_RECORD_ITEM> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long FightLogicID
        {
            get { return fightLogicID_; }
            set {
                fightLogicID_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FightConfigID
        {
            get { return fightConfigID_; }
            set {
                fightConfigID_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int Rank
        {
            get { return rank_; }
            set {
                rank_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public long TickTime
        {
            get { return tickTime_; }
            set {
                tickTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::RepeatedField<ST_SKILL_RECORD_ITEM> SkillRecordList
        {
            get { return skillRecordList_; }
        }


        private static readonly pb::MessageParser<ST_ROLE_FIGHT_RECORD_ITEM> _parser = new pb::MessageParser<ST_ROLE_FIGHT_RECORD_ITEM>(() => new ST_ROLE_FIGHT_RECORD_ITEM());

        /// <summary>
        /// Tag 42 is (5 &lt;&lt; 3) | 2, length-delimited. Each list element is written as its own
        /// tagged, length-prefixed message rather than packed together.
        /// </summary>
        private static readonly pb::FieldCodec<ST_SKILL_RECORD_ITEM> _repeated_skillRecordList_codec
            = pb::FieldCodec.ForMessage(42, ST_SKILL_RECORD_ITEM.Parser);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // A zero value is not written, so 0 and an absent field decode the same way.
            if (FightLogicID != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(FightLogicID);
            }
            if (FightConfigID != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(FightConfigID);
            }
            if (Rank != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Rank);
            }
            if (TickTime != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(TickTime);
            }
            // Writes one tag-42 record per element in list order, each encoded through the codec.
            skillRecordList_.WriteTo(output, _repeated_skillRecordList_codec);
        }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize()
      {
        int size = 0;
        // Int64 varints take 1 to 10 bytes. A FightLogicID of 150 needs 2 bytes, so it adds 3 with
        // its tag.
        if (FightLogicID != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
        }
        if (FightConfigID != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightConfigID);
        }
        if (Rank != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
        }
        if (TickTime != 0L) {
          size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
        }
        // Includes each element's tag and length prefix, matching what WriteTo emits.
        size += skillRecordList_.CalculateSize(_repeated_skillRecordList_codec);
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input)
      {
        uint tag;
        // The loop ends when ReadTag returns 0 at the end of the input. Existing field values and
        // list items are kept and merged into.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Unknown tags, or known fields with an unexpected wire type, are skipped.
            default:
              input.SkipLastField();
              break;
            case 8: {
              FightLogicID = input.ReadInt64();
              break;
            }
            case 16: {
              FightConfigID = input.ReadInt32();
              break;
            }
            case 24: {
              Rank = input.ReadInt32();
              break;
            }
            case 32: {
              TickTime = input.ReadInt64();
              break;
            }
            // Each tag-42 occurrence appends one parsed item, so items from several merged inputs
            // build up in the order they arrive.
            case 42: {
              skillRecordList_.AddEntriesFrom(input, _repeated_skillRecordList_codec);
              break;
            }
          }
        }
      }

    }

}
