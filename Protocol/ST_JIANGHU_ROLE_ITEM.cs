/*
 * Holds one record made of a 64-bit id, a string, a list of ST_JIANGHU_CHAR_ITEM messages and two
 * int fields, and converts it to and from the protobuf binary wire format. WriteTo writes fields
 * in field-number order, leaving out zero numbers and an empty string. CalculateSize counts the
 * same bytes with the same checks. MergeFrom reads until the input ends, and each list element is
 * parsed by the nested type's parser, so the record and all its nested items decode from one
 * buffer.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 江湖争霸玩家信息
  /// </summary>
  public sealed class ST_JIANGHU_ROLE_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_JIANGHU_ROLE_ITEM> _parser = new pb::MessageParser<ST_JIANGHU_ROLE_ITEM>(() => new ST_JIANGHU_ROLE_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_JIANGHU_ROLE_ITEM> Parser { get { return _parser; } }

    public const int LogicIDFieldNumber = 1;
    private long logicID_;

    public const int RoleNameFieldNumber = 2;
    private string roleName_ = "";

    public const int FightCharItemListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2. Message lists are not packed, so each element is written
    /// as its own tag 26, a length, then the element's bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_fightCharItemList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> fightCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();

    public const int PlayerHeadIconIDFieldNumber = 4;
    private int playerHeadIconID_;

    public const int PlayerFrameIDFieldNumber = 5;
    private int playerFrameID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LogicID {
      get { return logicID_; }
      set {
        logicID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> FightCharItemList {
      get { return fightCharItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayerHeadIconID {
      get { return playerHeadIconID_; }
      set {
        playerHeadIconID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PlayerFrameID {
      get { return playerFrameID_; }
      set {
        playerFrameID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // 0L is the default, so an id of zero is not written and reads back as zero.
      if (LogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(LogicID);
      }
      if (RoleName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      fightCharItemList_.WriteTo(output, _repeated_fightCharItemList_codec);
      if (PlayerHeadIconID != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(PlayerHeadIconID);
      }
      if (PlayerFrameID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(PlayerFrameID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LogicID != 0L) {
        // An int64 varint takes 1 to 10 bytes, plus the one-byte tag. For example, an id of 1
        // costs 1 byte and 2^35 costs 6.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LogicID);
      }
      if (RoleName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      // Each element adds its tag byte, its length prefix and its own CalculateSize result. An
      // empty list adds 0.
      size += fightCharItemList_.CalculateSize(_repeated_fightCharItemList_codec);
      if (PlayerHeadIconID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerHeadIconID);
      }
      if (PlayerFrameID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PlayerFrameID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Calling MergeFrom on an object that already holds data keeps that data. Scalars present in
      // the input are overwritten, and absent ones keep their old values.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LogicID = input.ReadInt64();
            break;
          }
          case 18: {
            RoleName = input.ReadString();
            break;
          }
          case 26: {
            // Each tag 26 appends one parsed element, so repeated occurrences accumulate in
            // arrival order. Existing items are not cleared first.
            fightCharItemList_.AddEntriesFrom(input, _repeated_fightCharItemList_codec);
            break;
          }
          case 32: {
            PlayerHeadIconID = input.ReadInt32();
            break;
          }
          case 40: {
            PlayerFrameID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
