/*
 * Holds a role's basic profile (ID, character and skin IDs, name, level, experience, icon and
 * frame, and two scores) as a flat protobuf message with no nested or repeated fields. WriteTo
 * emits each non-default field in field-number order, CalculateSize returns the exact byte count
 * WriteTo will produce, and MergeFrom reads tags back into the matching properties.
 * ST_FIGHT_ROLE_INFO nests it as BaseInfo, and its size and write steps depend on this class's
 * CalculateSize being exact.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_ROLE_BASE_INFO : pb::IMessage {
    private static readonly pb::MessageParser<ST_ROLE_BASE_INFO> _parser = new pb::MessageParser<ST_ROLE_BASE_INFO>(() => new ST_ROLE_BASE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_BASE_INFO> Parser { get { return _parser; } }

    /// <summary>角色id</summary>
    public const int RoleIDFieldNumber = 1;
    /// <summary>
    /// Varint int64; 0L means unset and is not sent.
    /// </summary>
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>角色卡牌配置ID</summary>
    public const int CharacterIDFieldNumber = 2;
    private int characterID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    /// <summary>角色名称</summary>
    public const int NameFieldNumber = 3;
    /// <summary>
    /// Starts as an empty string rather than null, so WriteTo and CalculateSize can read
    /// Name.Length without a null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, keeping the non-null rule the
        // serializers rely on; an empty string is allowed and is simply not sent.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>等级</summary>
    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    /// <summary>经验</summary>
    public const int ExpFieldNumber = 5;
    private int exp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exp {
      get { return exp_; }
      set {
        exp_ = value;
      }
    }

    /// <summary>当前头像</summary>
    public const int CharacterHeadIconIDFieldNumber = 6;
    private int characterHeadIconID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterHeadIconID {
      get { return characterHeadIconID_; }
      set {
        characterHeadIconID_ = value;
      }
    }

    /// <summary>当前头像框</summary>
    public const int CharacterFrameIDFieldNumber = 7;
    private int characterFrameID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterFrameID {
      get { return characterFrameID_; }
      set {
        characterFrameID_ = value;
      }
    }

    /// <summary>残局积分分数奖励</summary>
    public const int RankScoreFieldNumber = 8;
    private int rankScore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RankScore {
      get { return rankScore_; }
      set {
        rankScore_ = value;
      }
    }

    /// <summary>ELo分数</summary>
    public const int EloScroeFieldNumber = 9;
    /// <summary>
    /// Sent as field 9 under tag 72; the wire matches fields by number, so this name can differ
    /// from a peer's without breaking parsing.
    /// </summary>
    private int eloScroe_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int EloScroe {
      get { return eloScroe_; }
      set {
        eloScroe_ = value;
      }
    }

    /// <summary>卡牌皮肤</summary>
    public const int CharSkinIDFieldNumber = 10;
    private int charSkinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharSkinID {
      get { return charSkinID_; }
      set {
        charSkinID_ = value;
      }
    }

    /// <summary>
    /// Field numbers 1 to 10 give tags below 128, so each tag is one byte; for example Level = 5
    /// writes 32 followed by 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (CharacterID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(CharacterID);
      }
      if (Name.Length != 0) {
        // 26 is (3 << 3) | 2, length-delimited; WriteString writes the UTF-8 byte length and then
        // the bytes, so a non-ASCII name takes more bytes than it has characters.
        output.WriteRawTag(26);
        output.WriteString(Name);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
      if (Exp != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Exp);
      }
      if (CharacterHeadIconID != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CharacterHeadIconID);
      }
      if (CharacterFrameID != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(CharacterFrameID);
      }
      if (RankScore != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(RankScore);
      }
      if (EloScroe != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(EloScroe);
      }
      if (CharSkinID != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(CharSkinID);
      }
    }

    /// <summary>
    /// Mirrors WriteTo field by field. For example RoleID = 1 and Name = "ab" give (1 + 1) + (1 + 1
    /// + 2) = 6 bytes, the length ST_FIGHT_ROLE_INFO writes before this message through
    /// ComputeMessageSize.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (CharacterID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
      }
      if (Name.Length != 0) {
        // ComputeStringSize covers both the length prefix and the UTF-8 byte count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      if (Exp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
      }
      if (CharacterHeadIconID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
      }
      if (CharacterFrameID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
      }
      if (RankScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RankScore);
      }
      if (EloScroe != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(EloScroe);
      }
      if (CharSkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharSkinID);
      }
      return size;
    }

    /// <summary>
    /// Reads until ReadTag returns 0; each known tag overwrites its property (the last occurrence
    /// wins) and unknown tags are skipped, so fields absent from the input keep whatever the
    /// instance already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            CharacterID = input.ReadInt32();
            break;
          }
          case 26: {
            // Assigned through the Name setter, which applies its non-null check.
            Name = input.ReadString();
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
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
          case 56: {
            CharacterFrameID = input.ReadInt32();
            break;
          }
          case 64: {
            RankScore = input.ReadInt32();
            break;
          }
          case 72: {
            EloScroe = input.ReadInt32();
            break;
          }
          case 80: {
            CharSkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
