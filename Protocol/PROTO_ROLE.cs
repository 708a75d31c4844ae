/*
 * Defines three protobuf messages for a role's skills, achievements and tasks, and silences
 * several compiler warnings for the file. Every message is written and read by hand in the
 * protobuf wire format. Each class follows the same contract: CalculateSize predicts the byte
 * count, WriteTo emits the non-default fields in field-number order, and MergeFrom reads tags
 * until the input ends and overwrites the matching field. A field that is zero or false is never
 * written, so a default value and a missing field read back the same. Callers get instances
 * through the static Parser, which builds an empty object and merges the input into it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
namespace Protocol {

  /// <summary>
  ///角色技能
  /// </summary>
  public sealed class ST_ROLE_SKILL_ITEM : pb::IMessage {
    /// <summary>
    /// The parser's factory makes a new instance for each parse, so values from one parse never
    /// carry over into the next.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_SKILL_ITEM> _parser = new pb::MessageParser<ST_ROLE_SKILL_ITEM>(() => new ST_ROLE_SKILL_ITEM());

    /// <summary>LogicID</summary>
    public const int LogicIDFieldNumber = 1;
    private long logicID_;
    /// <summary>
    ///技能的唯一ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LogicID {
      get { return logicID_; }
      set {
        logicID_ = value;
      }
    }

    /// <summary>ConfigID</summary>
    public const int ConfigIDFieldNumber = 2;
    private int configID_;
    /// <summary>
    ///技能配置ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>Stage</summary>
    public const int StageFieldNumber = 3;
    private int stage_;
    /// <summary>
    ///技能阶级（弃用）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stage {
      get { return stage_; }
      set {
        stage_ = value;
      }
    }

    /// <summary>Level</summary>
    public const int LevelFieldNumber = 4;
    private int level_;
    /// <summary>
    ///技能等级
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>Exp</summary>
    public const int ExpFieldNumber = 5;
    private int exp_;
    /// <summary>
    ///技能经验
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>IsLock</summary>
    public const int IsLockFieldNumber = 6;
    private bool isLock_;
    /// <summary>
    ///是否锁定，，，只有“被动技能”和“主动技能”才会有锁定这个东西
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsLock {
      get { return isLock_; }
      set {
        isLock_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_SKILL_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each tag is (field number << 3) | wire type, and the wire type here is 0 (varint), so 8,
      // 16, 24, 32, 40 and 48 are fields 1 to 6. Fields 1 to 15 fit in one tag byte, which is the
      // 1 that CalculateSize adds for each field.
      if (LogicID != 0L) {
        output.WriteRawTag(8);
        // For example, a LogicID of 300 writes the bytes 0x08 0xAC 0x02, three bytes in all.
        output.WriteInt64(LogicID);
      }
      if (ConfigID != 0) {
        output.WriteRawTag(16);
        // A negative int32 is sign-extended to 64 bits before varint encoding, so a ConfigID of -1
        // takes ten bytes, not four.
        output.WriteInt32(ConfigID);
      }
      if (Stage != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Stage);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (Exp != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Exp);
      }
      // Only true goes on the wire, because false is the default.
      if (IsLock != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsLock);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // The conditions and fields here must match WriteTo exactly. If they differ, a length prefix
      // built from this size disagrees with the bytes written, and whatever follows in the stream
      // is misread.
      var __size = 0;
      if (LogicID != 0L) {
        // With a LogicID of 300 this adds 1 + 2 = 3, the same as the WriteTo example.
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(LogicID);
      }
      if (ConfigID != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (Stage != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stage);
      }
      if (Level != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Exp != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (IsLock != false) {
        // One tag byte plus one byte for the encoded true.
        __size += 1 + 1;
      }
      return __size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. An empty input leaves
      // every field as it was.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown field numbers, and known numbers that arrive with another wire type, land
            // here. They are skipped and not stored, so writing the message out again drops them.
            input.SkipLastField();
            break;
          case 8: {
            // If a field appears twice, the later value overwrites the earlier one. Fields missing
            // from the input keep what the instance already held, so merging into an object that
            // is not new can leave old values behind.
            LogicID = input.ReadInt64();
            break;
          }
          case 16: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 24: {
            Stage = input.ReadInt32();
            break;
          }
          case 32: {
            Level = input.ReadInt32();
            break;
          }
          case 40: {
            Exp = input.ReadInt32();
            break;
          }
          case 48: {
            IsLock = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///角色成就（原时间档案）
  /// </summary>
  public sealed class ST_ROLE_ACHIEVEMENT_ITEM : pb::IMessage {
    /// <summary>
    /// Same parser pattern as the skill item, with a new empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_ACHIEVEMENT_ITEM> _parser = new pb::MessageParser<ST_ROLE_ACHIEVEMENT_ITEM>(() => new ST_ROLE_ACHIEVEMENT_ITEM());

    /// <summary>ConfigID</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    /// <summary>
    ///成就配置ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>ReachCount</summary>
    public const int ReachCountFieldNumber = 2;
    /// <summary>
    /// This count is int64 here but int32 in ST_ROLE_TASK_ITEM, although both use field 2 with tag
    /// 16.
    /// </summary>
    private long reachCount_;
    /// <summary>
    ///已经达成几次了，，有些可重复，有些只可以1次（如活在抗战时期）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ReachCount {
      get { return reachCount_; }
      set {
        reachCount_ = value;
      }
    }

    /// <summary>IsAcceptReward</summary>
    public const int IsAcceptRewardFieldNumber = 3;
    private bool isAcceptReward_;
    /// <summary>
    ///是否已达成，说白了如果是已达成的，那就是可领取奖励状态，但是如果客户端已经领取了，反注，否则就困扰顶部的红点了、
    ///（弃用，通过ReachCount来判断是否需要领取）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAcceptReward {
      get { return isAcceptReward_; }
      set {
        isAcceptReward_ = value;
      }
    }

    /// <summary>TickTime</summary>
    public const int TickTimeFieldNumber = 4;
    /// <summary>
    /// Held as a raw int64 with no unit applied in this code. A value of 0 counts as unset and is
    /// never written.
    /// </summary>
    private long tickTime_;
    /// <summary>
    ///达成时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_ACHIEVEMENT_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields 1 to 4 go out with tags 8, 16, 24 and 32, in the same order that CalculateSize
      // counts them and MergeFrom reads them.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (ReachCount != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ReachCount);
      }
      if (IsAcceptReward != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAcceptReward);
      }
      if (TickTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TickTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var __size = 0;
      if (ConfigID != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      // ComputeInt64Size returns 1 to 10 bytes. For example, a ReachCount of 5 adds 1 + 1 = 2, and
      // a negative count adds 1 + 10.
      if (ReachCount != 0L) {
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReachCount);
      }
      if (IsAcceptReward != false) {
        __size += 1 + 1;
      }
      if (TickTime != 0L) {
        __size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
      }
      return __size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of input. Fields not seen keep their
      // current values.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are skipped and lost, so they do not survive a read and write
            // round trip.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            ReachCount = input.ReadInt64();
            break;
          }
          case 24: {
            IsAcceptReward = input.ReadBool();
            break;
          }
          case 32: {
            TickTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///任务系统
  /// </summary>
  public sealed class ST_ROLE_TASK_ITEM : pb::IMessage {
    /// <summary>
    /// Parser for the task item. Its factory also starts each parse from an empty object.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_TASK_ITEM> _parser = new pb::MessageParser<ST_ROLE_TASK_ITEM>(() => new ST_ROLE_TASK_ITEM());

    /// <summary>ConfigID</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    /// <summary>
    ///任务配置ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>ReachCount</summary>
    public const int ReachCountFieldNumber = 2;
    private int reachCount_;
    /// <summary>
    ///进度值
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ReachCount {
      get { return reachCount_; }
      set {
        reachCount_ = value;
      }
    }

    /// <summary>IsAcceptReward</summary>
    public const int IsAcceptRewardFieldNumber = 3;
    private bool isAcceptReward_;
    /// <summary>
    ///是否已达成（看见deadline）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAcceptReward {
      get { return isAcceptReward_; }
      set {
        isAcceptReward_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_TASK_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // All three fields are varints (tags 8, 16 and 24). Zero and false are left out, so a task
      // with every field at its default writes nothing.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (ReachCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(ReachCount);
      }
      if (IsAcceptReward != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsAcceptReward);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // For example, ConfigID 1 and ReachCount 200 give (1 + 1) + (1 + 2) = 5 bytes. The same
      // fields must be counted here as WriteTo writes.
      var __size = 0;
      if (ConfigID != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (ReachCount != 0) {
        __size += 1 + pb::CodedOutputStream.ComputeInt32Size(ReachCount);
      }
      if (IsAcceptReward != false) {
        __size += 1 + 1;
      }
      return __size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skipped tags are dropped rather than kept, and a repeated field keeps its last
            // value.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            ReachCount = input.ReadInt32();
            break;
          }
          case 24: {
            IsAcceptReward = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
