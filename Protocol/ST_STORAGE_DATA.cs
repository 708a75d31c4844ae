/*
 * Defines two protobuf message classes for a stored snapshot and hand-codes their wire format. The
 * top-level message holds a season start tick, several lists of 64-bit values, int-keyed maps of
 * nested messages, and a list of email items. The second class supplies the map values for
 * FightDataAnalyzeData and holds three int-to-int maps and three int counters. Both classes run
 * the same cycle: CalculateSize predicts the byte count, WriteTo emits fields in ascending field
 * number, and MergeFrom reads tags until end of input and routes each one to its field. MergeFrom
 * adds to whatever the instance already holds.
 */
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol
{
    /// <summary>
    /// Wire tags in this class are field number times eight plus the wire type. Field numbers jump
    /// from 1 to 11, so tags run 8, then 88 through 162.
    /// </summary>
    public sealed class ST_STORAGE_DATA : pb::IMessage {
        /// <summary>
        /// Parsing through this parser builds a fresh empty instance from the factory and merges
        /// the input into it, so parsed data never mixes with an existing object.
        /// </summary>
        private static readonly pb::MessageParser<ST_STORAGE_DATA> _parser = new pb::MessageParser<ST_STORAGE_DATA>(() => new ST_STORAGE_DATA());
        public const int SeasonStartTickTimeFieldNumber = 1;
        /// <summary>
        /// Zero doubles as "absent": WriteTo and CalculateSize skip it, so a stored 0 and an unset
        /// value read back the same.
        /// </summary>
        private long seasonStartTickTime_;
        public const int ScoreRaceRankListFieldNumber = 11;
        private readonly pbc::RepeatedField<long> scoreRaceRankList_ = new pbc::RepeatedField<long>();
        /// <summary>
        /// Tag 90 is 11*8+2 (length-delimited), so this list is written packed: one tag, a byte
        /// length, then every value as a varint.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_scoreRaceRankList_codec
            = pb::FieldCodec.ForInt64(90);
        public const int WinningStreakRankListFieldNumber = 12;
        private readonly pbc::RepeatedField<long> winningStreakRankList_ = new pbc::RepeatedField<long>();
        /// <summary>
        /// Same packed layout as the field-11 list: 98 is 12*8+2. MergeFrom also accepts the
        /// unpacked form with tag 96.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_winningStreakRankList_codec
            = pb::FieldCodec.ForInt64(98);
        public const int WinFirstRankListFieldNumber = 13;
        private readonly pbc::RepeatedField<long> winFirstRankList_ = new pbc::RepeatedField<long>();
        private static readonly pb::FieldCodec<long> _repeated_winFirstRankList_codec
            = pb::FieldCodec.ForInt64(106);
        public const int JiangHuPointDataFieldNumber = 14;
        /// <summary>
        /// Map keys are unique. When MergeFrom meets the same key twice, the later entry replaces
        /// the earlier value.
        /// </summary>
        private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> jiangHuPointData_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>();
        /// <summary>
        /// Each map entry goes on the wire as its own submessage under tag 114 (14*8+2). Inside
        /// that submessage the key uses tag 8 (field 1, varint) and the value uses tag 18 (field 2,
        /// length-delimited message).
        /// </summary>
        private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec _map_jiangHuPointData_codec
            = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT.Parser), 114);
        public const int WorldTrendDataFieldNumber = 15;
        private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>();
        private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec _map_worldTrendData_codec
            = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND.Parser), 122);
        public const int JiangHuLordScoreRankListFieldNumber = 16;
        private readonly pbc::RepeatedField<long> jiangHuLordScoreRankList_ = new pbc::RepeatedField<long>();
        /// <summary>
        /// From field 16 upward the tags exceed 127 and take two varint bytes. 130 (16*8+2) is
        /// written as 0x82 0x01, and the codec counts both bytes in CalculateSize.
        /// </summary>
        private static readonly pb::FieldCodec<long> _repeated_jiangHuLordScoreRankList_codec
            = pb::FieldCodec.ForInt64(130);
        public const int JiangHuOccupyScoreRankListFieldNumber = 17;
        private readonly pbc::RepeatedField<long> jiangHuOccupyScoreRankList_ = new pbc::RepeatedField<long>();
        private static readonly pb::FieldCodec<long> _repeated_jiangHuOccupyScoreRankList_codec
            = pb::FieldCodec.ForInt64(138);
        public const int ScoreRaceRootRoleDataFieldNumber = 18;
        private readonly pbc::MapField<int, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST> scoreRaceRootRoleData_ = new pbc::MapField<int, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST>();
        /// <summary>
        /// Same entry layout as the other message-valued maps, under tag 146 (18*8+2).
        /// </summary>
        private static readonly pbc::MapField<int, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST>.Codec _map_scoreRaceRootRoleData_codec
            = new pbc::MapField<int, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST.Parser), 146);
        public const int GlobalEmailItemListFieldNumber = 19;
        private readonly pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM> globalEmailItemList_ = new pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM>();
        /// <summary>
        /// Message elements are length-delimited and can't be packed. Each email item is written
        /// with its own tag 154 (19*8+2) and length, and list order is kept.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_EMAIL_ITEM> _repeated_globalEmailItemList_codec
            = pb::FieldCodec.ForMessage(154, global::Protocol.ST_EMAIL_ITEM.Parser);
        public const int FightDataAnalyzeDataFieldNumber = 20;
        private readonly pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM> fightDataAnalyzeData_ = new pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>();
        /// <summary>
        /// Values are the ST_FIGHTDAT_ANALYZE_SKILL_ITEM messages defined below, written under
        /// entry tag 162 (20*8+2).
        /// </summary>
        private static readonly pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>.Codec _map_fightDataAnalyzeData_codec
            = new pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM.Parser), 162);

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_STORAGE_DATA> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long SeasonStartTickTime {
            get { return seasonStartTickTime_; }
            set {
                seasonStartTickTime_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> ScoreRaceRankList {
            get { return scoreRaceRankList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> WinningStreakRankList {
            get { return winningStreakRankList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> WinFirstRankList {
            get { return winFirstRankList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> JiangHuPointData {
            get { return jiangHuPointData_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> WorldTrendData {
            get { return worldTrendData_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> JiangHuLordScoreRankList {
            get { return jiangHuLordScoreRankList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<long> JiangHuOccupyScoreRankList {
            get { return jiangHuOccupyScoreRankList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, global::Protocol.ST_SCORE_RACE_ROBOT_ROLE_LIST> ScoreRaceRootRoleData {
            get { return scoreRaceRootRoleData_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM> GlobalEmailItemList {
            get { return globalEmailItemList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM> FightDataAnalyzeData {
            get { return fightDataAnalyzeData_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (SeasonStartTickTime != 0L) {
                // Tag 8 is field 1 with wire type 0 (varint).
                output.WriteRawTag(8);
                output.WriteInt64(SeasonStartTickTime);
            }
            // A packed list writes its tag and length only when it has at least one element.
            scoreRaceRankList_.WriteTo(output, _repeated_scoreRaceRankList_codec);
            winningStreakRankList_.WriteTo(output, _repeated_winningStreakRankList_codec);
            winFirstRankList_.WriteTo(output, _repeated_winFirstRankList_codec);
            jiangHuPointData_.WriteTo(output, _map_jiangHuPointData_codec);
            worldTrendData_.WriteTo(output, _map_worldTrendData_codec);
            jiangHuLordScoreRankList_.WriteTo(output, _repeated_jiangHuLordScoreRankList_codec);
            jiangHuOccupyScoreRankList_.WriteTo(output, _repeated_jiangHuOccupyScoreRankList_codec);
            scoreRaceRootRoleData_.WriteTo(output, _map_scoreRaceRootRoleData_codec);
            globalEmailItemList_.WriteTo(output, _repeated_globalEmailItemList_codec);
            fightDataAnalyzeData_.WriteTo(output, _map_fightDataAnalyzeData_codec);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (SeasonStartTickTime != 0L) {
                // The leading 1 is the tag byte, because tag 8 fits in a single varint byte.
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(SeasonStartTickTime);
            }
            size += scoreRaceRankList_.CalculateSize(_repeated_scoreRaceRankList_codec);
            size += winningStreakRankList_.CalculateSize(_repeated_winningStreakRankList_codec);
            size += winFirstRankList_.CalculateSize(_repeated_winFirstRankList_codec);
            size += jiangHuPointData_.CalculateSize(_map_jiangHuPointData_codec);
            size += worldTrendData_.CalculateSize(_map_worldTrendData_codec);
            size += jiangHuLordScoreRankList_.CalculateSize(_repeated_jiangHuLordScoreRankList_codec);
            size += jiangHuOccupyScoreRankList_.CalculateSize(_repeated_jiangHuOccupyScoreRankList_codec);
            size += scoreRaceRootRoleData_.CalculateSize(_map_scoreRaceRootRoleData_codec);
            size += globalEmailItemList_.CalculateSize(_repeated_globalEmailItemList_codec);
            size += fightDataAnalyzeData_.CalculateSize(_map_fightDataAnalyzeData_codec);
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    // Unrecognised tags are skipped and not stored anywhere, so writing the
                    // instance back out drops them.
                    input.SkipLastField();
                    break;
                case 8: {
                    SeasonStartTickTime = input.ReadInt64();
                    break;
                }
                // A list field can arrive packed (90) or as single unpacked varints (88, which is
                // 11*8+0). AddEntriesFrom reads a whole packed run or one element, depending on
                // which tag was read.
                case 90:
                case 88: {
                    scoreRaceRankList_.AddEntriesFrom(input, _repeated_scoreRaceRankList_codec);
                    break;
                }
                case 98:
                case 96: {
                    winningStreakRankList_.AddEntriesFrom(input, _repeated_winningStreakRankList_codec);
                    break;
                }
                case 106:
                case 104: {
                    winFirstRankList_.AddEntriesFrom(input, _repeated_winFirstRankList_codec);
                    break;
                }
                // Map entries are always length-delimited, so only tag 114 is handled here. A
                // different wire type for field 14 falls to the default case and is skipped.
                case 114: {
                    jiangHuPointData_.AddEntriesFrom(input, _map_jiangHuPointData_codec);
                    break;
                }
                case 122: {
                    worldTrendData_.AddEntriesFrom(input, _map_worldTrendData_codec);
                    break;
                }
                case 130:
                // Tag 128 (16*8+0) is the unpacked form of field 16, and 130 is its packed form.
                case 128: {
                    jiangHuLordScoreRankList_.AddEntriesFrom(input, _repeated_jiangHuLordScoreRankList_codec);
                    break;
                }
                case 138:
                case 136: {
                    jiangHuOccupyScoreRankList_.AddEntriesFrom(input, _repeated_jiangHuOccupyScoreRankList_codec);
                    break;
                }
                case 146: {
                    scoreRaceRootRoleData_.AddEntriesFrom(input, _map_scoreRaceRootRoleData_codec);
                    break;
                }
                case 154: {
                    // Each tag-154 occurrence adds exactly one parsed email item to the end of the
                    // list.
                    globalEmailItemList_.AddEntriesFrom(input, _repeated_globalEmailItemList_codec);
                    break;
                }
                case 162: {
                    fightDataAnalyzeData_.AddEntriesFrom(input, _map_fightDataAnalyzeData_codec);
                    break;
                }
            }
            }
        }
    }

    /// <summary>
    /// Tags 10, 18 and 26 carry the three maps (fields 1–3, length-delimited). Tags 32, 40 and 48
    /// carry the three counters (fields 4–6, varint).
    /// </summary>
    public sealed class ST_FIGHTDAT_ANALYZE_SKILL_ITEM : pb::IMessage {
        private static readonly pb::MessageParser<ST_FIGHTDAT_ANALYZE_SKILL_ITEM> _parser = new pb::MessageParser<ST_FIGHTDAT_ANALYZE_SKILL_ITEM>(() => new ST_FIGHTDAT_ANALYZE_SKILL_ITEM());
        public const int DaZhouTianSkillMapFieldNumber = 1;
        private readonly pbc::MapField<int, int> daZhouTianSkillMap_ = new pbc::MapField<int, int>();
        /// <summary>
        /// For these int-to-int maps the entry key uses tag 8 and the value uses tag 16 (field 2,
        /// varint). The entry itself goes under tag 10 (1*8+2).
        /// </summary>
        private static readonly pbc::MapField<int, int>.Codec _map_daZhouTianSkillMap_codec
            = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 10);
        public const int XiaoZhouTianSkillMapFieldNumber = 2;
        private readonly pbc::MapField<int, int> xiaoZhouTianSkillMap_ = new pbc::MapField<int, int>();
        private static readonly pbc::MapField<int, int>.Codec _map_xiaoZhouTianSkillMap_codec
            = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 18);
        public const int DanTianSkillMapFieldNumber = 3;
        private readonly pbc::MapField<int, int> danTianSkillMap_ = new pbc::MapField<int, int>();
        private static readonly pbc::MapField<int, int>.Codec _map_danTianSkillMap_codec
            = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 26);
        public const int PlaceDaZhouTianCountFieldNumber = 4;
        /// <summary>
        /// Like every scalar here, a zero counter is left off the wire, and reading it back yields
        /// 0.
        /// </summary>
        private int placeDaZhouTianCount_;
        public const int PlaceXiaoZhouTianCountFieldNumber = 5;
        private int placeXiaoZhouTianCount_;
        public const int PlaceDanTianCountFieldNumber = 6;
        private int placeDanTianCount_;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_FIGHTDAT_ANALYZE_SKILL_ITEM> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, int> DaZhouTianSkillMap {
            get { return daZhouTianSkillMap_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, int> XiaoZhouTianSkillMap {
            get { return xiaoZhouTianSkillMap_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, int> DanTianSkillMap {
            get { return danTianSkillMap_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PlaceDaZhouTianCount {
            get { return placeDaZhouTianCount_; }
            set {
                placeDaZhouTianCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PlaceXiaoZhouTianCount {
            get { return placeXiaoZhouTianCount_; }
            set {
                placeXiaoZhouTianCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PlaceDanTianCount {
            get { return placeDanTianCount_; }
            set {
                placeDanTianCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            daZhouTianSkillMap_.WriteTo(output, _map_daZhouTianSkillMap_codec);
            xiaoZhouTianSkillMap_.WriteTo(output, _map_xiaoZhouTianSkillMap_codec);
            danTianSkillMap_.WriteTo(output, _map_danTianSkillMap_codec);
            if (PlaceDaZhouTianCount != 0) {
                // 32 is 4*8+0, a varint field.
                output.WriteRawTag(32);
                output.WriteInt32(PlaceDaZhouTianCount);
            }
            if (PlaceXiaoZhouTianCount != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(PlaceXiaoZhouTianCount);
            }
            if (PlaceDanTianCount != 0) {
                output.WriteRawTag(48);
                output.WriteInt32(PlaceDanTianCount);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += daZhouTianSkillMap_.CalculateSize(_map_daZhouTianSkillMap_codec);
            size += xiaoZhouTianSkillMap_.CalculateSize(_map_xiaoZhouTianSkillMap_codec);
            size += danTianSkillMap_.CalculateSize(_map_danTianSkillMap_codec);
            if (PlaceDaZhouTianCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlaceDaZhouTianCount);
            }
            if (PlaceXiaoZhouTianCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlaceXiaoZhouTianCount);
            }
            if (PlaceDanTianCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlaceDanTianCount);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                default:
                    input.SkipLastField();
                    break;
                case 10: {
                    daZhouTianSkillMap_.AddEntriesFrom(input, _map_daZhouTianSkillMap_codec);
                    break;
                }
                case 18: {
                    xiaoZhouTianSkillMap_.AddEntriesFrom(input, _map_xiaoZhouTianSkillMap_codec);
                    break;
                }
                case 26: {
                    danTianSkillMap_.AddEntriesFrom(input, _map_danTianSkillMap_codec);
                    break;
                }
                case 32: {
                    // If the tag appears more than once, the last value read wins.
                    PlaceDaZhouTianCount = input.ReadInt32();
                    break;
                }
                case 40: {
                    PlaceXiaoZhouTianCount = input.ReadInt32();
                    break;
                }
                case 48: {
                    PlaceDanTianCount = input.ReadInt32();
                    break;
                }
            }
            }
        }
    }
}
