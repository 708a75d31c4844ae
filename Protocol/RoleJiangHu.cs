/*
 * Protobuf message classes that carry a role's daily tasks, an adventure counter, a larger role
 * record with two nested skill records, per-hero maps and lists, a point entry and a cached lord
 * position. Each class keeps its values in private fields behind properties and implements the
 * same three steps of the Google.Protobuf runtime. CalculateSize predicts the byte count, WriteTo
 * emits the fields in ascending field-number order, and MergeFrom reads tags until the stream ends
 * and routes each one to its field. Each static Parser builds an empty instance and fills it
 * through MergeFrom, so a parsed object depends on that method alone.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
    /// <summary>
    /// Holds a map of task items keyed by int, an int total, and a list of int reward entries; it
    /// is encoded as fields 1, 2 and 3 in that order.
    /// </summary>
    public sealed class ST_DAILY_TASK_INFO : pb::IMessage {
        /// <summary>Field number for the "DailyTaskMap" field.</summary>
        public const int DailyTaskMapFieldNumber = 1;
        /// <summary>
        /// The map is readonly and exposed without a setter, so callers change its contents in
        /// place rather than replacing it; parsing adds into this same instance.
        /// </summary>
        private readonly pbc::MapField<int, global::Protocol.ST_DAILY_TASK_ITEM> dailyTaskMap_ = new pbc::MapField<int, global::Protocol.ST_DAILY_TASK_ITEM>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, global::Protocol.ST_DAILY_TASK_ITEM> DailyTaskMap {
            get { return dailyTaskMap_; }
        }

        /// <summary>Field number for the "TotalScore" field.</summary>
        public const int TotalScoreFieldNumber = 2;
        /// <summary>
        /// Written only when non-zero, so a zero total and an absent total decode to the same
        /// value.
        /// </summary>
        private int totalScore_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int TotalScore {
            get { return totalScore_; }
            set {
                totalScore_ = value;
            }
        }

        /// <summary>Field number for the "AccpetRewardList" field.</summary>
        public const int AccpetRewardListFieldNumber = 3;
        /// <summary>
        /// Parsed entries are appended, so merging into an object that already has entries extends
        /// the list rather than replacing it.
        /// </summary>
        private readonly pbc::RepeatedField<int> accpetRewardList_ = new pbc::RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<int> AccpetRewardList {
            get { return accpetRewardList_; }
        }

        /// <summary>
        /// Serializes in field order: map entries, then the total, then the list; this order must
        /// stay in step with CalculateSize, which callers use to size the output before writing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Each map entry goes out as its own tag-10 record holding a key and a message value,
            // using the codec declared below; an empty map writes nothing.
            dailyTaskMap_.WriteTo(output, _map_dailyTaskMap_codec);
            // Default values are skipped as proto3 requires, so a message with an empty map, zero
            // total and empty list serializes to zero bytes.
            if (TotalScore != 0) {
                // Tag 16 is field 2 shifted left by three, with wire type 0 (varint) in the low
                // bits.
                output.WriteRawTag(16);
                output.WriteInt32(TotalScore);
            }
            // The codec's tag 26 is field 3 with wire type 2, so the whole list is written as one
            // packed, length-prefixed block; an empty list writes nothing.
            accpetRewardList_.WriteTo(output, _repeated_accpetRewardList_codec);
        }

        /// <summary>
        /// Sums the same pieces WriteTo emits, so the two methods must change together; for
        /// example, a total of 300 encodes as a two-byte varint, adding 1 + 2 = 3 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            size += dailyTaskMap_.CalculateSize(_map_dailyTaskMap_codec);
            if (TotalScore != 0) {
                // The 1 is the single tag byte, since field numbers up to 15 fit a one-byte tag; a
                // negative total costs 1 + 10 = 11 bytes because negative int32 values are
                // sign-extended to ten varint bytes.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalScore);
            }
            size += accpetRewardList_.CalculateSize(_repeated_accpetRewardList_codec);
            return size;
        }

        /// <summary>
        /// Reads tag after tag until ReadTag returns 0 at the end of the input, so empty input
        /// leaves every field at its default; fields that appear more than once overwrite scalars
        /// and append to collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    // Unknown tags are skipped rather than rejected, so data containing fields
                    // this class does not know still parses; the skipped values are not kept.
                    default:
                        input.SkipLastField();
                        break;
                    case 10: {
                        // Each tag-10 record holds one key/value entry; when a key repeats, the
                        // later entry replaces the earlier one in the map.
                        dailyTaskMap_.AddEntriesFrom(input, _map_dailyTaskMap_codec);
                        break;
                    }
                    case 16: {
                        TotalScore = input.ReadInt32();
                        break;
                    }
                    // Tag 26 is the packed form and tag 24 (field 3, varint) the unpacked form;
                    // both go to AddEntriesFrom, which reads either, so senders using either
                    // encoding are accepted.
                    case 26:
                    case 24: {
                        accpetRewardList_.AddEntriesFrom(input, _repeated_accpetRewardList_codec);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The factory creates a fresh empty instance for each parse, so parsed messages never
        /// share state with one another.
        /// </summary>
        private static readonly pb::MessageParser<ST_DAILY_TASK_INFO> _parser = new pb::MessageParser<ST_DAILY_TASK_INFO>(() => new ST_DAILY_TASK_INFO());
        /// <summary>
        /// Map entries use key tag 8 (field 1, varint) and value tag 18 (field 2, length-delimited
        /// message parsed with ST_DAILY_TASK_ITEM.Parser), and the outer tag 10 wraps each entry.
        /// </summary>
        private static readonly pbc::MapField<int, global::Protocol.ST_DAILY_TASK_ITEM>.Codec _map_dailyTaskMap_codec = new pbc::MapField<int, global::Protocol.ST_DAILY_TASK_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_DAILY_TASK_ITEM.Parser), 10);
        /// <summary>
        /// Tag 26 selects the packed, length-delimited encoding for writing; MergeFrom also accepts
        /// tag 24.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_accpetRewardList_codec
            = pb::FieldCodec.ForInt32(26);
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_DAILY_TASK_INFO> Parser { get { return _parser; } }
        public ST_DAILY_TASK_INFO() {
        }
    }

    /// <summary>
    /// One task entry with an int count, two flags and an int completion count, used as the value
    /// type of the map in ST_DAILY_TASK_INFO.
    /// </summary>
    public sealed class ST_DAILY_TASK_ITEM : pb::IMessage {
        /// <summary>Field number for the "Count" field.</summary>
        public const int CountFieldNumber = 1;
        private int count_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Count {
            get { return count_; }
            set {
                count_ = value;
            }
        }

        /// <summary>Field number for the "IsComplete" field.</summary>
        public const int IsCompleteFieldNumber = 2;
        private bool isComplete_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsComplete {
            get { return isComplete_; }
            set {
                isComplete_ = value;
            }
        }

        /// <summary>Field number for the "IsAccept" field.</summary>
        public const int IsAcceptFieldNumber = 3;
        private bool isAccept_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsAccept {
            get { return isAccept_; }
            set {
                isAccept_ = value;
            }
        }

        /// <summary>Field number for the "CompleteCount" field.</summary>
        public const int CompleteCountFieldNumber = 4;
        private int completeCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CompleteCount {
            get { return completeCount_; }
            set {
                completeCount_ = value;
            }
        }

        /// <summary>
        /// Writes the four fields as varints with tags 8, 16, 24 and 32, the field numbers 1 to 4
        /// shifted left by three; zero counts and false flags are left out.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (Count != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(Count);
            }
            if (IsComplete != false) {
                output.WriteRawTag(16);
                output.WriteBool(IsComplete);
            }
            if (IsAccept != false) {
                output.WriteRawTag(24);
                output.WriteBool(IsAccept);
            }
            if (CompleteCount != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(CompleteCount);
            }
        }

        /// <summary>
        /// Each true flag costs exactly two bytes, one for the tag and one for the varint value 1,
        /// so no size computation is needed for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Count != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Count);
            }
            if (IsComplete != false) {
                size += 1 + 1;
            }
            if (IsAccept != false) {
                size += 1 + 1;
            }
            if (CompleteCount != 0) {
                // For example, a completion count of 5 adds 1 + 1 = 2 bytes, and a count of 200
                // adds 1 + 2 = 3 because values of 128 and above need a second varint byte.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(CompleteCount);
            }
            return size;
        }

        /// <summary>
        /// Reads each of the four varint tags into its property; a later occurrence of the same tag
        /// overwrites the earlier value, and unknown tags are skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        Count = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        IsComplete = input.ReadBool();
                        break;
                    }
                    case 24: {
                        IsAccept = input.ReadBool();
                        break;
                    }
                    case 32: {
                        CompleteCount = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<ST_DAILY_TASK_ITEM> _parser = new pb::MessageParser<ST_DAILY_TASK_ITEM>(() => new ST_DAILY_TASK_ITEM());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_DAILY_TASK_ITEM> Parser { get { return _parser; } }
        public ST_DAILY_TASK_ITEM() {
        }
    }

    /// <summary>
    /// Carries a single int, RisidueCount, as field 1; when it is zero the encoded message is
    /// empty.
    /// </summary>
    public sealed class ST_JIANGHU_ADVENTURE_INFO : pb::IMessage {
        /// <summary>Field number for the "RisidueCount" field.</summary>
        public const int RisidueCountFieldNumber = 1;
        private int risidueCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int RisidueCount {
            get { return risidueCount_; }
            set {
                risidueCount_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Tag 8 is field 1 with varint wire type; for example, a value of 3 encodes as the two
            // bytes 8 and 3.
            if (RisidueCount != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(RisidueCount);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (RisidueCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(RisidueCount);
            }
            return size;
        }

        /// <summary>
        /// Only tag 8 is recognized; other tags are skipped, and with empty input the count stays
        /// 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        RisidueCount = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<ST_JIANGHU_ADVENTURE_INFO> _parser = new pb::MessageParser<ST_JIANGHU_ADVENTURE_INFO>(() => new ST_JIANGHU_ADVENTURE_INFO());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_JIANGHU_ADVENTURE_INFO> Parser { get { return _parser; } }
        public ST_JIANGHU_ADVENTURE_INFO() {
        }
    }

    /// <summary>
    /// The widest record here: an int64, two nested skill records, an int count, an int-to-int map,
    /// two repeated fields, two ints, a bool list and a final int, numbered 1 to 10.
    /// </summary>
    public sealed class ST_ROLE_JIANGHU_INFO : pb::IMessage {
        /// <summary>Field number for the "PreStrengthRecoverTime" field.</summary>
        public const int PreStrengthRecoverTimeFieldNumber = 1;
        /// <summary>
        /// Encoded as a varint with tag 8; the code attaches no unit to the value.
        /// </summary>
        private long preStrengthRecoverTime_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long PreStrengthRecoverTime {
            get { return preStrengthRecoverTime_; }
            set {
                preStrengthRecoverTime_ = value;
            }
        }

        /// <summary>Field number for the "ShowskillInfo" field.</summary>
        public const int ShowskillInfoFieldNumber = 2;
        /// <summary>
        /// The nested messages stay null until they are assigned or parsed, and a null one is left
        /// out of the output instead of being written as an empty record.
        /// </summary>
        private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO showskillInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO ShowskillInfo {
            get { return showskillInfo_; }
            set {
                showskillInfo_ = value;
            }
        }

        /// <summary>Field number for the "BorrowskillInfo" field.</summary>
        public const int BorrowskillInfoFieldNumber = 3;
        private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO borrowskillInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO BorrowskillInfo {
            get { return borrowskillInfo_; }
            set {
                borrowskillInfo_ = value;
            }
        }

        /// <summary>Field number for the "BorrowskillCount" field.</summary>
        public const int BorrowskillCountFieldNumber = 4;
        private int borrowskillCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int BorrowskillCount {
            get { return borrowskillCount_; }
            set {
                borrowskillCount_ = value;
            }
        }

        /// <summary>Field number for the "HeroHPMap" field.</summary>
        public const int HeroHPMapFieldNumber = 5;
        /// <summary>
        /// An int-to-int map encoded under field 5; the key is field 1 and the value field 2 inside
        /// each entry, as the codec at the bottom of the class declares.
        /// </summary>
        private readonly pbc::MapField<int, int> heroHPMap_ = new pbc::MapField<int, int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::MapField<int, int> HeroHPMap {
            get { return heroHPMap_; }
        }

        /// <summary>Field number for the "JiangHuHeroSoft" field.</summary>
        public const int JiangHuHeroSoftFieldNumber = 6;
        private readonly pbc::RepeatedField<int> jiangHuHeroSoft_ = new pbc::RepeatedField<int>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<int> JiangHuHeroSoft {
            get { return jiangHuHeroSoft_; }
        }

        /// <summary>Field number for the "AuraExp" field.</summary>
        public const int AuraExpFieldNumber = 7;
        private int auraExp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AuraExp {
            get { return auraExp_; }
            set {
                auraExp_ = value;
            }
        }

        /// <summary>Field number for the "AuraLevel" field.</summary>
        public const int AuraLevelFieldNumber = 8;
        private int auraLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AuraLevel {
            get { return auraLevel_; }
            set {
                auraLevel_ = value;
            }
        }

        /// <summary>Field number for the "SignInDayList" field.</summary>
        public const int SignInDayListFieldNumber = 9;
        /// <summary>
        /// Bools are packed one byte each, so for example a list of seven entries costs 1 tag byte
        /// + 1 length byte + 7 data bytes = 9 bytes.
        /// </summary>
        private readonly pbc::RepeatedField<bool> signInDayList_ = new pbc::RepeatedField<bool>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public pbc::RepeatedField<bool> SignInDayList {
            get { return signInDayList_; }
        }

        /// <summary>Field number for the "BuyStrengthCount" field.</summary>
        public const int BuyStrengthCountFieldNumber = 10;
        private int buyStrengthCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int BuyStrengthCount {
            get { return buyStrengthCount_; }
            set {
                buyStrengthCount_ = value;
            }
        }

        /// <summary>
        /// Emits the ten fields in ascending field-number order; the map and list fields write
        /// nothing when empty, and scalars are skipped at their default values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (PreStrengthRecoverTime != 0L) {
                output.WriteRawTag(8);
                output.WriteInt64(PreStrengthRecoverTime);
            }
            // Checks the backing field rather than a has-flag: any non-null nested record is
            // written, even one whose own fields are all default, and then it takes just its tag
            // and a zero length.
            if (showskillInfo_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(ShowskillInfo);
            }
            if (borrowskillInfo_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(BorrowskillInfo);
            }
            if (BorrowskillCount != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(BorrowskillCount);
            }
            // The map and the int list sit between fields 4 and 7 on the wire, so their position
            // in this method follows the field numbers.
            heroHPMap_.WriteTo(output, _map_heroHPMap_codec);
            jiangHuHeroSoft_.WriteTo(output, _repeated_jiangHuHeroSoft_codec);
            if (AuraExp != 0) {
                output.WriteRawTag(56);
                output.WriteInt32(AuraExp);
            }
            if (AuraLevel != 0) {
                output.WriteRawTag(64);
                output.WriteInt32(AuraLevel);
            }
            signInDayList_.WriteTo(output, _repeated_signInDayList_codec);
            // Tag 80 is field 10 shifted left by three; at 80 it is still below 128, so it fits
            // one byte like every other tag in this class.
            if (BuyStrengthCount != 0) {
                output.WriteRawTag(80);
                output.WriteInt32(BuyStrengthCount);
            }
        }

        /// <summary>
        /// Mirrors WriteTo piece by piece; any field added to one method without the other makes
        /// the size predicted for a buffer differ from the bytes written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (PreStrengthRecoverTime != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(PreStrengthRecoverTime);
            }
            if (showskillInfo_ != null) {
                // ComputeMessageSize counts the nested record's length prefix plus its body, and
                // the leading 1 is the tag byte, so an empty nested record costs 1 + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShowskillInfo);
            }
            if (borrowskillInfo_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(BorrowskillInfo);
            }
            if (BorrowskillCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BorrowskillCount);
            }
            size += heroHPMap_.CalculateSize(_map_heroHPMap_codec);
            size += jiangHuHeroSoft_.CalculateSize(_repeated_jiangHuHeroSoft_codec);
            if (AuraExp != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AuraExp);
            }
            if (AuraLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AuraLevel);
            }
            size += signInDayList_.CalculateSize(_repeated_signInDayList_codec);
            if (BuyStrengthCount != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(BuyStrengthCount);
            }
            return size;
        }

        /// <summary>
        /// Dispatches each tag to its field; nested records, maps and lists merge with whatever the
        /// object already holds, while scalars take the last value read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        PreStrengthRecoverTime = input.ReadInt64();
                        break;
                    }
                    case 18: {
                        // If the record is already present, ReadMessage merges into that existing
                        // instance, so two occurrences of tag 18 combine their fields rather than
                        // the second replacing the first.
                        if (showskillInfo_ == null) {
                            showskillInfo_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
                        }
                        input.ReadMessage(showskillInfo_);
                        break;
                    }
                    case 26: {
                        // Same merge-on-repeat rule as the record above, applied to field 3 with
                        // tag 26.
                        if (borrowskillInfo_ == null) {
                            borrowskillInfo_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
                        }
                        input.ReadMessage(borrowskillInfo_);
                        break;
                    }
                    case 32: {
                        BorrowskillCount = input.ReadInt32();
                        break;
                    }
                    // Tag 42 is field 5, length-delimited, and each occurrence carries one map
                    // entry; a repeated key keeps the last value read.
                    case 42: {
                        heroHPMap_.AddEntriesFrom(input, _map_heroHPMap_codec);
                        break;
                    }
                    // 50 is the packed and 48 the unpacked form of field 6; both are read into the
                    // same list.
                    case 50:
                    case 48: {
                        jiangHuHeroSoft_.AddEntriesFrom(input, _repeated_jiangHuHeroSoft_codec);
                        break;
                    }
                    case 56: {
                        AuraExp = input.ReadInt32();
                        break;
                    }
                    case 64: {
                        AuraLevel = input.ReadInt32();
                        break;
                    }
                    // 74 is the packed and 72 the unpacked form of field 9, so bool lists from
                    // either encoding parse the same way.
                    case 74:
                    case 72: {
                        signInDayList_.AddEntriesFrom(input, _repeated_signInDayList_codec);
                        break;
                    }
                    // Tag 80 is field 10, varint; being the last case shown, it is read like any
                    // other scalar field, with the last value winning.
                    case 80: {
                        BuyStrengthCount = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<ST_ROLE_JIANGHU_INFO> _parser = new pb::MessageParser<ST_ROLE_JIANGHU_INFO>(() => new ST_ROLE_JIANGHU_INFO());
        /// <summary>
        /// Map entries use key tag 8 and value tag 16, both plain varint ints, wrapped by the outer
        /// tag 42.
        /// </summary>
        private static readonly pbc::MapField<int, int>.Codec _map_heroHPMap_codec = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 42);
        /// <summary>
        /// Tag 50 (field 6, wire type 2) makes the int list write in packed form.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_jiangHuHeroSoft_codec
            = pb::FieldCodec.ForInt32(50);
        /// <summary>
        /// Tag 74 (field 9, wire type 2) makes the bool list write in packed form.
        /// </summary>
        private static readonly pb::FieldCodec<bool> _repeated_signInDayList_codec
            = pb::FieldCodec.ForBool(74);
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_ROLE_JIANGHU_INFO> Parser { get { return _parser; } }
        public ST_ROLE_JIANGHU_INFO() {
        }
    }

    /// <summary>
    /// A short record of a name, an int64 RoleID and three ints, used for both the ShowskillInfo
    /// and BorrowskillInfo fields of ST_ROLE_JIANGHU_INFO.
    /// </summary>
    public sealed class ST_ROLE_JIANGHU_SHOWSKILL_INFO : pb::IMessage {
        /// <summary>Field number for the "Name" field.</summary>
        public const int NameFieldNumber = 1;
        /// <summary>
        /// Starts as an empty string, so the Length checks below never see null; together with the
        /// setter's guard, the name is never null.
        /// </summary>
        private string name_ = "";
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public string Name {
            get { return name_; }
            set {
                // CheckNotNull throws ArgumentNullException on null, so clearing the name means
                // assigning an empty string, which then drops the field from the output.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "RoleID" field.</summary>
        public const int RoleIDFieldNumber = 2;
        private long roleID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public long RoleID {
            get { return roleID_; }
            set {
                roleID_ = value;
            }
        }

        /// <summary>Field number for the "ConfigID" field.</summary>
        public const int ConfigIDFieldNumber = 3;
        private int configID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ConfigID {
            get { return configID_; }
            set {
                configID_ = value;
            }
        }

        /// <summary>Field number for the "Stage" field.</summary>
        public const int StageFieldNumber = 4;
        private int stage_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Stage {
            get { return stage_; }
            set {
                stage_ = value;
            }
        }

        /// <summary>Field number for the "Level" field.</summary>
        public const int LevelFieldNumber = 5;
        private int level_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Level {
            get { return level_; }
            set {
                level_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // Strings are written as tag 10 followed by a length-prefixed UTF-8 body; an empty
            // name writes nothing.
            if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (RoleID != 0L) {
                output.WriteRawTag(16);
                output.WriteInt64(RoleID);
            }
            if (ConfigID != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(ConfigID);
            }
            if (Stage != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Stage);
            }
            if (Level != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(Level);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix,
                // not the character count, so non-ASCII names take more than one byte per
                // character.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (RoleID != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
            }
            if (ConfigID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
            }
            if (Stage != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stage);
            }
            if (Level != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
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
                        // ReadString decodes the length-prefixed UTF-8 bytes and assigns through
                        // the setter; a later tag 10 replaces the earlier name.
                        Name = input.ReadString();
                        break;
                    }
                    case 16: {
                        RoleID = input.ReadInt64();
                        break;
                    }
                    case 24: {
                        ConfigID = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Stage = input.ReadInt32();
                        break;
                    }
                    case 40: {
                        Level = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<ST_ROLE_JIANGHU_SHOWSKILL_INFO> _parser = new pb::MessageParser<ST_ROLE_JIANGHU_SHOWSKILL_INFO>(() => new ST_ROLE_JIANGHU_SHOWSKILL_INFO());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_ROLE_JIANGHU_SHOWSKILL_INFO> Parser { get { return _parser; } }
        public ST_ROLE_JIANGHU_SHOWSKILL_INFO() {
        }
    }

    /// <summary>
    /// A single point entry with two flags and two ints, numbered 1 to 4, all varint-encoded.
    /// </summary>
    public sealed class ST_ROLE_JIANGHU_POINT_ITEM : pb::IMessage {
        /// <summary>Field number for the "IsOccupy" field.</summary>
        public const int IsOccupyFieldNumber = 1;
        private bool isOccupy_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsOccupy {
            get { return isOccupy_; }
            set {
                isOccupy_ = value;
            }
        }

        /// <summary>Field number for the "OccupyLevel" field.</summary>
        public const int OccupyLevelFieldNumber = 2;
        private int occupyLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int OccupyLevel {
            get { return occupyLevel_; }
            set {
                occupyLevel_ = value;
            }
        }

        /// <summary>Field number for the "IsPasDifficulty" field.</summary>
        public const int IsPasDifficultyFieldNumber = 3;
        private bool isPasDifficulty_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsPasDifficulty {
            get { return isPasDifficulty_; }
            set {
                isPasDifficulty_ = value;
            }
        }

        /// <summary>Field number for the "Adventure" field.</summary>
        public const int AdventureFieldNumber = 4;
        private int adventure_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Adventure {
            get { return adventure_; }
            set {
                adventure_ = value;
            }
        }

        /// <summary>
        /// Writes flags with tags 8 and 24 and ints with tags 16 and 32; false and zero values are
        /// skipped, so an all-default entry writes no bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (IsOccupy != false) {
                output.WriteRawTag(8);
                output.WriteBool(IsOccupy);
            }
            if (OccupyLevel != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(OccupyLevel);
            }
            if (IsPasDifficulty != false) {
                output.WriteRawTag(24);
                output.WriteBool(IsPasDifficulty);
            }
            if (Adventure != 0) {
                output.WriteRawTag(32);
                output.WriteInt32(Adventure);
            }
        }

        /// <summary>
        /// Each true flag adds a fixed 2 bytes; for example IsOccupy true with OccupyLevel 10 gives
        /// 2 + (1 + 1) = 4 bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (IsOccupy != false) {
                size += 1 + 1;
            }
            if (OccupyLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(OccupyLevel);
            }
            if (IsPasDifficulty != false) {
                size += 1 + 1;
            }
            if (Adventure != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Adventure);
            }
            return size;
        }

        /// <summary>
        /// Maps tags 8, 16, 24 and 32 to the four fields in order, skipping anything else; a
        /// repeated tag overwrites the earlier value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        IsOccupy = input.ReadBool();
                        break;
                    }
                    case 16: {
                        OccupyLevel = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        IsPasDifficulty = input.ReadBool();
                        break;
                    }
                    case 32: {
                        Adventure = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<ST_ROLE_JIANGHU_POINT_ITEM> _parser = new pb::MessageParser<ST_ROLE_JIANGHU_POINT_ITEM>(() => new ST_ROLE_JIANGHU_POINT_ITEM());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_ROLE_JIANGHU_POINT_ITEM> Parser { get { return _parser; } }
        public ST_ROLE_JIANGHU_POINT_ITEM() {
        }
    }

    /// <summary>
    /// Three ints recording a point, a layer and an index as fields 1 to 3; a zero in any of them
    /// is not written and decodes back as zero.
    /// </summary>
    public sealed class ST_ROLE_JIANGHU_LORD_ITEM_CACHE : pb::IMessage {
        /// <summary>Field number for the "PointID" field.</summary>
        public const int PointIDFieldNumber = 1;
        private int pointID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int PointID {
            get { return pointID_; }
            set {
                pointID_ = value;
            }
        }

        /// <summary>Field number for the "LordLayer" field.</summary>
        public const int LordLayerFieldNumber = 2;
        private int lordLayer_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int LordLayer {
            get { return lordLayer_; }
            set {
                lordLayer_ = value;
            }
        }

        /// <summary>Field number for the "LordIndex" field.</summary>
        public const int LordIndexFieldNumber = 3;
        private int lordIndex_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int LordIndex {
            get { return lordIndex_; }
            set {
                lordIndex_ = value;
            }
        }

        /// <summary>
        /// Writes only the non-zero ints, with tags 8, 16 and 24 in field order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            if (PointID != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(PointID);
            }
            if (LordLayer != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(LordLayer);
            }
            if (LordIndex != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(LordIndex);
            }
        }

        /// <summary>
        /// For example PointID 1, LordLayer 0 and LordIndex 130 size to (1 + 1) + 0 + (1 + 2) = 5
        /// bytes, since 130 needs a two-byte varint.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (PointID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointID);
            }
            if (LordLayer != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
            }
            if (LordIndex != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
            }
            return size;
        }

        /// <summary>
        /// Reads the three varint tags into their properties; input that lacks a field leaves that
        /// property at 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        input.SkipLastField();
                        break;
                    case 8: {
                        PointID = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        LordLayer = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        LordIndex = input.ReadInt32();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The factory gives each parse a new instance, so a caller can keep or change one result
        /// without affecting another.
        /// </summary>
        private static readonly pb::MessageParser<ST_ROLE_JIANGHU_LORD_ITEM_CACHE> _parser = new pb::MessageParser<ST_ROLE_JIANGHU_LORD_ITEM_CACHE>(() => new ST_ROLE_JIANGHU_LORD_ITEM_CACHE());
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_ROLE_JIANGHU_LORD_ITEM_CACHE> Parser { get { return _parser; } }
        public ST_ROLE_JIANGHU_LORD_ITEM_CACHE() {
        }
    }
}
