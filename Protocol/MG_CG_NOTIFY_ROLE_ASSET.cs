/*
 * Holds one protobuf message of eleven fields (a string, two nested messages, two int32 values and
 * six int64 values) and converts it to and from the protobuf binary wire format. To send, a caller
 * sets the properties, CalculateSize gives the byte count and WriteTo emits the bytes. To receive,
 * Parser or MergeFrom reads tags until the input ends and assigns each field it recognises.
 * WriteTo and CalculateSize skip exactly the same default values (empty string, null message,
 * zero), so the reported size matches the bytes written. Framing depends on that match whenever
 * this message is nested inside another.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_NOTIFY_ROLE_ASSET : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty instance for each parse, so every parse
    /// starts from default field values.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_NOTIFY_ROLE_ASSET> _parser = new pb::MessageParser<MG_CG_NOTIFY_ROLE_ASSET>(() => new MG_CG_NOTIFY_ROLE_ASSET());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_ROLE_ASSET> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        // Null is rejected here, so roleName_ is never null and WriteTo and CalculateSize can read
        // RoleName.Length without a null check.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Field number for the "RoleName" field.</summary>
    public const int RoleNameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, the proto3 default, which WriteTo treats as absent and does not
    /// emit.
    /// </summary>
    private string roleName_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_ROLE_DETAILED_DATA DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }
    /// <summary>Field number for the "DetailedData" field.</summary>
    public const int DetailedDataFieldNumber = 2;
    /// <summary>
    /// Null means absent. Unlike RoleName, the setter accepts null, which drops the nested message
    /// from the output.
    /// </summary>
    private ST_ROLE_DETAILED_DATA detailedData_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Seed {
      get { return seed_; }
      set {
        seed_ = value;
      }
    }
    /// <summary>Field number for the "Seed" field.</summary>
    public const int SeedFieldNumber = 3;
    private int seed_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartMatchTick {
      get { return startMatchTick_; }
      set {
        startMatchTick_ = value;
      }
    }
    /// <summary>Field number for the "StartMatchTick" field.</summary>
    public const int StartMatchTickFieldNumber = 4;
    private long startMatchTick_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }
    /// <summary>Field number for the "FightLogicID" field.</summary>
    public const int FightLogicIDFieldNumber = 5;
    private long fightLogicID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightWatchLogicID {
      get { return fightWatchLogicID_; }
      set {
        fightWatchLogicID_ = value;
      }
    }
    /// <summary>Field number for the "FightWatchLogicID" field.</summary>
    public const int FightWatchLogicIDFieldNumber = 6;
    private long fightWatchLogicID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_SCORE_RACE_ROOM ScoreRaceRoom {
      get { return scoreRaceRoom_; }
      set {
        scoreRaceRoom_ = value;
      }
    }
    /// <summary>Field number for the "ScoreRaceRoom" field.</summary>
    public const int ScoreRaceRoomFieldNumber = 7;
    private ST_SCORE_RACE_ROOM scoreRaceRoom_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Tick {
      get { return tick_; }
      set {
        tick_ = value;
      }
    }
    /// <summary>Field number for the "Tick" field.</summary>
    public const int TickFieldNumber = 8;
    private long tick_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastLoginTime {
      get { return lastLoginTime_; }
      set {
        lastLoginTime_ = value;
      }
    }
    /// <summary>Field number for the "LastLoginTime" field.</summary>
    public const int LastLoginTimeFieldNumber = 9;
    private long lastLoginTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuSeasonIndex {
      get { return jiangHuSeasonIndex_; }
      set {
        jiangHuSeasonIndex_ = value;
      }
    }
    /// <summary>Field number for the "JiangHuSeasonIndex" field.</summary>
    public const int JiangHuSeasonIndexFieldNumber = 10;
    private int jiangHuSeasonIndex_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long JiangHuSeasonStartTick {
      get { return jiangHuSeasonStartTick_; }
      set {
        jiangHuSeasonStartTick_ = value;
      }
    }
    /// <summary>Field number for the "JiangHuSeasonStartTick" field.</summary>
    public const int JiangHuSeasonStartTickFieldNumber = 11;
    private long jiangHuSeasonStartTick_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is written as a one-byte tag, (field number << 3) | wire type, followed by its
      // value. For example, 10 is field 1 with wire type 2 (length-delimited) and 24 is field 3
      // with wire type 0 (varint). A field holding its default is skipped, so a zero Seed reads
      // back as zero without being sent.
      if (RoleName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoleName);
      }
      // The backing field is tested directly. WriteMessage prefixes the nested bytes with their
      // length, which comes from the nested message's own CalculateSize.
      if (detailedData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(DetailedData);
      }
      if (Seed != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Seed);
      }
      if (StartMatchTick != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(StartMatchTick);
      }
      if (FightLogicID != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(FightLogicID);
      }
      if (FightWatchLogicID != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(FightWatchLogicID);
      }
      if (scoreRaceRoom_ != null) {
        // 58 is field 7 with wire type 2, the same length-delimited framing as DetailedData.
        output.WriteRawTag(58);
        output.WriteMessage(ScoreRaceRoom);
      }
      if (Tick != 0L) {
        output.WriteRawTag(64);
        output.WriteInt64(Tick);
      }
	  // Tags 72, 80 and 88 are fields 9, 10 and 11 as varints. Adding a field means updating
	  // WriteTo, CalculateSize and MergeFrom together, with the same tag and the same default
	  // test.
	  if (LastLoginTime != 0L) {
		output.WriteRawTag(72);
	    output.WriteInt64(LastLoginTime);
	  }
	  if (JiangHuSeasonIndex != 0) {
		output.WriteRawTag(80);
		output.WriteInt32(JiangHuSeasonIndex);
	  }
	  if (JiangHuSeasonStartTick != 0L) {
		output.WriteRawTag(88);
		output.WriteInt64(JiangHuSeasonStartTick);
	  }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleName.Length != 0) {
        // Every tag here fits in one byte because all field numbers are below 16, hence the
        // constant 1. ComputeStringSize adds the UTF-8 byte length and its varint length prefix,
        // so a five-character ASCII name costs 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (detailedData_ != null) {
        // ComputeMessageSize is the nested message's own size plus its varint length prefix, so
        // changing a nested type's fields changes this total.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
      }
      if (Seed != 0) {
        // Int32 values are varint-encoded. Seed = 300 takes two bytes, giving 3 with the tag. A
        // negative Seed is sign-extended to 64 bits and takes ten bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Seed);
      }
      if (StartMatchTick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartMatchTick);
      }
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (FightWatchLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightWatchLogicID);
      }
      if (scoreRaceRoom_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ScoreRaceRoom);
      }
      if (Tick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Tick);
      }
      if (LastLoginTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
      }
      if (JiangHuSeasonIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuSeasonIndex);
      }
      if (JiangHuSeasonStartTick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(JiangHuSeasonStartTick);
      }
      // Must agree with what WriteTo writes. A mismatch would corrupt the length prefix when this
      // message is itself nested in another.
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current nested message's length, which
      // ends the loop. Tags are compared whole, so a known field number arriving with an
      // unexpected wire type falls to default and is skipped.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so re-serialising this message drops
            // them.
            input.SkipLastField();
            break;
          case 10: {
            // Goes through the null-checking setter. If the tag repeats, each occurrence
            // overwrites the last, so the final one wins.
            RoleName = input.ReadString();
            break;
          }
          case 18: {
            // An existing nested message is merged into rather than replaced, so its fields
            // survive unless the input carries them again.
            if (detailedData_ == null) {
              detailedData_ = new ST_ROLE_DETAILED_DATA();
            }
            input.ReadMessage(detailedData_);
            break;
          }
          case 24: {
            Seed = input.ReadInt32();
            break;
          }
          case 32: {
            StartMatchTick = input.ReadInt64();
            break;
          }
          case 40: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 48: {
            FightWatchLogicID = input.ReadInt64();
            break;
          }
          case 58: {
            // Same merge rule as DetailedData: an existing room absorbs the incoming fields.
            if (scoreRaceRoom_ == null) {
              scoreRaceRoom_ = new ST_SCORE_RACE_ROOM();
            }
            input.ReadMessage(scoreRaceRoom_);
            break;
          }
          case 64: {
            Tick = input.ReadInt64();
            break;
          }
          case 72: {
            LastLoginTime = input.ReadInt64();
            break;
          }
		  case 80: {
            JiangHuSeasonIndex = input.ReadInt32();
            break;
          }
		  case 88: {
            JiangHuSeasonStartTick = input.ReadInt64();
            break;
          }
          }
      }
    }

  }
}
#endregion
