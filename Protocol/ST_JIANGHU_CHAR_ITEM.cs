/*
 * Holds one record with an int-keyed map of nested messages, a string and five int fields, and
 * converts it to and from the protobuf binary wire format. WriteTo emits fields in field-number
 * order, with the map placed between fields 1 and 3, and omits zero ints and an empty string.
 * CalculateSize mirrors those same checks, so the computed length matches what WriteTo produces.
 * MergeFrom reads tags until the input ends, overwriting scalars, adding map entries and skipping
 * tags it does not recognise.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 江湖武将信息
  /// </summary>
  public sealed class ST_JIANGHU_CHAR_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_JIANGHU_CHAR_ITEM> _parser = new pb::MessageParser<ST_JIANGHU_CHAR_ITEM>(() => new ST_JIANGHU_CHAR_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_JIANGHU_CHAR_ITEM> Parser { get { return _parser; } }

    public const int ConfigIDFieldNumber = 1;
    private int configID_;

    public const int SkillItemMapFieldNumber = 2;
    /// <summary>
    /// Each map entry is encoded as a nested message: the key as field 1 varint (tag 8) and the
    /// value as field 2 length-delimited (tag 18). The whole entry sits under tag 18, which is
    /// field 2 of this message. Values are parsed with the nested type's own parser.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_JIANGHU_SKILL_ITEM>.Codec _map_skillItemMap_codec
        = new pbc::MapField<int, global::Protocol.ST_JIANGHU_SKILL_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_JIANGHU_SKILL_ITEM.Parser), 18);
    private readonly pbc::MapField<int, global::Protocol.ST_JIANGHU_SKILL_ITEM> skillItemMap_ = new pbc::MapField<int, global::Protocol.ST_JIANGHU_SKILL_ITEM>();

    public const int WuXingFieldNumber = 3;
    private int wuXing_;

    public const int JiangHuHpFieldNumber = 4;
    private int jiangHuHp_;

    public const int NameFieldNumber = 5;
    private string name_ = "";

    public const int CharSkinIDFieldNumber = 6;
    private int charSkinID_;

    public const int FateIDFieldNumber = 7;
    private int fateID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_JIANGHU_SKILL_ITEM> SkillItemMap {
      get { return skillItemMap_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WuXing {
      get { return wuXing_; }
      set {
        wuXing_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuHp {
      get { return jiangHuHp_; }
      set {
        jiangHuHp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with ArgumentNullException. This keeps the field non-null, so WriteTo
        // and CalculateSize can read Name.Length without a null check. The empty string is the
        // unset state and is never written.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharSkinID {
      get { return charSkinID_; }
      set {
        charSkinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FateID {
      get { return fateID_; }
      set {
        fateID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      // Every map entry is written with its own tag 18 and length prefix. An empty map writes
      // nothing.
      skillItemMap_.WriteTo(output, _map_skillItemMap_codec);
      if (WuXing != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(WuXing);
      }
      if (JiangHuHp != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(JiangHuHp);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Name);
      }
      if (CharSkinID != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(CharSkinID);
      }
      if (FateID != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(FateID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      size += skillItemMap_.CalculateSize(_map_skillItemMap_codec);
      if (WuXing != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WuXing);
      }
      if (JiangHuHp != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuHp);
      }
      if (Name.Length != 0) {
        // ComputeStringSize covers the length prefix and the UTF-8 bytes. For example, "abc" gives
        // 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (CharSkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharSkinID);
      }
      if (FateID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FateID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the enclosing length limit when this
      // message is nested, which ends the loop. A scalar that appears twice keeps the last value
      // read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag 18 carries one entry. A later entry with the same key replaces the earlier
            // value rather than raising an error.
            skillItemMap_.AddEntriesFrom(input, _map_skillItemMap_codec);
            break;
          }
          case 24: {
            WuXing = input.ReadInt32();
            break;
          }
          case 32: {
            JiangHuHp = input.ReadInt32();
            break;
          }
          case 42: {
            Name = input.ReadString();
            break;
          }
          case 48: {
            CharSkinID = input.ReadInt32();
            break;
          }
          case 56: {
            FateID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
