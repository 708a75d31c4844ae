/*
 * Holds three int32 counters and four int-to-int maps as a protobuf message, and reads and writes
 * them by hand in the protobuf wire format. WriteTo and CalculateSize walk the same fields, in the
 * same field-number order, with the same rule of skipping zero values, so the size computed up
 * front matches the bytes written. MergeFrom reads tags until the input ends and sends each one to
 * its field. The static Parser builds a fresh instance for each decode.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using Google.Protobuf;
using System.Diagnostics;
namespace Protocol
{
    public sealed class ST_CAREER_INFO : pb::IMessage
    {
        /// <summary>
        /// Each field number pairs with a wire tag of (number &lt;&lt; 3) | wire type. For field 1
        /// as a varint that is (1 &lt;&lt; 3) | 0 = 8, the tag used in WriteTo and MergeFrom.
        /// </summary>
        public const int ScoreRaceWinFirstCountFieldNumber = 1;
        private int scoreRaceWinFirstCount_;
        public const int ScoreRaceWinStreakMaxCountFieldNumber = 2;
        private int scoreRaceWinStreakMaxCount_;
        public const int ScoreRaceMaxRankScoreFieldNumber = 3;
        private int scoreRaceMaxRankScore_;
        public const int ScoreRaceRankMapFieldNumber = 4;
        /// <summary>
        /// The maps are readonly and created with the object, so callers change them through the
        /// getters and never see null. An empty map writes no bytes.
        /// </summary>
        private readonly pbc::MapField<int, int> scoreRaceRankMap_ = new pbc::MapField<int, int>();
        public const int JianghuFightMapWinFieldNumber = 5;
        private readonly pbc::MapField<int, int> jianghuFightMapWin_ = new pbc::MapField<int, int>();
        public const int JianghuFightMapLoseFieldNumber = 6;
        private readonly pbc::MapField<int, int> jianghuFightMapLose_ = new pbc::MapField<int, int>();
        /// <summary>
        /// Field 100 skips numbers 7 to 99. Its tag (100 &lt;&lt; 3) | 2 = 802 needs two varint
        /// bytes, unlike the one-byte tags of fields 1 to 6.
        /// </summary>
        public const int SkillItemDictFieldNumber = 100;
        private readonly pbc::MapField<int, int> skillItemDict_ = new pbc::MapField<int, int>();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static pb::MessageParser<ST_CAREER_INFO> Parser { get { return _parser; } }

        /// <summary>
        /// Any int32 is accepted. Zero is the default and is left out of the encoded output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ScoreRaceWinFirstCount
        {
            get { return scoreRaceWinFirstCount_; }
            set
            {
                scoreRaceWinFirstCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ScoreRaceWinStreakMaxCount
        {
            get { return scoreRaceWinStreakMaxCount_; }
            set
            {
                scoreRaceWinStreakMaxCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ScoreRaceMaxRankScore
        {
            get { return scoreRaceMaxRankScore_; }
            set
            {
                scoreRaceMaxRankScore_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::MapField<int, int> ScoreRaceRankMap
        {
            get { return scoreRaceRankMap_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::MapField<int, int> JianghuFightMapWin
        {
            get { return jianghuFightMapWin_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::MapField<int, int> JianghuFightMapLose
        {
            get { return jianghuFightMapLose_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public pbc::MapField<int, int> SkillItemDict
        {
            get { return skillItemDict_; }
        }

        /// <summary>
        /// Shared by all decoding callers; the factory gives each parse a new empty instance to
        /// merge into.
        /// </summary>
        private static readonly pb::MessageParser<ST_CAREER_INFO> _parser = new pb::MessageParser<ST_CAREER_INFO>(() => new ST_CAREER_INFO());

        /// <summary>
        /// Each map entry is encoded as a nested message. Its key uses tag 8 (field 1, varint) and
        /// its value uses tag 16 (field 2, varint). The last argument is the outer tag, here (4
        /// &lt;&lt; 3) | 2 = 34 for length-delimited field 4.
        /// </summary>
        private static readonly pbc::MapField<int, int>.Codec _map_scoreRaceRankMap_codec =
            new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 34);

        private static readonly pbc::MapField<int, int>.Codec _map_jianghuFightMapWin_codec =
            new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 42);

        private static readonly pbc::MapField<int, int>.Codec _map_jianghuFightMapLose_codec =
            new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 50);

        /// <summary>
        /// Same entry layout, under outer tag 802, so these entries land in field 100.
        /// </summary>
        private static readonly pbc::MapField<int, int>.Codec _map_skillItemDict_codec =
            new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 802);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Zero values are skipped, as proto3 defaults allow. A reader that finds no field 1
            // leaves the count at 0, so the round trip still holds.
            if (ScoreRaceWinFirstCount != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(ScoreRaceWinFirstCount);
            }
            if (ScoreRaceWinStreakMaxCount != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ScoreRaceWinStreakMaxCount);
            }
            if (ScoreRaceMaxRankScore != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(ScoreRaceMaxRankScore);
            }
            // Each map writes one tagged, length-delimited entry per key/value pair and writes
            // nothing when empty.
            scoreRaceRankMap_.WriteTo(output, _map_scoreRaceRankMap_codec);
            jianghuFightMapWin_.WriteTo(output, _map_jianghuFightMapWin_codec);
            jianghuFightMapLose_.WriteTo(output, _map_jianghuFightMapLose_codec);
            skillItemDict_.WriteTo(output, _map_skillItemDict_codec);
        }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize()
      {
        int size = 0;
        // The 1 counts the one-byte tag. A value of 300 takes 2 varint bytes, so it adds 3.
        // Negative int32 values are sign-extended and take 10 bytes.
        if (ScoreRaceWinFirstCount != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceWinFirstCount);
        }
        if (ScoreRaceWinStreakMaxCount != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceWinStreakMaxCount);
        }
        if (ScoreRaceMaxRankScore != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceMaxRankScore);
        }
        // Map sizes already include each entry's tag and length prefix, so no tag byte is added
        // here. Any change to this method must mirror WriteTo.
        size += scoreRaceRankMap_.CalculateSize(_map_scoreRaceRankMap_codec);
        size += jianghuFightMapWin_.CalculateSize(_map_jianghuFightMapWin_codec);
        size += jianghuFightMapLose_.CalculateSize(_map_jianghuFightMapLose_codec);
        size += skillItemDict_.CalculateSize(_map_skillItemDict_codec);
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input)
      {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop. Merging adds to the
        // current state without clearing it: a scalar seen again overwrites the old value, and
        // maps gain entries.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            // Unknown tags are skipped and not stored. This includes a known field number sent
            // with a different wire type, since the switch matches the whole tag.
            default:
              input.SkipLastField();
              break;
            case 8: {
              ScoreRaceWinFirstCount = input.ReadInt32();
              break;
            }
            case 16: {
              ScoreRaceWinStreakMaxCount = input.ReadInt32();
              break;
            }
            case 24: {
              ScoreRaceMaxRankScore = input.ReadInt32();
              break;
            }
            case 34: {
              scoreRaceRankMap_.AddEntriesFrom(input, _map_scoreRaceRankMap_codec);
              break;
            }
            case 42: {
              jianghuFightMapWin_.AddEntriesFrom(input, _map_jianghuFightMapWin_codec);
              break;
            }
            case 50: {
              jianghuFightMapLose_.AddEntriesFrom(input, _map_jianghuFightMapLose_codec);
              break;
            }
            // 802 is matched as one value because ReadTag decodes the two-byte varint into a
            // single uint.
            case 802: {
              skillItemDict_.AddEntriesFrom(input, _map_skillItemDict_codec);
              break;
            }
          }
        }
      }

    }

}
