/*
 * Defines protobuf wire messages, serialized with Google.Protobuf, for a fight's pause request and
 * reply, a quiz answer request, a pushed quiz, and role info records. Each class pairs WriteTo
 * with CalculateSize, and the two must agree field by field because a nested message is written
 * with a length prefix taken from its CalculateSize. MergeFrom reads tags back until the input
 * ends. A field at its default value (false, 0, empty string or null) is never written, so the
 * receiver cannot tell it apart from an absent field. The static Parser builds a fresh instance
 * for each parse, while calling MergeFrom on an existing object overwrites only the fields found
 * in the input and leaves the rest as they were.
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
  ///玩家请求暂停战斗（开始/停止）
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_REQ_PAUSE_FIGHT : pb::IMessage {
    /// <summary>
    /// The factory gives each parse through Parser a new, empty object, so values from an earlier
    /// message cannot leak into the next one.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT> _parser = new pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT>(() => new MG_CG_REQ_PAUSE_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_PAUSE_FIGHT> Parser { get { return _parser; } }

    /// <summary>Field number for the "IsPause" field.</summary>
    public const int IsPauseFieldNumber = 1;
    /// <summary>
    /// Defaults to false, and false is never written, so a request carrying false serializes to
    /// zero bytes.
    /// </summary>
    private bool isPause_;
    /// <summary>
    /// 是否暂停
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPause {
      get { return isPause_; }
      set {
        isPause_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Skipping the default keeps the proto3 rule that absent means false: a reader of an empty
      // message gets IsPause false either way.
      if (IsPause != false) {
        // Tag 8 is field 1 with wire type 0 (varint), computed as (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteBool(IsPause);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsPause != false) {
        // One byte is for the tag and one for the bool varint; only true reaches this line, so the
        // total is always 2.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; for a nested message the
      // end is the limit set from its length prefix.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed here are skipped so that data with extra fields still parses; the
            // skipped data is dropped and not kept on the object.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            IsPause = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家请求暂停战斗返回
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_RLT_PAUSE_FIGHT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT>(() => new MG_CG_RLT_PAUSE_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_PAUSE_FIGHT> Parser { get { return _parser; } }

    /// <summary>Field number for the "IsPause" field.</summary>
    public const int IsPauseFieldNumber = 1;
    private bool isPause_;
    /// <summary>
    /// 是否暂停
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPause {
      get { return isPause_; }
      set {
        isPause_ = value;
      }
    }

    /// <summary>Field number for the "CutDownTime" field.</summary>
    public const int CutDownTimeFieldNumber = 2;
    /// <summary>
    /// Stored as int32, so a negative countdown would be written as a ten-byte varint, because
    /// protobuf sign-extends negative int32 values to 64 bits.
    /// </summary>
    private int cutDownTime_;
    /// <summary>
    /// 下次使用倒计时时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CutDownTime {
      get { return cutDownTime_; }
      set {
        cutDownTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsPause != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsPause);
      }
      if (CutDownTime != 0) {
        // Tag 16 is field 2 as a varint: (2 << 3) | 0.
        output.WriteRawTag(16);
        output.WriteInt32(CutDownTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsPause != false) {
        size += 1 + 1;
      }
      if (CutDownTime != 0) {
        // Worked example: CutDownTime 300 needs two varint bytes (above 127, below 16384), so this
        // adds 1 + 2 = 3; with IsPause true the whole message is 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CutDownTime);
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
            IsPause = input.ReadBool();
            break;
          }
          case 16: {
            // Fields may arrive in any order; each case assigns its own field independently.
            CutDownTime = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家请求发送题目答案
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_REQ_FIGHT_QUIZ : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_FIGHT_QUIZ> _parser = new pb::MessageParser<MG_CG_REQ_FIGHT_QUIZ>(() => new MG_CG_REQ_FIGHT_QUIZ());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_FIGHT_QUIZ> Parser { get { return _parser; } }

    /// <summary>Field number for the "SupportRoleID" field.</summary>
    public const int SupportRoleIDFieldNumber = 1;
    /// <summary>
    /// A value of 0 is treated as unset and is not sent, so the receiver cannot tell ID 0 from a
    /// missing ID.
    /// </summary>
    private long supportRoleID_;
    /// <summary>
    /// 支持角色ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SupportRoleID {
      get { return supportRoleID_; }
      set {
        supportRoleID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SupportRoleID != 0L) {
        output.WriteRawTag(8);
        // Written as a plain int64 varint, so a negative ID would take ten bytes.
        output.WriteInt64(SupportRoleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SupportRoleID != 0L) {
        // Worked example: SupportRoleID 1 gives 1 tag byte + 1 varint byte = 2; an ID of 200 gives
        // 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SupportRoleID);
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
            // A repeated field 1 overwrites the earlier value rather than adding to it.
            SupportRoleID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///推送题目结构
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_NOTIFY_FIGHT_QUIZ : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_NOTIFY_FIGHT_QUIZ> _parser = new pb::MessageParser<MG_CG_NOTIFY_FIGHT_QUIZ>(() => new MG_CG_NOTIFY_FIGHT_QUIZ());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_FIGHT_QUIZ> Parser { get { return _parser; } }

    /// <summary>Field number for the "QuizInfo" field.</summary>
    public const int QuizInfoFieldNumber = 1;
    /// <summary>
    /// Null means the nested item is absent; it is created only when set by the caller or when
    /// MergeFrom meets field 1.
    /// </summary>
    private global::Protocol.ST_FIGHT_QUIZ_ITEM quizInfo_;
    /// <summary>
    /// 题目结构
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_FIGHT_QUIZ_ITEM QuizInfo {
      get { return quizInfo_; }
      set {
        quizInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The check is made on the backing field; a null item writes nothing, so the message is then
      // empty on the wire.
      if (quizInfo_ != null) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
        output.WriteRawTag(10);
        // WriteMessage first writes the nested length from its CalculateSize and then its fields,
        // so a mismatch between the nested WriteTo and CalculateSize would corrupt everything
        // after it.
        output.WriteMessage(QuizInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (quizInfo_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested size; an item holding only
        // RoleID 1 is 2 bytes, so this adds 1 + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(QuizInfo);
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
            // If field 1 appears twice, the second copy merges into the same object instead of
            // replacing it, so nested fields missing from the second copy keep their values from
            // the first.
            if (quizInfo_ == null) {
              quizInfo_ = new global::Protocol.ST_FIGHT_QUIZ_ITEM();
            }
            // ReadMessage reads the length, limits the input to it, and runs the nested MergeFrom
            // within that limit.
            input.ReadMessage(quizInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///排行信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ST_RANK_ROLE_INFO : pb::IMessage {
    private static readonly pb::MessageParser<ST_RANK_ROLE_INFO> _parser = new pb::MessageParser<ST_RANK_ROLE_INFO>(() => new ST_RANK_ROLE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_RANK_ROLE_INFO> Parser { get { return _parser; } }

    /// <summary>Field number for the "BaseInfo" field.</summary>
    public const int BaseInfoFieldNumber = 1;
    /// <summary>
    /// Null means no base info; it is serialized as field 1 only when set.
    /// </summary>
    private global::Protocol.ST_ROLE_BASE_INFO baseInfo_;
    /// <summary>
    /// 玩家基础信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_BASE_INFO BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>Field number for the "FightLogicID" field.</summary>
    public const int FightLogicIDFieldNumber = 2;
    /// <summary>
    /// As with the other IDs, 0 is not sent and reads back as 0.
    /// </summary>
    private long fightLogicID_;
    /// <summary>
    /// 所在战斗实例ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }

    /// <summary>Field number for the "ScoreRaceWinFirstCount" field.</summary>
    public const int ScoreRaceWinFirstCountFieldNumber = 3;
    private int scoreRaceWinFirstCount_;
    /// <summary>
    /// 争霸胜利首次(当前最新段位、连胜场次 数据)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreRaceWinFirstCount {
      get { return scoreRaceWinFirstCount_; }
      set {
        scoreRaceWinFirstCount_ = value;
      }
    }

    /// <summary>Field number for the "ScoreRaceWinStreakMaxCount" field.</summary>
    public const int ScoreRaceWinStreakMaxCountFieldNumber = 4;
    private int scoreRaceWinStreakMaxCount_;
    /// <summary>
    /// 争霸最大连胜次数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ScoreRaceWinStreakMaxCount {
      get { return scoreRaceWinStreakMaxCount_; }
      set {
        scoreRaceWinStreakMaxCount_ = value;
      }
    }

    /// <summary>Field number for the "JianghuLordScore" field.</summary>
    public const int JianghuLordScoreFieldNumber = 5;
    private int jianghuLordScore_;
    /// <summary>
    /// 江湖之主(积分)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JianghuLordScore {
      get { return jianghuLordScore_; }
      set {
        jianghuLordScore_ = value;
      }
    }

    /// <summary>Field number for the "JianghuOccupyScore" field.</summary>
    public const int JianghuOccupyScoreFieldNumber = 6;
    private int jianghuOccupyScore_;
    /// <summary>
    /// 江湖据点(积分)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JianghuOccupyScore {
      get { return jianghuOccupyScore_; }
      set {
        jianghuOccupyScore_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order 1 to 6; CalculateSize below uses exactly the same
      // conditions and must be kept in step with this method.
      if (baseInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      if (FightLogicID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(FightLogicID);
      }
      if (ScoreRaceWinFirstCount != 0) {
        // Tags 24, 32, 40 and 48 are fields 3, 4, 5 and 6 as varints: the field number times 8.
        output.WriteRawTag(24);
        output.WriteInt32(ScoreRaceWinFirstCount);
      }
      if (ScoreRaceWinStreakMaxCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(ScoreRaceWinStreakMaxCount);
      }
      if (JianghuLordScore != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(JianghuLordScore);
      }
      if (JianghuOccupyScore != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(JianghuOccupyScore);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (ScoreRaceWinFirstCount != 0) {
        // A zero count or score costs nothing; a negative one costs 1 + 10 bytes because of int32
        // sign extension.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceWinFirstCount);
      }
      if (ScoreRaceWinStreakMaxCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceWinStreakMaxCount);
      }
      if (JianghuLordScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JianghuLordScore);
      }
      if (JianghuOccupyScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JianghuOccupyScore);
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
            // As with QuizInfo, a repeated field 1 merges into the existing base info rather than
            // replacing it.
            if (baseInfo_ == null) {
              baseInfo_ = new global::Protocol.ST_ROLE_BASE_INFO();
            }
            input.ReadMessage(baseInfo_);
            break;
          }
          case 16: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 24: {
            ScoreRaceWinFirstCount = input.ReadInt32();
            break;
          }
          case 32: {
            ScoreRaceWinStreakMaxCount = input.ReadInt32();
            break;
          }
          case 40: {
            // Each score field is a separate case, so fields missing from the input keep whatever
            // the object held before MergeFrom.
            JianghuLordScore = input.ReadInt32();
            break;
          }
          case 48: {
            JianghuOccupyScore = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///玩家查看信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ST_LOOK_ROLE_INFO : pb::IMessage {
    private static readonly pb::MessageParser<ST_LOOK_ROLE_INFO> _parser = new pb::MessageParser<ST_LOOK_ROLE_INFO>(() => new ST_LOOK_ROLE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_LOOK_ROLE_INFO> Parser { get { return _parser; } }

    /// <summary>Field number for the "RoleID" field.</summary>
    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    /// <summary>
    /// 角色ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>Field number for the "RoleName" field.</summary>
    public const int RoleNameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string, so the RoleName.Length checks in WriteTo and CalculateSize never
    /// meet null.
    /// </summary>
    private string roleName_ = "";
    /// <summary>
    /// 角色名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule; assign
        // an empty string to clear the name.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsOnline" field.</summary>
    public const int IsOnlineFieldNumber = 3;
    private bool isOnline_;
    /// <summary>
    /// 是否在线
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOnline {
      get { return isOnline_; }
      set {
        isOnline_ = value;
      }
    }

    /// <summary>Field number for the "FightLogicID" field.</summary>
    public const int FightLogicIDFieldNumber = 4;
    private long fightLogicID_;
    /// <summary>
    /// 所在战斗实例ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }

    /// <summary>Field number for the "LastLoginTime" field.</summary>
    public const int LastLoginTimeFieldNumber = 5;
    private long lastLoginTime_;
    /// <summary>
    /// 最近一次下线时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastLoginTime {
      get { return lastLoginTime_; }
      set {
        lastLoginTime_ = value;
      }
    }

    /// <summary>Field number for the "DetailInfo" field.</summary>
    public const int DetailInfoFieldNumber = 6;
    private global::Protocol.ST_ROLE_DETAILED_DATA detailInfo_;
    /// <summary>
    /// 详细信息
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_DETAILED_DATA DetailInfo {
      get { return detailInfo_; }
      set {
        detailInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      // An empty name is not written and reads back as an empty string.
      if (RoleName.Length != 0) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (IsOnline != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsOnline);
      }
      if (FightLogicID != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(FightLogicID);
      }
      if (LastLoginTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(LastLoginTime);
      }
      if (detailInfo_ != null) {
        // Tag 50 is field 6 with wire type 2: (6 << 3) | 2.
        output.WriteRawTag(50);
        output.WriteMessage(DetailInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (RoleName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, not the character
        // count: a 4-letter ASCII name adds 1 + 1 + 4 = 6, while 4 Chinese characters take 3 UTF-8
        // bytes each and add 1 + 1 + 12 = 14.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (IsOnline != false) {
        // Only true gets here, so a bool always adds exactly 2 bytes.
        size += 1 + 1;
      }
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (LastLoginTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
      }
      if (detailInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailInfo);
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
            RoleID = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString decodes UTF-8, and the value goes through the setter's null check, which
            // a decoded string always passes.
            RoleName = input.ReadString();
            break;
          }
          case 24: {
            IsOnline = input.ReadBool();
            break;
          }
          case 32: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 40: {
            LastLoginTime = input.ReadInt64();
            break;
          }
          case 50: {
            // A repeated field 6 merges into the existing detail object rather than replacing it.
            if (detailInfo_ == null) {
              detailInfo_ = new global::Protocol.ST_ROLE_DETAILED_DATA();
            }
            input.ReadMessage(detailInfo_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  ///战场题目选项
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class ST_FIGHT_QUIZ_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_FIGHT_QUIZ_ITEM> _parser = new pb::MessageParser<ST_FIGHT_QUIZ_ITEM>(() => new ST_FIGHT_QUIZ_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_QUIZ_ITEM> Parser { get { return _parser; } }

    /// <summary>Field number for the "RoleID" field.</summary>
    public const int RoleIDFieldNumber = 1;
    /// <summary>
    /// Like the other IDs, 0 means unset and is omitted on the wire.
    /// </summary>
    private long roleID_;
    /// <summary>
    /// 回答正确角色ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>Field number for the "SupportRoleID" field.</summary>
    public const int SupportRoleIDFieldNumber = 2;
    private long supportRoleID_;
    /// <summary>
    /// 支持角色ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SupportRoleID {
      get { return supportRoleID_; }
      set {
        supportRoleID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // RoleID and SupportRoleID are written independently; either can be present without the
      // other.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (SupportRoleID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SupportRoleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (SupportRoleID != 0L) {
        // Worked example: RoleID 1 and SupportRoleID 1 give 2 + 2 = 4 bytes, which an enclosing
        // message then prefixes with one length byte.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SupportRoleID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are dropped here too, so re-serializing a parsed item writes only
            // these two fields.
            input.SkipLastField();
            break;
          case 8: {
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            // A repeated field 2 overwrites the earlier value, as with every scalar in this file.
            SupportRoleID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
