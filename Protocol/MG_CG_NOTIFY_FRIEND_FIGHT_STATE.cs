/*
 * Carries two 64-bit IDs and two 32-bit integers as protobuf fields 1 to 4. WriteTo writes each
 * field in field-number order and skips any field that is zero. CalculateSize applies the same
 * zero tests so that its total equals the bytes WriteTo produces. MergeFrom reads tags until the
 * input ends, assigning each recognised field and skipping others. Parser creates an empty
 * instance and fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_NOTIFY_FRIEND_FIGHT_STATE : pb::IMessage  {
    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get {
        return roleID_;
      }
      set {
        roleID_ = value;
      }
    }

    public const int FightLogicIDFieldNumber = 2;
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get {
        return fightLogicID_;
      }
      set {
        fightLogicID_ = value;
      }
    }

    public const int ScoreRaceRankScoreFieldNumber = 3;
    private int scoreRaceRankScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreRaceRankScore {
      get {
        return scoreRaceRankScore_;
      }
      set {
        scoreRaceRankScore_ = value;
      }
    }

    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get {
        return level_;
      }
      set {
        level_ = value;
      }
    }
    private static readonly pb::MessageParser<MG_CG_NOTIFY_FRIEND_FIGHT_STATE> _parser = new pb::MessageParser<MG_CG_NOTIFY_FRIEND_FIGHT_STATE>(() => new MG_CG_NOTIFY_FRIEND_FIGHT_STATE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_FRIEND_FIGHT_STATE> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type; a zero value is left out and reads back as 0.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (FightLogicID != 0L) {
        // Tag 16 is field 2 as a varint (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteInt64(FightLogicID);
      }
      if (ScoreRaceRankScore != 0) {
        // Tag 24 is field 3 as a varint; WriteInt32 sign-extends negatives, so a negative score
        // takes ten bytes.
        output.WriteRawTag(24);
        output.WriteInt32(ScoreRaceRankScore);
      }
      if (Level != 0) {
        // Tag 32 is field 4 as a varint (4 << 3 | 0).
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Each present field adds one tag byte plus its varint length, so the checks must match
      // WriteTo exactly.
      int size = 0;
      if (RoleID != 0L) {
        // For example RoleID 100000 needs a three-byte varint, adding 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (ScoreRaceRankScore != 0) {
        // ComputeInt32Size returns 10 for any negative value, so a score of -1 adds 11 while a
        // score of 1 adds 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceRankScore);
      }
      if (Level != 0) {
        // A Level of 50 fits in one varint byte, adding 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops when ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag with an unknown field number or an unexpected wire type is skipped here.
            input.SkipLastField();
            break;
          case 8: {
            // When a field is repeated in the input, the later value replaces the earlier one.
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 24: {
            // ReadInt32 reads the sign-extended varint that WriteInt32 produced, so negatives
            // round-trip.
            ScoreRaceRankScore = input.ReadInt32();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
