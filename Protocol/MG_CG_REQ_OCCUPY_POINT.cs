/*
 * Serializes and parses a request holding an integer ConfigID and a list of ST_JIANGHU_CHAR_ITEM
 * entries in protobuf wire format. WriteTo and CalculateSize apply the same zero check, so the
 * reported size matches the bytes written, and MergeFrom reads tags until input ends.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///请求占据坐标
  /// </summary>
  public sealed class MG_CG_REQ_OCCUPY_POINT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_OCCUPY_POINT> _parser = new pb::MessageParser<MG_CG_REQ_OCCUPY_POINT>(() => new MG_CG_REQ_OCCUPY_POINT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_OCCUPY_POINT> Parser { get { return _parser; } }

    /// <summary>Field number for the "ConfigID" field.</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>Field number for the "FightCharItemList" field.</summary>
    public const int FightCharItemListFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 shifted left three bits (16) plus wire type 2, so each list entry goes out
    /// as its own tagged, length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_fightCharItemList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    /// <summary>
    /// Readonly, so the list is edited in place through the getter; MergeFrom appends to it rather
    /// than clearing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> fightCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> FightCharItemList {
      get { return fightCharItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero ConfigID is left off the wire, and a reader still sees 0 because an absent field
      // keeps its default.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      fightCharItemList_.WriteTo(output, _repeated_fightCharItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // One byte for tag 8 plus the varint length, so ConfigID 300 takes 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      size += fightCharItemList_.CalculateSize(_repeated_fightCharItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A second ConfigID tag overwrites the first value, while list entries keep accumulating.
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
