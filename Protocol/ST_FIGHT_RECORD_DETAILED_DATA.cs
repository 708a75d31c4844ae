/*
 * Two protobuf message classes for a detailed fight record. Each converts itself to and from the
 * protobuf binary wire format by hand. ST_FIGHT_RECORD_DETAILED_DATA holds lists of
 * ST_FIGHT_MESSAGE_ITEM and ST_ROLE_DETAILED_RECORD_ITEM plus a battle id and a creation tick.
 * ST_ROLE_DETAILED_RECORD_ITEM holds one role's scalar stats, a name and a list of
 * ST_SKILL_RECORD_ITEM. In each class, WriteTo, CalculateSize and MergeFrom all key on the same
 * tag bytes, so a change to a field's number or type must be made in all three places.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  /// <summary>
  /// Top-level record: two nested-message lists followed by two scalar fields, numbered 1 to 4.
  /// </summary>
  public sealed class ST_FIGHT_RECORD_DETAILED_DATA : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty instance that the parser then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA> _parser = new pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA>(() => new ST_FIGHT_RECORD_DETAILED_DATA());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_RECORD_DETAILED_DATA> Parser { get { return _parser; } }

    public const int FightMessageListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, field 1 with the length-delimited wire type, so each list
    /// element is written as its own tag, length prefix and message bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_FIGHT_MESSAGE_ITEM.Parser);
    /// <summary>
    /// The list is created once and has no setter, so callers add or clear entries on this
    /// instance, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> FightMessageList {
      get { return fightMessageList_; }
    }

    public const int RoleRecordListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 as length-delimited; this value must match case 18 in
    /// MergeFrom.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> _repeated_roleRecordList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> roleRecordList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_ROLE_DETAILED_RECORD_ITEM> RoleRecordList {
      get { return roleRecordList_; }
    }

    /// <summary>Field number for the "BattleId" field.</summary>
    public const int BattleIdFieldNumber = 3;
    /// <summary>
    /// A value of 0 is the protobuf default and is not written, so a 0 sent is read back the same
    /// as a field that was never set.
    /// </summary>
    private int battleId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleId {
      get { return battleId_; }
      set {
        battleId_ = value;
      }
    }

    /// <summary>Field number for the "CreateTickTime" field.</summary>
    public const int CreateTickTimeFieldNumber = 4;
    /// <summary>
    /// Stored as a 64-bit value and written as an int64 varint under tag 32, which is (4 &lt;&lt;
    /// 3) | 0.
    /// </summary>
    private long createTickTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CreateTickTime {
      get { return createTickTime_; }
      set {
        createTickTime_ = value;
      }
    }

    /// <summary>
    /// Writes fields in field-number order; empty lists write nothing, and scalars equal to zero
    /// are left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
      roleRecordList_.WriteTo(output, _repeated_roleRecordList_codec);
      if (BattleId != 0) {
        // Tag 24 is (3 << 3) | 0, a varint. For example, BattleId 300 writes the byte 24 followed
        // by the varint bytes 0xAC 0x02.
        output.WriteRawTag(24);
        output.WriteInt32(BattleId);
      }
      if (CreateTickTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(CreateTickTime);
      }
    }

    /// <summary>
    /// Adds up the exact byte count that WriteTo will produce, using the same zero and empty
    /// checks, so a buffer sized from it matches the written output.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
      size += roleRecordList_.CalculateSize(_repeated_roleRecordList_codec);
      if (BattleId != 0) {
        // One byte for tag 24 plus the varint length: BattleId 300 gives 1 + 2 = 3. A negative
        // int32 is sign-extended and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleId);
      }
      if (CreateTickTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CreateTickTime);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until the end of the input, where ReadTag returns 0, and applies each known field
    /// to this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, such as those written by a newer schema, have their values skipped and
            // are not kept.
            input.SkipLastField();
            break;
          case 10: {
            // Appends the decoded entries to the existing list, so merging twice into the same
            // instance doubles the entries instead of replacing them.
            fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
            break;
          }
          case 18: {
            roleRecordList_.AddEntriesFrom(input, _repeated_roleRecordList_codec);
            break;
          }
          case 24: {
            // Scalar fields are overwritten, so when a tag repeats in the input, the last value
            // read wins.
            BattleId = input.ReadInt32();
            break;
          }
          case 32: {
            CreateTickTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Per-role record with fields 1 to 3 and 5 to 16. Field 16 needs a two-byte tag, while every
  /// other field fits in one byte.
  /// </summary>
  public sealed class ST_ROLE_DETAILED_RECORD_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM> _parser = new pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM>(() => new ST_ROLE_DETAILED_RECORD_ITEM());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_DETAILED_RECORD_ITEM> Parser { get { return _parser; } }

    /// <summary>Field number for the "RoleLogicID" field.</summary>
    public const int RoleLogicIDFieldNumber = 1;
    private long roleLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleLogicID {
      get { return roleLogicID_; }
      set {
        roleLogicID_ = value;
      }
    }

    /// <summary>Field number for the "Rank" field.</summary>
    public const int RankFieldNumber = 2;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    public const int SkillRecordListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, so skill records are nested messages under field 3.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_SKILL_RECORD_ITEM> _repeated_skillRecordList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_SKILL_RECORD_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM> skillRecordList_ = new pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_SKILL_RECORD_ITEM> SkillRecordList {
      get { return skillRecordList_; }
    }

    /// <summary>Field number for the "Coin" field.</summary>
    public const int CoinFieldNumber = 5;
    private int coin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coin {
      get { return coin_; }
      set {
        coin_ = value;
      }
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 6;
    /// <summary>
    /// Starts as an empty string, not null, so the Name.Length checks in WriteTo and CalculateSize
    /// can run before any name is assigned.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected here, with CheckNotNull throwing ArgumentNullException, which keeps the
        // non-null rule the length checks rely on.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "CharacterHeadIconID" field.</summary>
    public const int CharacterHeadIconIDFieldNumber = 7;
    private int characterHeadIconID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterHeadIconID {
      get { return characterHeadIconID_; }
      set {
        characterHeadIconID_ = value;
      }
    }

    /// <summary>Field number for the "CharacterFrameID" field.</summary>
    public const int CharacterFrameIDFieldNumber = 8;
    private int characterFrameID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterFrameID {
      get { return characterFrameID_; }
      set {
        characterFrameID_ = value;
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 9;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Field number for the "Exp" field.</summary>
    public const int ExpFieldNumber = 10;
    private int exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>Field number for the "RoleRankScore" field.</summary>
    public const int RoleRankScoreFieldNumber = 11;
    private int roleRankScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoleRankScore {
      get { return roleRankScore_; }
      set {
        roleRankScore_ = value;
      }
    }

    /// <summary>Field number for the "RoleRaceRank" field.</summary>
    public const int RoleRaceRankFieldNumber = 12;
    private int roleRaceRank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoleRaceRank {
      get { return roleRaceRank_; }
      set {
        roleRaceRank_ = value;
      }
    }

    /// <summary>Field number for the "WinRound" field.</summary>
    public const int WinRoundFieldNumber = 13;
    private int winRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WinRound {
      get { return winRound_; }
      set {
        winRound_ = value;
      }
    }

    /// <summary>Field number for the "LoseRound" field.</summary>
    public const int LoseRoundFieldNumber = 14;
    private int loseRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LoseRound {
      get { return loseRound_; }
      set {
        loseRound_ = value;
      }
    }

    /// <summary>Field number for the "WinningStreak" field.</summary>
    public const int WinningStreakFieldNumber = 15;
    private int winningStreak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WinningStreak {
      get { return winningStreak_; }
      set {
        winningStreak_ = value;
      }
    }

    /// <summary>Field number for the "LosingStreak" field.</summary>
    public const int LosingStreakFieldNumber = 16;
    private int losingStreak_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LosingStreak {
      get { return losingStreak_; }
      set {
        losingStreak_ = value;
      }
    }

    /// <summary>
    /// Writes fields in field-number order and skips zero numbers and an empty name, following the
    /// same rule as the other class.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleLogicID);
      }
      if (Rank != 0) {
        // The constant used here holds 16, which equals (2 << 3) | 0, the varint tag for field 2
        // that MergeFrom matches for Rank.
        output.WriteRawTag(LosingStreakFieldNumber);
        output.WriteInt32(Rank);
      }
      skillRecordList_.WriteTo(output, _repeated_skillRecordList_codec);
      if (Coin != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Coin);
      }
      // Strings use tag 50, which is (6 << 3) | 2, and are written as a length prefix followed by
      // UTF-8 bytes. An empty name is not sent and reads back as "".
      if (Name.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Name);
      }
      if (CharacterHeadIconID != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CharacterHeadIconID);
      }
      if (CharacterFrameID != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(CharacterFrameID);
      }
      if (Level != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Level);
      }
      if (Exp != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Exp);
      }
      if (RoleRankScore != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(RoleRankScore);
      }
      if (RoleRaceRank != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(RoleRaceRank);
      }
      if (WinRound != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(WinRound);
      }
      if (LoseRound != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(LoseRound);
      }
      if (WinningStreak != 0) {
        output.WriteRawTag(120);
        output.WriteInt32(WinningStreak);
      }
      if (LosingStreak != 0) {
        // Field 16 gives tag (16 << 3) | 0 = 128, which does not fit in a single varint byte, so
        // it is written as the two bytes 0x80 0x01.
        output.WriteRawTag(128, 1);
        output.WriteInt32(LosingStreak);
      }
    }

    /// <summary>
    /// Byte count for WriteTo, using the same conditions for each field so the two methods stay in
    /// step.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleLogicID);
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      size += skillRecordList_.CalculateSize(_repeated_skillRecordList_codec);
      if (Coin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coin);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix and the UTF-8 byte length, not the character
        // count, so non-ASCII names add more than one byte per character.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (CharacterHeadIconID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
      }
      if (CharacterFrameID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (RoleRankScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleRankScore);
      }
      if (RoleRaceRank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoleRaceRank);
      }
      if (WinRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinRound);
      }
      if (LoseRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LoseRound);
      }
      if (WinningStreak != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinningStreak);
      }
      if (LosingStreak != 0) {
        // Two bytes for the two-byte tag 128, in place of the one byte every other field here
        // uses.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LosingStreak);
      }
      return size;
    }

    /// <summary>
    /// Decodes tags into fields. Repeated skill records are appended and scalars are overwritten,
    /// so merging into a reused instance keeps its earlier skill list.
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
            RoleLogicID = input.ReadInt64();
            break;
          }
          case 16: {
            Rank = input.ReadInt32();
            break;
          }
          case 26: {
            skillRecordList_.AddEntriesFrom(input, _repeated_skillRecordList_codec);
            break;
          }
          case 40: {
            Coin = input.ReadInt32();
            break;
          }
          case 50: {
            // The decoded string goes through the Name setter and so passes its null check; a
            // field sent with zero length sets Name to "".
            Name = input.ReadString();
            break;
          }
          case 56: {
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
          case 64: {
            CharacterFrameID = input.ReadInt32();
            break;
          }
          case 72: {
            Level = input.ReadInt32();
            break;
          }
          case 80: {
            Exp = input.ReadInt32();
            break;
          }
          case 88: {
            RoleRankScore = input.ReadInt32();
            break;
          }
          case 96: {
            RoleRaceRank = input.ReadInt32();
            break;
          }
          case 104: {
            WinRound = input.ReadInt32();
            break;
          }
          case 112: {
            LoseRound = input.ReadInt32();
            break;
          }
          case 120: {
            WinningStreak = input.ReadInt32();
            break;
          }
          // ReadTag decodes the two-byte varint 0x80 0x01 to the value 128, so this case matches
          // the tag WriteTo writes for LosingStreak.
          case 128: {
            LosingStreak = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
