/*
 * Holds one fighting role's setup (base info, hit points, coin and experience amounts, skills,
 * shop list, battle records and display IDs) and converts it to and from the protobuf wire format.
 * WriteTo emits each set field in field-number order, CalculateSize predicts exactly those bytes,
 * and MergeFrom reads the same tags back into the same private fields, so all three must keep
 * matching tags and skip conditions. Singular fields holding their default (0, false, null, or
 * FrtFighter for RoleType) are left off the wire, and a reader then keeps whatever the instance
 * already had for them. The three lists are owned by the instance and only exposed for in-place
 * edits, never replaced.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_FIGHT_ROLE_INFO : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty instance for each parse, so parsed messages
    /// never share field state.
    /// </summary>
    private static readonly pb::MessageParser<ST_FIGHT_ROLE_INFO> _parser = new pb::MessageParser<ST_FIGHT_ROLE_INFO>(() => new ST_FIGHT_ROLE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_ROLE_INFO> Parser { get { return _parser; } }

    /// <summary>玩家基础信息</summary>
    public const int BaseInfoFieldNumber = 1;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates an instance the
    /// first time tag 10 arrives.
    /// </summary>
    private ST_ROLE_BASE_INFO baseInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_ROLE_BASE_INFO BaseInfo {
      get { return baseInfo_; }
      set {
        baseInfo_ = value;
      }
    }

    /// <summary>最大生命值</summary>
    public const int MaxHPFieldNumber = 2;
    /// <summary>
    /// Zero is the protobuf default and is not sent, so a receiver cannot tell an explicit 0 from
    /// an unset value; the same holds for every int field below.
    /// </summary>
    private int maxHP_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxHP {
      get { return maxHP_; }
      set {
        maxHP_ = value;
      }
    }

    /// <summary>初始金币</summary>
    public const int DefaultCoinFieldNumber = 3;
    private int defaultCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DefaultCoin {
      get { return defaultCoin_; }
      set {
        defaultCoin_ = value;
      }
    }

    /// <summary>每回合玩家增加经验</summary>
    public const int RoundAddExpFieldNumber = 4;
    private int roundAddExp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoundAddExp {
      get { return roundAddExp_; }
      set {
        roundAddExp_ = value;
      }
    }

    /// <summary>回合结束收入</summary>
    public const int RoundAddCoinFieldNumber = 5;
    private int roundAddCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RoundAddCoin {
      get { return roundAddCoin_; }
      set {
        roundAddCoin_ = value;
      }
    }

    /// <summary>胜方收入</summary>
    public const int WinAddCoinFieldNumber = 6;
    private int winAddCoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WinAddCoin {
      get { return winAddCoin_; }
      set {
        winAddCoin_ = value;
      }
    }

    /// <summary>技能ID列表</summary>
    public const int SkillItemListFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 with wire type 2, (7 &lt;&lt; 3) | 2, the length-delimited form each skill
    /// item is written in, one tag per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_SKILL_ITEM> _repeated_skillItemList_codec
        = pb::FieldCodec.ForMessage(58, global::Protocol.ST_ROLE_SKILL_ITEM.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers fill it in place; MergeFrom appends to it
    /// rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM> skillItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_ROLE_SKILL_ITEM> SkillItemList {
      get { return skillItemList_; }
    }

    /// <summary>自动生成属性</summary>
    public const int IsAutoLineupFieldNumber = 8;
    private bool isAutoLineup_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAutoLineup {
      get { return isAutoLineup_; }
      set {
        isAutoLineup_ = value;
      }
    }

    /// <summary>五行</summary>
    public const int WuXingFieldNumber = 9;
    private int wuXing_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WuXing {
      get { return wuXing_; }
      set {
        wuXing_ = value;
      }
    }

    /// <summary>玩家的类型</summary>
    public const int RoleTypeFieldNumber = 10;
    /// <summary>
    /// MergeFrom assigns this field directly from the wire, so any numeric value, named in the enum
    /// or not, can end up here.
    /// </summary>
    private global::Protocol.FIGHT_ROLE_TYPE roleType_ = global::Protocol.FIGHT_ROLE_TYPE.FrtFighter;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.FIGHT_ROLE_TYPE RoleType {
      get { return roleType_; }
      set {
        roleType_ = value;
      }
    }

    /// <summary>商店ID列表</summary>
    public const int FetchShopSkillListFieldNumber = 11;
    /// <summary>
    /// Tag 90 is field 11 with wire type 2, so WriteTo emits the whole list as one packed,
    /// length-prefixed run of varints; MergeFrom also accepts tag 88 for values sent one per tag.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_fetchShopSkillList_codec
        = pb::FieldCodec.ForInt32(90);
    private readonly pbc::RepeatedField<int> fetchShopSkillList_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> FetchShopSkillList {
      get { return fetchShopSkillList_; }
    }

    /// <summary>战报记录</summary>
    public const int FightMessageListFieldNumber = 12;
    /// <summary>
    /// Tag 98 is (12 &lt;&lt; 3) | 2; each battle record is written as its own length-delimited
    /// nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
        = pb::FieldCodec.ForMessage(98, global::Protocol.ST_FIGHT_MESSAGE_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> FightMessageList {
      get { return fightMessageList_; }
    }

    /// <summary>残局棋盘皮肤</summary>
    public const int BattleFieldSkinIDFieldNumber = 13;
    private int battleFieldSkinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleFieldSkinID {
      get { return battleFieldSkinID_; }
      set {
        battleFieldSkinID_ = value;
      }
    }

    /// <summary>战斗天象</summary>
    public const int FateIDFieldNumber = 14;
    private int fateID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FateID {
      get { return fateID_; }
      set {
        fateID_ = value;
      }
    }

    /// <summary>
    /// Each field is preceded by a one-byte tag, (field number &lt;&lt; 3) | wire type; for example
    /// MaxHP = 300 goes out as 16 followed by the varint bytes 0xAC 0x02.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (baseInfo_ != null) {
        // 10 is field 1, length-delimited; WriteMessage writes the nested message's CalculateSize
        // result as a length and then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(BaseInfo);
      }
      if (MaxHP != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(MaxHP);
      }
      if (DefaultCoin != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(DefaultCoin);
      }
      if (RoundAddExp != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(RoundAddExp);
      }
      if (RoundAddCoin != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(RoundAddCoin);
      }
      if (WinAddCoin != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(WinAddCoin);
      }
      // Repeated fields write nothing when empty, so no guard is needed; each element gets its own
      // tag 58.
      skillItemList_.WriteTo(output, _repeated_skillItemList_codec);
      // Bools are written only when true, as tag 64 followed by a single byte.
      if (IsAutoLineup != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsAutoLineup);
      }
      if (WuXing != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(WuXing);
      }
      // RoleType is omitted only when it is FrtFighter, mirroring its field initializer. If one
      // of these defaults changes without the other, an unsent RoleType reads back as a different
      // type than was set.
      if (RoleType != global::Protocol.FIGHT_ROLE_TYPE.FrtFighter) {
        output.WriteRawTag(80);
        output.WriteEnum((int) RoleType);
      }
      // Packed form: one tag 90, one length, then all values; an empty list writes nothing.
      fetchShopSkillList_.WriteTo(output, _repeated_fetchShopSkillList_codec);
      fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
      if (BattleFieldSkinID != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(BattleFieldSkinID);
      }
      if (FateID != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(FateID);
      }
    }

    /// <summary>
    /// Must mirror WriteTo exactly, because ComputeMessageSize uses this result as the length
    /// prefix when this message is nested, and any difference corrupts the enclosing stream. Every
    /// tag fits in one byte because all field numbers are below 16, hence each leading 1.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (baseInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BaseInfo);
      }
      if (MaxHP != 0) {
        // ComputeInt32Size gives the varint length: 1 byte for 0 to 127, 2 bytes for 300, and 10
        // bytes for any negative value, since negative int32 values are sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxHP);
      }
      if (DefaultCoin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(DefaultCoin);
      }
      if (RoundAddExp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundAddExp);
      }
      if (RoundAddCoin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RoundAddCoin);
      }
      if (WinAddCoin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WinAddCoin);
      }
      size += skillItemList_.CalculateSize(_repeated_skillItemList_codec);
      if (IsAutoLineup != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (WuXing != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WuXing);
      }
      if (RoleType != global::Protocol.FIGHT_ROLE_TYPE.FrtFighter) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RoleType);
      }
      size += fetchShopSkillList_.CalculateSize(_repeated_fetchShopSkillList_codec);
      size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
      if (BattleFieldSkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleFieldSkinID);
      }
      if (FateID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FateID);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, overwriting singular fields (the
    /// last occurrence wins), appending to lists and merging into BaseInfo. Fields absent from the
    /// input keep their current values, so merging into a reused instance mixes old and new data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Tags this class does not list are skipped, so a message carrying extra fields still
            // parses.
            input.SkipLastField();
            break;
          case 10: {
            // An existing BaseInfo is merged into rather than replaced, so several tag 10 entries
            // combine their fields.
            if (baseInfo_ == null) {
              baseInfo_ = new global::Protocol.ST_ROLE_BASE_INFO();
            }
            input.ReadMessage(baseInfo_);
            break;
          }
          case 16: {
            MaxHP = input.ReadInt32();
            break;
          }
          case 24: {
            DefaultCoin = input.ReadInt32();
            break;
          }
          case 32: {
            RoundAddExp = input.ReadInt32();
            break;
          }
          case 40: {
            RoundAddCoin = input.ReadInt32();
            break;
          }
          case 48: {
            WinAddCoin = input.ReadInt32();
            break;
          }
          case 58: {
            skillItemList_.AddEntriesFrom(input, _repeated_skillItemList_codec);
            break;
          }
          case 64: {
            IsAutoLineup = input.ReadBool();
            break;
          }
          case 72: {
            WuXing = input.ReadInt32();
            break;
          }
          case 80: {
            // Cast without a range check, so unrecognized enum numbers are kept as plain integers
            // in the enum type.
            roleType_ = (global::Protocol.FIGHT_ROLE_TYPE) input.ReadEnum();
            break;
          }
          // Both encodings are accepted: 90 for a packed run and 88 for a single unpacked varint;
          // AddEntriesFrom picks the read path from the tag.
          case 90:
          case 88: {
            fetchShopSkillList_.AddEntriesFrom(input, _repeated_fetchShopSkillList_codec);
            break;
          }
          case 98: {
            fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
            break;
          }
          case 104: {
            BattleFieldSkinID = input.ReadInt32();
            break;
          }
          case 112: {
            FateID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
