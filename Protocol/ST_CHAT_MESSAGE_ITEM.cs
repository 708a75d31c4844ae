/*
 * Defines three protobuf messages for chat: a private chat item, a channel chat item, and the
 * sender's role information, which the channel item embeds as field 4. Each class writes itself
 * with WriteTo, reports its encoded length with CalculateSize, and reads with MergeFrom. All three
 * methods key on the same wire tags. Fields holding a default (zero, empty string, null) are
 * neither written nor counted. The nested role message's CalculateSize result becomes the length
 * prefix written by the outer message, so the size and write logic must stay in step.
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
///服务端使用给玩家推送的消息格式
///1 为了节约协议的大小，使用Tick作为聊天信息的时间戳
///2 客户端使用第一条聊天信息的时间戳与当前服务器时间来计算消息的时间戳
/// </summary>
public sealed class ST_PRIVATE_CHAT_MESSAGE_ITEM : pb::IMessage {
  /// <summary>
  /// The factory gives every parse a new instance, so a parsed message starts with all fields at
  /// their defaults before the input is merged in.
  /// </summary>
  private static readonly pb::MessageParser<ST_PRIVATE_CHAT_MESSAGE_ITEM> _parser = new pb::MessageParser<ST_PRIVATE_CHAT_MESSAGE_ITEM>(() => new ST_PRIVATE_CHAT_MESSAGE_ITEM());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ST_PRIVATE_CHAT_MESSAGE_ITEM> Parser { get { return _parser; } }

  /// <summary>Field number for the "SenderID" field.</summary>
  public const int SenderIDFieldNumber = 1;
  private long senderID_;
  /// <summary>
  ///发送者信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SenderID {
    get { return senderID_; }
    set {
      senderID_ = value;
    }
  }

  /// <summary>Field number for the "ReceviedID" field.</summary>
  public const int ReceviedIDFieldNumber = 2;
  private long receviedID_;
  /// <summary>
  ///接受者id
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long ReceviedID {
    get { return receviedID_; }
    set {
      receviedID_ = value;
    }
  }

  /// <summary>Field number for the "Content" field.</summary>
  public const int ContentFieldNumber = 3;
  /// <summary>
  /// Starts as an empty string rather than null, so the Length checks in WriteTo and CalculateSize
  /// work on a fresh object.
  /// </summary>
  private string content_ = "";
  /// <summary>
  ///私聊内容
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Content {
    get { return content_; }
    set {
      // CheckNotNull throws on null, which keeps content_ non-null for every later Length check.
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "TimeTick" field.</summary>
  public const int TimeTickFieldNumber = 4;
  private long timeTick_;
  /// <summary>
  ///私聊时间戳
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TimeTick {
    get { return timeTick_; }
    set {
      timeTick_ = value;
    }
  }

  /// <summary>Field number for the "OpearType" field.</summary>
  public const int OpearTypeFieldNumber = 5;
  /// <summary>
  /// Enum value 0 is both the initial value and the one value omitted on the wire.
  /// </summary>
  private global::Protocol.PRIVATE_CHAT_OPEAR_TYPE opearType_ = 0;
  /// <summary>
  ///操作类型
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocol.PRIVATE_CHAT_OPEAR_TYPE OpearType {
    get { return opearType_; }
    set {
      opearType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // A zero value writes nothing, and a reader then leaves the field at 0, so zero and absent
    // cannot be told apart on the receiving side.
    if (SenderID != 0L) {
      // Tag 8 is (field 1 << 3) | wire type 0, a varint.
      output.WriteRawTag(8);
      output.WriteInt64(SenderID);
    }
    if (ReceviedID != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(ReceviedID);
    }
    if (Content.Length != 0) {
      // Tag 26 is (3 << 3) | 2, length-delimited: a byte-count prefix followed by the UTF-8 bytes
      // of the string.
      output.WriteRawTag(26);
      output.WriteString(Content);
    }
    if (TimeTick != 0L) {
      output.WriteRawTag(32);
      output.WriteInt64(TimeTick);
    }
    if (OpearType != 0) {
      // The enum goes out as its plain int value, encoded as a varint.
      output.WriteRawTag(40);
      output.WriteEnum((int) OpearType);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each "1 +" counts the tag byte. Every field number here is at most 15, so (number << 3) |
    // type stays below 128 and fits one varint byte. A field numbered 16 or higher would need two.
    int size = 0;
    if (SenderID != 0L) {
      // Example: SenderID 300 needs a 2-byte varint, so this adds 3. Any negative int64 always
      // takes 10 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SenderID);
    }
    if (ReceviedID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (TimeTick != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTick);
    }
    if (OpearType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpearType);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the end of the byte limit set by
    // ReadMessage when this message is nested, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // An unrecognised tag, including a known field number arriving with a different wire
          // type, has its data skipped and dropped. This lets input from a newer schema still
          // parse.
          input.SkipLastField();
          break;
        case 8: {
          // If a field appears more than once, the last value read wins. Fields missing from the
          // input keep whatever value the object already had, so merging into a used object does
          // not reset it.
          SenderID = input.ReadInt64();
          break;
        }
        case 16: {
          ReceviedID = input.ReadInt64();
          break;
        }
        case 26: {
          Content = input.ReadString();
          break;
        }
        case 32: {
          TimeTick = input.ReadInt64();
          break;
        }
        case 40: {
          // The raw number is cast without a range check, so a value that is not a named enum
          // member is kept and later written back unchanged.
          opearType_ = (global::Protocol.PRIVATE_CHAT_OPEAR_TYPE) input.ReadEnum();
          break;
        }
      }
    }
  }

}

/// <summary>
///聊天信息格式
/// </summary>
public sealed class ST_CHAT_MESSAGE_ITEM : pb::IMessage {
  /// <summary>
  /// Same factory pattern as above: each parse starts from a new, all-default instance.
  /// </summary>
  private static readonly pb::MessageParser<ST_CHAT_MESSAGE_ITEM> _parser = new pb::MessageParser<ST_CHAT_MESSAGE_ITEM>(() => new ST_CHAT_MESSAGE_ITEM());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ST_CHAT_MESSAGE_ITEM> Parser { get { return _parser; } }

  /// <summary>Field number for the "Channel" field.</summary>
  public const int ChannelFieldNumber = 1;
  private global::Protocol.CHAT_CHANNEL channel_ = 0;
  /// <summary>
  ///聊天频道
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocol.CHAT_CHANNEL Channel {
    get { return channel_; }
    set {
      channel_ = value;
    }
  }

  /// <summary>Field number for the "Content" field.</summary>
  public const int ContentFieldNumber = 2;
  private string content_ = "";
  /// <summary>
  ///聊天内容
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Content {
    get { return content_; }
    set {
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "TimeTick" field.</summary>
  public const int TimeTickFieldNumber = 3;
  private long timeTick_;
  /// <summary>
  ///聊天时间戳
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long TimeTick {
    get { return timeTick_; }
    set {
      timeTick_ = value;
    }
  }

  /// <summary>Field number for the "SenderInfo" field.</summary>
  public const int SenderInfoFieldNumber = 4;
  /// <summary>
  /// Null by default and means absent. This is the only field in the class tested by reference
  /// rather than by value.
  /// </summary>
  private global::Protocol.ST_CHAT_ROLE_BASEINFO senderInfo_;
  /// <summary>
  ///聊天者信息
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Protocol.ST_CHAT_ROLE_BASEINFO SenderInfo {
    get { return senderInfo_; }
    set {
      senderInfo_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Channel != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) Channel);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Content);
    }
    if (TimeTick != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(TimeTick);
    }
    // A non-null but empty SenderInfo is still written, as tag 34 with length 0, so the receiver
    // ends up with a non-null object holding defaults.
    if (senderInfo_ != null) {
      // Tag 34 is (4 << 3) | 2. WriteMessage writes the nested CalculateSize result as a length
      // prefix, then the nested bytes.
      output.WriteRawTag(34);
      output.WriteMessage(SenderInfo);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Channel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Channel);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (TimeTick != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTick);
    }
    if (senderInfo_ != null) {
      // ComputeMessageSize counts the length prefix plus the nested size. Example: a SenderInfo
      // with only RoleID = 5 has a 2-byte body, 3 with its prefix, 4 with the tag.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(SenderInfo);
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
          // Assigned to the field directly, with no range check, so unnamed channel numbers
          // survive a round trip.
          channel_ = (global::Protocol.CHAT_CHANNEL) input.ReadEnum();
          break;
        }
        case 18: {
          Content = input.ReadString();
          break;
        }
        case 24: {
          TimeTick = input.ReadInt64();
          break;
        }
        case 34: {
          // An existing instance is reused, so repeated occurrences of field 4 merge into one
          // object instead of replacing it. A new object is created only when none exists yet.
          if (senderInfo_ == null) {
            senderInfo_ = new global::Protocol.ST_CHAT_ROLE_BASEINFO();
          }
          // ReadMessage reads the length prefix and limits the nested MergeFrom to that many bytes
          // before returning here.
          input.ReadMessage(senderInfo_);
          break;
        }
      }
    }
  }

}

/// <summary>
///聊天者信息
/// </summary>
public sealed class ST_CHAT_ROLE_BASEINFO : pb::IMessage {
  /// <summary>
  /// Parser for the role information, used directly or embedded through ST_CHAT_MESSAGE_ITEM field
  /// 4.
  /// </summary>
  private static readonly pb::MessageParser<ST_CHAT_ROLE_BASEINFO> _parser = new pb::MessageParser<ST_CHAT_ROLE_BASEINFO>(() => new ST_CHAT_ROLE_BASEINFO());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<ST_CHAT_ROLE_BASEINFO> Parser { get { return _parser; } }

  /// <summary>Field number for the "GameGatewayID" field.</summary>
  public const int GameGatewayIDFieldNumber = 1;
  /// <summary>
  /// Int32 fields use WriteInt32, so a negative value is sign-extended and takes 10 bytes on the
  /// wire.
  /// </summary>
  private int gameGatewayID_;
  /// <summary>
  ///聊天者所在GameGatewayID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int GameGatewayID {
    get { return gameGatewayID_; }
    set {
      gameGatewayID_ = value;
    }
  }

  /// <summary>Field number for the "RoleID" field.</summary>
  public const int RoleIDFieldNumber = 2;
  private long roleID_;
  /// <summary>
  ///聊天者roleID
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoleID {
    get { return roleID_; }
    set {
      roleID_ = value;
    }
  }

  /// <summary>Field number for the "RoleName" field.</summary>
  public const int RoleNameFieldNumber = 3;
  /// <summary>
  /// Empty by default, and the setter rejects null, so the Length checks below always have a string
  /// to work on.
  /// </summary>
  private string roleName_ = "";
  /// <summary>
  ///聊天者的名字
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string RoleName {
    get { return roleName_; }
    set {
      roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "Level" field.</summary>
  public const int LevelFieldNumber = 4;
  private int level_;
  /// <summary>
  ///聊天者等级
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Level {
    get { return level_; }
    set {
      level_ = value;
    }
  }

  /// <summary>Field number for the "CharacterHeadIconID" field.</summary>
  public const int CharacterHeadIconIDFieldNumber = 5;
  private int characterHeadIconID_;
  /// <summary>
  ///聊天者头像
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CharacterHeadIconID {
    get { return characterHeadIconID_; }
    set {
      characterHeadIconID_ = value;
    }
  }

  /// <summary>Field number for the "CharacterFrameID" field.</summary>
  public const int CharacterFrameIDFieldNumber = 6;
  private int characterFrameID_;
  /// <summary>
  ///头像框
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  /// <summary>Field number for the "ScoreRaceRankScore" field.</summary>
  public const int ScoreRaceRankScoreFieldNumber = 7;
  private int scoreRaceRankScore_;
  /// <summary>
  ///积分竞技富评分
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int ScoreRaceRankScore {
    get { return scoreRaceRankScore_; }
    set {
      scoreRaceRankScore_ = value;
    }
  }

  /// <summary>Field number for the "FightOrWatchLogicID" field.</summary>
  public const int FightOrWatchLogicIDFieldNumber = 8;
  private long fightOrWatchLogicID_;
  /// <summary>
  ///保存着战斗房间的ID，加入战斗房间需要这个值，如果为0代表没有战斗
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long FightOrWatchLogicID {
    get { return fightOrWatchLogicID_; }
    set {
      fightOrWatchLogicID_ = value;
    }
  }

  /// <summary>Field number for the "RoomID" field.</summary>
  public const int RoomIDFieldNumber = 9;
  private long roomID_;
  /// <summary>
  ///房间ID,保存着在准备房间的ID,如果为0代表为在准备房等待
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long RoomID {
    get { return roomID_; }
    set {
      roomID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields are written in field-number order 1 to 9, though MergeFrom accepts them in any order.
    if (GameGatewayID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(GameGatewayID);
    }
    if (RoleID != 0L) {
      output.WriteRawTag(16);
      output.WriteInt64(RoleID);
    }
    if (RoleName.Length != 0) {
      // Tag 26 is (3 << 3) | 2. An empty name is not written, so a reader sees "".
      output.WriteRawTag(26);
      output.WriteString(RoleName);
    }
    if (Level != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Level);
    }
    if (CharacterHeadIconID != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(CharacterHeadIconID);
    }
    if (CharacterFrameID != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(CharacterFrameID);
    }
    if (ScoreRaceRankScore != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(ScoreRaceRankScore);
    }
    if (FightOrWatchLogicID != 0L) {
      // Tag 64 is (8 << 3) | 0. A value of 0 is omitted, and a reader gets the default 0.
      output.WriteRawTag(64);
      output.WriteInt64(FightOrWatchLogicID);
    }
    if (RoomID != 0L) {
      // Tag 72 is (9 << 3) | 0, the highest field number here and still within a one-byte tag.
      output.WriteRawTag(72);
      output.WriteInt64(RoomID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // This must match WriteTo condition for condition. The outer message writes this value as the
    // nested length, so any mismatch shifts every byte that follows.
    int size = 0;
    if (GameGatewayID != 0) {
      // Example: GameGatewayID 1 adds 2 bytes (tag plus a one-byte varint), while -1 adds 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(GameGatewayID);
    }
    if (RoleID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
    }
    if (RoleName.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
    }
    if (Level != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
    }
    if (CharacterHeadIconID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
    }
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    if (ScoreRaceRankScore != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceRankScore);
    }
    if (FightOrWatchLogicID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightOrWatchLogicID);
    }
    if (RoomID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields from the nested bytes are skipped within the length limit set by the
          // outer ReadMessage.
          input.SkipLastField();
          break;
        case 8: {
          GameGatewayID = input.ReadInt32();
          break;
        }
        case 16: {
          RoleID = input.ReadInt64();
          break;
        }
        case 26: {
          // Goes through the RoleName setter, so the same null check applies to parsed input.
          RoleName = input.ReadString();
          break;
        }
        case 32: {
          Level = input.ReadInt32();
          break;
        }
        case 40: {
          CharacterHeadIconID = input.ReadInt32();
          break;
        }
        case 48: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
        case 56: {
          ScoreRaceRankScore = input.ReadInt32();
          break;
        }
        case 64: {
          FightOrWatchLogicID = input.ReadInt64();
          break;
        }
        case 72: {
          // A later occurrence of tag 72 overwrites this value, and an absent one leaves RoomID
          // unchanged.
          RoomID = input.ReadInt64();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
