/*
 * Defines a protobuf message with a fight round number, a repeated list of fight message items and
 * a role type. WriteTo and CalculateSize must stay in step: both skip scalars that hold zero and
 * count the same tags, or the size will not match the written bytes. MergeFrom reads tags until
 * the input ends, assigns scalars, appends list items and skips anything unrecognised.
 */
namespace Protocol {
    public sealed class MG_CG_NOTIFY_FIGHT_RE_START : Google.Protobuf.IMessage {
        /// <summary>
        /// The list is created once and never replaced, so MergeFrom appends to it; merging twice
        /// into one instance accumulates entries.
        /// </summary>
        private readonly Google.Protobuf.Collections.RepeatedField<ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new Google.Protobuf.Collections.RepeatedField<ST_FIGHT_MESSAGE_ITEM>();

        /// <summary>Field number for the "fightRound" field.</summary>
        public const int FightRoundFieldNumber = 1;

        private int fightRound_;

        /// <summary>Field number for the "fightMessageList" field.</summary>
        public const int FightMessageListFieldNumber = 2;

        /// <summary>
        /// Tag 18 is (2 &lt;&lt; 3) | 2, meaning field 2 is length-delimited; each item is written
        /// with its own tag and length prefix.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
            = Google.Protobuf.FieldCodec.ForMessage(18, ST_FIGHT_MESSAGE_ITEM.Parser);

        /// <summary>Field number for the "roleType" field.</summary>
        public const int RoleTypeFieldNumber = 3;

        private FIGHT_ROLE_TYPE roleType_ = 0;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public static Google.Protobuf.MessageParser<MG_CG_NOTIFY_FIGHT_RE_START> Parser { get { return _parser; } }
        /// <summary>
        /// Each parse starts from a fresh empty instance built by this factory.
        /// </summary>
        private static readonly Google.Protobuf.MessageParser<MG_CG_NOTIFY_FIGHT_RE_START> _parser = new Google.Protobuf.MessageParser<MG_CG_NOTIFY_FIGHT_RE_START>(() => { return new MG_CG_NOTIFY_FIGHT_RE_START(); });

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public MG_CG_NOTIFY_FIGHT_RE_START() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int FightRound {
            get { return fightRound_; }
            set {
                fightRound_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public Google.Protobuf.Collections.RepeatedField<ST_FIGHT_MESSAGE_ITEM> FightMessageList {
            get { return fightMessageList_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FIGHT_ROLE_TYPE RoleType {
            get { return roleType_; }
            set {
                roleType_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void WriteTo(Google.Protobuf.CodedOutputStream output) {
            // A zero round is omitted, as proto3 defaults are; tag 8 is (1 << 3) | 0, field 1 as a
            // varint.
            if (FightRound != 0) {
                output.WriteRawTag(8);
                output.WriteInt32(FightRound);
            }
            fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
            // Tag 24 is field 3 as a varint; the zero enum value is never written.
            if (RoleType != 0) {
                output.WriteRawTag(24);
                output.WriteEnum((int)RoleType);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public int CalculateSize() {
            int size = 0;
            if (FightRound != 0) {
                // One byte for the tag plus the varint length, e.g. a round of 300 gives 1 + 2 = 3
                // bytes, while a negative round takes 1 + 10.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(FightRound);
            }
            size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
            if (RoleType != 0) {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)RoleType);
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void MergeFrom(Google.Protobuf.CodedInputStream input) {
            uint tag;
            // ReadTag returns 0 at end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        // Unknown fields are skipped rather than rejected.
                        input.SkipLastField();
                        break;
                    case 8: {
                        FightRound = input.ReadInt32();
                        break;
                    }
                    case 18: {
                        fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
                        break;
                    }
                    case 24: {
                        // The cast does not check the number, so values outside the enum are kept
                        // as they are.
                        roleType_ = (FIGHT_ROLE_TYPE) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
