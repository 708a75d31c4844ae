#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages

  /// <summary>
  /// 占领隘口
  /// </summary>
  public sealed class MG_CG_RLT_OCCUPY_POINT : pb::IMessage {
    /// <summary>
    /// The factory lambda gives every parse a fresh, empty instance, so MergeFrom never starts from
    /// data left by an earlier message.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_OCCUPY_POINT> _parser = new pb::MessageParser<MG_CG_RLT_OCCUPY_POINT>(() => new MG_CG_RLT_OCCUPY_POINT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_OCCUPY_POINT> Parser { get { return _parser; } }

    /// <summary>Field number for the "jiangHuReportItem" field.</summary>
    public const int JiangHuReportItemFieldNumber = 1;
    /// <summary>
    /// A null reference means the field is absent: WriteTo and CalculateSize both skip it, and
    /// nothing is put on the wire.
    /// </summary>
    private ST_JIANGHU_REPORT_ITEM jiangHuReportItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_JIANGHU_REPORT_ITEM JiangHuReportItem {
      get { return jiangHuReportItem_; }
      set {
        // There is no null check, so assigning null removes the field from the next serialization
        // instead of throwing.
        jiangHuReportItem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (jiangHuReportItem_ != null) {
        // Raw tag 10 is (field 1 << 3) | wire type 2, which is length-delimited. WriteMessage then
        // writes the nested message's byte length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(JiangHuReportItem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (jiangHuReportItem_ != null) {
        // The tag takes exactly one byte because field numbers 1 to 15 fit in a single varint
        // byte. ComputeMessageSize already counts the length prefix, so this total must match what
        // WriteTo emits byte for byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuReportItem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which is the only way this loop ends
      // without an exception.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are skipped and not kept anywhere, so a message parsed and written
            // again loses any fields this class does not know.
            input.SkipLastField();
            break;
          case 10: {
            // An existing nested instance is reused rather than replaced, so repeated occurrences
            // of field 1 in one stream merge into a single object, per Protobuf merge rules.
            if (jiangHuReportItem_ == null) {
              jiangHuReportItem_ = new ST_JIANGHU_REPORT_ITEM();
            }
            input.ReadMessage(jiangHuReportItem_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 挑战隘口奖励
  /// </summary>
  public sealed class MG_CG_RLT_CHALLENGE_DIFFCULT_POINT : pb::IMessage {
    /// <summary>
    /// Same layout and wire format as the occupy result class above: one nested report item under
    /// field 1.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_CHALLENGE_DIFFCULT_POINT> _parser = new pb::MessageParser<MG_CG_RLT_CHALLENGE_DIFFCULT_POINT>(() => new MG_CG_RLT_CHALLENGE_DIFFCULT_POINT());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHALLENGE_DIFFCULT_POINT> Parser { get { return _parser; } }

    /// <summary>Field number for the "jiangHuReportItem" field.</summary>
    public const int JiangHuReportItemFieldNumber = 1;
    private ST_JIANGHU_REPORT_ITEM jiangHuReportItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_JIANGHU_REPORT_ITEM JiangHuReportItem {
      get { return jiangHuReportItem_; }
      set {
        jiangHuReportItem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (jiangHuReportItem_ != null) {
        // The tag byte and length-prefixed body are written only when the item is set. An empty
        // but non-null item still yields tag plus a zero length, that is two bytes.
        output.WriteRawTag(10);
        output.WriteMessage(JiangHuReportItem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (jiangHuReportItem_ != null) {
        // For an item whose own encoding is 5 bytes, this adds 1 (tag) + 1 (length prefix) + 5 =
        // 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuReportItem);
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
            // Creating the instance lazily means a message without field 1 leaves
            // JiangHuReportItem null after parsing.
            if (jiangHuReportItem_ == null) {
              jiangHuReportItem_ = new ST_JIANGHU_REPORT_ITEM();
            }
            input.ReadMessage(jiangHuReportItem_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求修复Hero生命值
  /// </summary>
  public sealed class MG_CG_REQ_RECOVER_HERO_HP : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_RECOVER_HERO_HP> _parser = new pb::MessageParser<MG_CG_REQ_RECOVER_HERO_HP>(() => new MG_CG_REQ_RECOVER_HERO_HP());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_RECOVER_HERO_HP> Parser { get { return _parser; } }

    /// <summary>Field number for the "characterID" field.</summary>
    public const int CharacterIDFieldNumber = 1;
    /// <summary>
    /// Zero is the unset value. WriteTo and CalculateSize treat 0 as absent.
    /// </summary>
    private int characterID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    /// <summary>Field number for the "userCount" field.</summary>
    public const int UserCountFieldNumber = 2;
    private int userCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserCount {
      get { return userCount_; }
      set {
        userCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero-valued fields are omitted, so a receiver cannot tell an explicit 0 from a missing
      // field.
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        // WriteInt32 sign-extends negative numbers, so any negative ID costs a 10-byte varint on
        // the wire.
        output.WriteInt32(CharacterID);
      }
      if (UserCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        // Worked sizes: CharacterID 300 gives 1 + 2 = 3 bytes, UserCount 1 gives 1 + 1 = 2, for a
        // total of 5. UserCount -1 would instead take 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
      }
      if (UserCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserCount);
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
            // If field 1 appears more than once, the last value read wins because the setter
            // simply overwrites.
            CharacterID = input.ReadInt32();
            break;
          }
          // Tag 16 is (field 2 << 3) | wire type 0, a varint.
          case 16: {
            UserCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Field numbers and encoding are identical to the recovery request class, so bytes from one
  /// parse cleanly as the other.
  /// </summary>
  public sealed class MG_CG_RLT_RECOVER_HERO_HP : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RECOVER_HERO_HP> _parser = new pb::MessageParser<MG_CG_RLT_RECOVER_HERO_HP>(() => new MG_CG_RLT_RECOVER_HERO_HP());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RECOVER_HERO_HP> Parser { get { return _parser; } }

    /// <summary>Field number for the "characterID" field.</summary>
    public const int CharacterIDFieldNumber = 1;
    private int characterID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    /// <summary>Field number for the "userCount" field.</summary>
    public const int UserCountFieldNumber = 2;
    private int userCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UserCount {
      get { return userCount_; }
      set {
        userCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in ascending field-number order, matching the order MergeFrom expects,
      // though MergeFrom also accepts them in any order.
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterID);
      }
      if (UserCount != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(UserCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
      }
      if (UserCount != 0) {
        // This must stay in step with the UserCount branch of WriteTo, or a buffer sized from this
        // value would be too small or too large.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserCount);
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
          // Tag 8 is field 1 as a varint, read back with ReadInt32, which truncates the decoded
          // 64-bit varint to 32 bits.
          case 8: {
            CharacterID = input.ReadInt32();
            break;
          }
          case 16: {
            UserCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 请求查看隘口城主信息(攻打这个点后，先请求这个数据，显示信息以后再发布)
  /// </summary>
  public sealed class MG_CG_REQ_LOOK_POINT_LORD_INFO : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_LOOK_POINT_LORD_INFO> _parser = new pb::MessageParser<MG_CG_REQ_LOOK_POINT_LORD_INFO>(() => new MG_CG_REQ_LOOK_POINT_LORD_INFO());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_LOOK_POINT_LORD_INFO> Parser { get { return _parser; } }

    /// <summary>Field number for the "configID" field.</summary>
    public const int ConfigIDFieldNumber = 1;
    /// <summary>
    /// A ConfigID of 0 sends an empty message: WriteTo writes nothing and CalculateSize returns 0.
    /// </summary>
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For example, ConfigID 150 encodes as a 1-byte tag plus a 2-byte varint, which is 3.
      if (ConfigID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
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
            // Any other tag, including a second field the peer might add, falls to the default
            // branch and is discarded.
            ConfigID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs a varint point ID in field 1 with an optional nested point structure in field 2.
  /// </summary>
  public sealed class MG_CG_RLT_LOOK_POINT_LORD_INFO : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_LOOK_POINT_LORD_INFO> _parser = new pb::MessageParser<MG_CG_RLT_LOOK_POINT_LORD_INFO>(() => new MG_CG_RLT_LOOK_POINT_LORD_INFO());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_LOOK_POINT_LORD_INFO> Parser { get { return _parser; } }

    /// <summary>Field number for the "pointId" field.</summary>
    public const int PointIdFieldNumber = 1;
    private int pointId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PointId {
      get { return pointId_; }
      set {
        pointId_ = value;
      }
    }

    /// <summary>Field number for the "jiangHuPoint" field.</summary>
    public const int JiangHuPointFieldNumber = 2;
    /// <summary>
    /// Null means the nested point was not sent. After parsing it stays null unless tag 18 was
    /// present.
    /// </summary>
    private ST_GAME_SERVER_JIANGHU_POINT jiangHuPoint_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_GAME_SERVER_JIANGHU_POINT JiangHuPoint {
      get { return jiangHuPoint_; }
      set {
        jiangHuPoint_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // PointId is skipped when 0, so point 0 and an absent ID look the same to the reader.
      if (PointId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PointId);
      }
      if (jiangHuPoint_ != null) {
        // Tag 18 is (field 2 << 3) | wire type 2, which marks the nested point as
        // length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(JiangHuPoint);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointId);
      }
      if (jiangHuPoint_ != null) {
        // ComputeMessageSize asks the nested point for its own size and adds the varint length of
        // that size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuPoint);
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
            // Later occurrences of field 1 overwrite earlier ones.
            PointId = input.ReadInt32();
            break;
          }
          case 18: {
            // As with the report item, a repeated field 2 merges into the same nested point rather
            // than replacing it.
            if (jiangHuPoint_ == null) {
              jiangHuPoint_ = new ST_GAME_SERVER_JIANGHU_POINT();
            }
            input.ReadMessage(jiangHuPoint_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
