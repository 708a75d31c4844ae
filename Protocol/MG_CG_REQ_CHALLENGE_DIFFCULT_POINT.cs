/*
 * Carries an integer ConfigID in field 1 and a list of ST_JIANGHU_CHAR_ITEM messages in field 2 as
 * a protobuf message. CalculateSize must agree with the bytes WriteTo emits, and MergeFrom reads
 * those bytes back. A new field therefore needs matching changes in all three methods and its own
 * case in the tag switch.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
  public sealed class MG_CG_REQ_CHALLENGE_DIFFCULT_POINT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CHALLENGE_DIFFCULT_POINT> _parser = new pb::MessageParser<MG_CG_REQ_CHALLENGE_DIFFCULT_POINT>(() => new MG_CG_REQ_CHALLENGE_DIFFCULT_POINT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MG_CG_REQ_CHALLENGE_DIFFCULT_POINT> Parser { get { return _parser; } }

    /// <summary>挑战难度据点</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    /// <summary>
    /// 挑战英雄列表
    /// </summary>
    public const int FightCharItemListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits plus wire type 2 (length-delimited), so each list
    /// element is written as its own tagged, length-prefixed sub-message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_fightCharItemList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> fightCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> FightCharItemList {
      get { return fightCharItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero ConfigID is not written at all, so a reader sees zero both when 0 was sent and when
      // the value was never set.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      fightCharItemList_.WriteTo(output, _repeated_fightCharItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // One byte for tag 8 plus the varint length; for example ConfigID 300 gives 1 + 2 = 3
        // bytes, while any negative value takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      size += fightCharItemList_.CalculateSize(_repeated_fightCharItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Tags that match no case are
      // skipped and dropped. A repeated ConfigID tag overwrites the earlier value, while list
      // entries are appended to any already present.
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
            fightCharItemList_.AddEntriesFrom(input, _repeated_fightCharItemList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
