/*
 * Carries a point ID and a list of character items for one request, and converts it to and from
 * the protobuf wire format. WriteTo and CalculateSize walk the same fields in the same order, so
 * the size reported matches the bytes written. MergeFrom reads tags until the stream ends, and
 * Parser builds the fresh instance it fills.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Diagnostics;

namespace Protocol {
  /// <summary>Request for MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE</summary>
  public sealed class MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE : pb::IMessage
  {
    /// <summary>Field number for the "pointID" field.</summary>
    public const int PointIDFieldNumber = 1;
    private int pointID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PointID {
      get { return pointID_; }
      set {
        pointID_ = value;
      }
    }

    /// <summary>Field number for the "fightCharItemList" field.</summary>
    public const int FightCharItemListFieldNumber = 2;
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> fightCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> FightCharItemList {
      get { return fightCharItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A zero PointID is left off the wire entirely, so a reader sees zero either way; tag 8 is
      // field 1 shifted left three bits with varint wire type 0.
      if (PointID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PointID);
      }
      fightCharItemList_.WriteTo(output, _repeated_fightCharItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointID != 0) {
        // One byte for tag 8 plus the varint length: PointID 300 takes 2 varint bytes for 3 in
        // total, while any negative value takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointID);
      }
      size += fightCharItemList_.CalculateSize(_repeated_fightCharItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Unknown tags are skipped and not kept, so fields this type does not know are dropped.
          default:
            input.SkipLastField();
            break;
          case 8: {
            PointID = input.ReadInt32();
            break;
          }
          case 18: {
            // Tag 18 is field 2 with length-delimited wire type 2; each occurrence appends one
            // item, so merging into a non-empty instance keeps the existing entries.
            fightCharItemList_.AddEntriesFrom(input, _repeated_fightCharItemList_codec);
            break;
          }
        }
      }
    }

    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_fightCharItemList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);

    private static readonly pb::MessageParser<MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE> _parser = new pb::MessageParser<MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE>(() => new MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_EXECUTE_JIANGHU_ADVENTURE> Parser { get { return _parser; } }
  }
}
