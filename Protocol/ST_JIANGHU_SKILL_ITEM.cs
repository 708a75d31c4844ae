/*
 * Defines two protocol buffer messages, each holding five scalar fields, with serialization
 * written out by hand against Google.Protobuf's coded streams. WriteTo emits each field that is
 * not at its default as a one-byte tag followed by a varint, in field-number order. CalculateSize
 * must predict exactly those bytes, so its conditions and WriteTo's have to stay in step.
 * MergeFrom reads tags until the input ends, assigning known fields and skipping the rest, and the
 * static Parser builds a fresh instance to read into. The two messages share no state beyond their
 * own fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace Protocol {

    /// <summary>
    /// Carries five int32 values that all default to zero. A zero value is left off the wire
    /// entirely, so a receiver cannot tell an explicit zero from an absent field.
    /// </summary>
    public sealed class ST_JIANGHU_SKILL_ITEM : pb::IMessage {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_JIANGHU_SKILL_ITEM> Parser { get { return _parser; } }
        /// <summary>
        /// The factory lambda gives the parser a new, empty instance for each parse, and MergeFrom
        /// then fills it from the input.
        /// </summary>
        private static readonly pb::MessageParser<ST_JIANGHU_SKILL_ITEM> _parser = new pb::MessageParser<ST_JIANGHU_SKILL_ITEM>(() => new ST_JIANGHU_SKILL_ITEM());
        /// <summary>
        /// Field numbers are part of the wire contract. The tags in WriteTo and MergeFrom are this
        /// number shifted left by three with wire type 0 (varint), so field 1 gives tag 8 and field
        /// 5 gives tag 40. Changing a constant alone does not change those hard-coded tags.
        /// </summary>
        public const int GridPosFieldNumber = 1;
        private int gridPos_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int GridPos {
            get { return gridPos_; }
            set {
                gridPos_ = value;
            }
        }

        public const int ConfigIDFieldNumber = 2;
        private int configID_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int ConfigID {
            get { return configID_; }
            set {
                configID_ = value;
            }
        }

        public const int StarLevelFieldNumber = 3;
        private int starLevel_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int StarLevel {
            get { return starLevel_; }
            set {
                starLevel_ = value;
            }
        }

        public const int StageFieldNumber = 4;
        private int stage_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int Stage {
            get { return stage_; }
            set {
                stage_ = value;
            }
        }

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
            // Zero is the default and is skipped, and CalculateSize tests the same condition so
            // that its byte count matches what is written.
            if (GridPos != 0) {
                // WriteRawTag writes the precomputed tag. Every tag used here is below 128, so
                // each fits in a single varint byte.
                output.WriteRawTag(8);
                output.WriteInt32(GridPos);
            }
            if (ConfigID != 0) {
                output.WriteRawTag(16);
                output.WriteInt32(ConfigID);
            }
            if (StarLevel != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(StarLevel);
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
            if (GridPos != 0) {
                // The leading 1 is the single tag byte, and ComputeInt32Size gives the varint
                // length. For example, 300 takes 2 bytes, so the field costs 3. A negative value
                // is sign-extended to 64 bits and takes 10 bytes, so it costs 11.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(GridPos);
            }
            if (ConfigID != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
            }
            if (StarLevel != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarLevel);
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
            // ReadTag returns 0 at the end of the input, which ends the loop. Fields absent from
            // the input keep whatever value the instance already had, and a repeated tag
            // overwrites the earlier value.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown field numbers land here and are skipped rather than stored. So
                        // do known numbers that arrive with a non-varint wire type, such as field
                        // 1 sent as tag 10. Their data is lost if the message is written back out.
                        input.SkipLastField();
                        break;
                    case 8: {
                        GridPos = input.ReadInt32();
                        break;
                    }
                    case 16: {
                        ConfigID = input.ReadInt32();
                        break;
                    }
                    case 24: {
                        StarLevel = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        Stage = input.ReadInt32();
                        break;
                    }
                    // Tag 40 is field 5 (Level); as with the other cases, the value read replaces
                    // any earlier one.
                    case 40: {
                        Level = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 用户的玩法设置
    /// </summary>
    public sealed class ST_USER_SETTING : pb::IMessage {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static pb::MessageParser<ST_USER_SETTING> Parser { get { return _parser; } }
        private static readonly pb::MessageParser<ST_USER_SETTING> _parser = new pb::MessageParser<ST_USER_SETTING>(() => new ST_USER_SETTING());
        /// <summary>
        /// The bool and int32 fields share the same tag scheme, with field number times eight plus
        /// wire type 0. Bools go out as the varint 0 or 1.
        /// </summary>
        public const int IsAutoLineUpFieldNumber = 1;
        private bool isAutoLineUp_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsAutoLineUp {
            get { return isAutoLineUp_; }
            set {
                isAutoLineUp_ = value;
            }
        }

        public const int IsAutoOpenReportFieldNumber = 2;
        private bool isAutoOpenReport_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsAutoOpenReport {
            get { return isAutoOpenReport_; }
            set {
                isAutoOpenReport_ = value;
            }
        }

        public const int AutoResolveLotterySkillFieldNumber = 3;
        private int autoResolveLotterySkill_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AutoResolveLotterySkill {
            get { return autoResolveLotterySkill_; }
            set {
                autoResolveLotterySkill_ = value;
            }
        }

        public const int IsAutoResolveFieldNumber = 4;
        private bool isAutoResolve_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public bool IsAutoResolve {
            get { return isAutoResolve_; }
            set {
                isAutoResolve_ = value;
            }
        }

        public const int AutoResolveTypeFieldNumber = 5;
        private int autoResolveType_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int AutoResolveType {
            get { return autoResolveType_; }
            set {
                autoResolveType_ = value;
            }
        }


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(pb::CodedOutputStream output) {
            // false is the default for a bool, so it is omitted, mirroring the zero check on the
            // int fields.
            if (IsAutoLineUp != false) {
                output.WriteRawTag(8);
                output.WriteBool(IsAutoLineUp);
            }
            if (IsAutoOpenReport != false) {
                output.WriteRawTag(16);
                output.WriteBool(IsAutoOpenReport);
            }
            // A negative AutoResolveLotterySkill is still written, and it occupies ten varint
            // bytes after the tag.
            if (AutoResolveLotterySkill != 0) {
                output.WriteRawTag(24);
                output.WriteInt32(AutoResolveLotterySkill);
            }
            if (IsAutoResolve != false) {
                output.WriteRawTag(32);
                output.WriteBool(IsAutoResolve);
            }
            if (AutoResolveType != 0) {
                output.WriteRawTag(40);
                output.WriteInt32(AutoResolveType);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (IsAutoLineUp != false) {
                // A true bool always encodes as one tag byte plus the single varint byte 1. Its
                // size is therefore the constant 2, with no size call needed.
                size += 1 + 1;
            }
            if (IsAutoOpenReport != false) {
                size += 1 + 1;
            }
            if (AutoResolveLotterySkill != 0) {
                // The int32 fields follow the same rule as in the other message: one tag byte plus
                // the varint length of the value.
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveLotterySkill);
            }
            if (IsAutoResolve != false) {
                size += 1 + 1;
            }
            if (AutoResolveType != 0) {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AutoResolveType);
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
                    case 8: {
                        // ReadBool treats any nonzero varint as true, so a peer that sends 2 still
                        // sets the flag.
                        IsAutoLineUp = input.ReadBool();
                        break;
                    }
                    case 16: {
                        IsAutoOpenReport = input.ReadBool();
                        break;
                    }
                    case 24: {
                        AutoResolveLotterySkill = input.ReadInt32();
                        break;
                    }
                    case 32: {
                        // Field 4 is a bool, unlike fields 3 and 5, so tag 32 must be read with
                        // ReadBool. Reading it as int32 would store 0 or 1 in the wrong type.
                        IsAutoResolve = input.ReadBool();
                        break;
                    }
                    case 40: {
                        // Tag 40 is field 5. Whichever tag arrives last for a field wins, since
                        // each case simply assigns.
                        AutoResolveType = input.ReadInt32();
                        break;
                    }
                }
            }
        }
    }

}
