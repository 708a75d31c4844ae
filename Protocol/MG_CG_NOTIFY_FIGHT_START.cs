/*
 * Defines a Protobuf message for the start of a fight, with these fields: a 64-bit logic id, a
 * battle id, a list of role-info messages, a seed, an Elo score, a tick time, and a map of quiz
 * items keyed by long. WriteTo and CalculateSize go through the fields in the same order and skip
 * the same zero scalars, so the size always matches the bytes written. MergeFrom reads tags until
 * the stream ends. It overwrites scalars and adds to the list and the map, so reading into a used
 * instance accumulates entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  public sealed class MG_CG_NOTIFY_FIGHT_START : pb::IMessage {
    /// <summary>
    /// The factory gives each parse a fresh, empty instance, so parsed data never leaks between
    /// messages.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_NOTIFY_FIGHT_START> _parser = new pb::MessageParser<MG_CG_NOTIFY_FIGHT_START>(() => new MG_CG_NOTIFY_FIGHT_START());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_FIGHT_START> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MG_CG_NOTIFY_FIGHT_START() {
    }

    public const int FightLogicIDFieldNumber = 1;
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }

    /// <summary>Field number for the "BattleID" field.</summary>
    public const int BattleIDFieldNumber = 2;
    private int battleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleID {
      get { return battleID_; }
      set {
        battleID_ = value;
      }
    }

    /// <summary>Field number for the "FightRoleList" field.</summary>
    public const int FightRoleListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 shifted left by three, ORed with wire type 2 (length-delimited):
    /// 3&lt;&lt;3|2 = 26. Each role is written as its own length-prefixed record under this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_ROLE_INFO> _repeated_fightRoleList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_FIGHT_ROLE_INFO.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> fightRoleList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> FightRoleList {
      get { return fightRoleList_; }
    }

    /// <summary>Field number for the "Seed" field.</summary>
    public const int SeedFieldNumber = 4;
    private int seed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Seed {
      get { return seed_; }
      set {
        seed_ = value;
      }
    }

    /// <summary>Field number for the "EloScore" field.</summary>
    public const int EloScoreFieldNumber = 5;
    private int eloScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EloScore {
      get { return eloScore_; }
      set {
        eloScore_ = value;
      }
    }

    /// <summary>Field number for the "TickTime" field.</summary>
    public const int TickTimeFieldNumber = 6;
    private long tickTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    /// <summary>Field number for the "QuizMap" field.</summary>
    public const int QuizMapFieldNumber = 7;
    /// <summary>
    /// Each map entry is a nested record whose key uses tag 8 (field 1, varint) and whose value
    /// uses tag 18 (field 2, length-delimited). The entry itself goes under tag 58, which is
    /// 7&lt;&lt;3|2.
    /// </summary>
    private static readonly pbc::MapField<long, global::Protocol.ST_FIGHT_QUIZ_ITEM>.Codec _map_quizMap_codec
        = new pbc::MapField<long, global::Protocol.ST_FIGHT_QUIZ_ITEM>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_FIGHT_QUIZ_ITEM.Parser), 58);
    private readonly pbc::MapField<long, global::Protocol.ST_FIGHT_QUIZ_ITEM> quizMap_ = new pbc::MapField<long, global::Protocol.ST_FIGHT_QUIZ_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<long, global::Protocol.ST_FIGHT_QUIZ_ITEM> QuizMap {
      get { return quizMap_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero scalars are left out, and a reader gets zero back for an absent field, so a round
      // trip keeps the value. Tag 8 is 1<<3|0 (varint).
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
      if (BattleID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(BattleID);
      }
      // An empty list writes no bytes at all.
      fightRoleList_.WriteTo(output, _repeated_fightRoleList_codec);
      if (Seed != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Seed);
      }
      if (EloScore != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(EloScore);
      }
      if (TickTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(TickTime);
      }
      // Each entry is written as a separate tagged record, one per key.
      quizMap_.WriteTo(output, _map_quizMap_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        // Every field number here is at most 15, so each tag takes one byte. For example, a value
        // of 300 needs a two-byte varint, giving 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (BattleID != 0) {
        // A negative int32 is sign-extended when written, so it costs 10 bytes instead of the 1 to
        // 5 bytes of a positive value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleID);
      }
      // This counts the tag, the length prefix and the body for every element.
      size += fightRoleList_.CalculateSize(_repeated_fightRoleList_codec);
      if (Seed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seed);
      }
      if (EloScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EloScore);
      }
      if (TickTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
      }
      size += quizMap_.CalculateSize(_map_quizMap_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields with unrecognized tags are skipped and not kept, so writing the message again
            // drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If a tag appears more than once, the last value read wins.
            FightLogicID = input.ReadInt64();
            break;
          }
          case 16: {
            BattleID = input.ReadInt32();
            break;
          }
          case 26: {
            // This appends to the existing list rather than replacing it.
            fightRoleList_.AddEntriesFrom(input, _repeated_fightRoleList_codec);
            break;
          }
          case 32: {
            Seed = input.ReadInt32();
            break;
          }
          case 40: {
            EloScore = input.ReadInt32();
            break;
          }
          case 48: {
            TickTime = input.ReadInt64();
            break;
          }
          case 58: {
            // An entry whose key is already present replaces the stored value for that key.
            quizMap_.AddEntriesFrom(input, _map_quizMap_codec);
            break;
          }
        }
      }
    }

  }
  #endregion

}
#endregion Designer generated code
