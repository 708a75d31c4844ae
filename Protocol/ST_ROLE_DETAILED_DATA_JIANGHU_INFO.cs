/*
 * Converts a player's detailed data for this area between an object and protobuf bytes. It holds a
 * start point id, a map of point items keyed by int, three repeated message lists and two optional
 * nested messages. WriteTo and CalculateSize walk fields 1 to 7 in the same order and hand map and
 * list encoding to the static codecs, so those codecs fix both the tags written and the tags
 * MergeFrom matches. MergeFrom appends list entries, adds map entries and merges into existing
 * nested messages, so calling it on a filled object combines data instead of replacing it.
 * Collections are readonly and have no setters, so callers change them in place.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 玩家详细数据结构体---江湖数据
  /// </summary>
  public sealed class ST_ROLE_DETAILED_DATA_JIANGHU_INFO : pb::IMessage {
    /// <summary>
    /// Shared parser that builds an empty instance for each parse; parent messages can pass it to
    /// their own field codecs.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_DETAILED_DATA_JIANGHU_INFO> _parser = new pb::MessageParser<ST_ROLE_DETAILED_DATA_JIANGHU_INFO>(() => new ST_ROLE_DETAILED_DATA_JIANGHU_INFO());
    /// <summary>
    /// Created once and never replaced, so every read of JiangHuPointItemMap returns this same
    /// object.
    /// </summary>
    private readonly pbc::MapField<int, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM> jiangHuPointItemMap_ = new pbc::MapField<int, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM>();
    /// <summary>
    /// Each map entry is written as a small nested message under outer tag 18 (field 2,
    /// length-delimited). Inside it, the key sits under tag 8 (entry field 1, varint) and the value
    /// under tag 18 (entry field 2, length-delimited), and the value type's own Parser reads the
    /// value bytes.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM>.Codec _map_jiangHuPointItemMap_codec
        = new pbc::MapField<int, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM.Parser), 18);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_DETAILED_DATA_JIANGHU_INFO> Parser { get { return _parser; } }
    
    /// <summary>Field number for the "JiangHuStartPointID" field.</summary>
    public const int JiangHuStartPointIDFieldNumber = 1;
    private int jiangHuStartPointID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuStartPointID {
      get { return jiangHuStartPointID_; }
      set {
        jiangHuStartPointID_ = value;
      }
    }

    /// <summary>Field number for the "JiangHuPointItemMap" field.</summary>
    public const int JiangHuPointItemMapFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_ROLE_JIANGHU_POINT_ITEM> JiangHuPointItemMap {
      get { return jiangHuPointItemMap_; }
    }

    /// <summary>Field number for the "JiangHuCharItemList" field.</summary>
    public const int JiangHuCharItemListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2; each element is written as its own tagged,
    /// length-prefixed message, so a list of three items repeats the tag three times.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_jiangHuCharItemList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> jiangHuCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> JiangHuCharItemList {
      get { return jiangHuCharItemList_; }
    }

    /// <summary>Field number for the "JianghuLordItemCacheList" field.</summary>
    public const int JianghuLordItemCacheListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2, so each element is a separate length-delimited field 4 entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_JIANGHU_LORD_ITEM_CACHE> _repeated_jianghuLordItemCacheList_codec
        = pb::FieldCodec.ForMessage(34, global::Protocol.ST_ROLE_JIANGHU_LORD_ITEM_CACHE.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_JIANGHU_LORD_ITEM_CACHE> jianghuLordItemCacheList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_JIANGHU_LORD_ITEM_CACHE>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_ROLE_JIANGHU_LORD_ITEM_CACHE> JianghuLordItemCacheList {
      get { return jianghuLordItemCacheList_; }
    }

    /// <summary>Field number for the "JiangHuReportItemList" field.</summary>
    public const int JiangHuReportItemListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, so each element is a separate length-delimited field 5 entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_REPORT_ITEM> _repeated_jiangHuReportItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Protocol.ST_JIANGHU_REPORT_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_REPORT_ITEM> jiangHuReportItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_REPORT_ITEM>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_REPORT_ITEM> JiangHuReportItemList {
      get { return jiangHuReportItemList_; }
    }

    /// <summary>Field number for the "RoleJiangHuInfo" field.</summary>
    public const int RoleJiangHuInfoFieldNumber = 6;
    /// <summary>
    /// Null means absent: WriteTo and CalculateSize skip it, and MergeFrom creates it the first
    /// time it meets tag 50.
    /// </summary>
    private global::Protocol.ST_ROLE_JIANGHU_INFO roleJiangHuInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_JIANGHU_INFO RoleJiangHuInfo {
      get { return roleJiangHuInfo_; }
      set {
        roleJiangHuInfo_ = value;
      }
    }

    /// <summary>Field number for the "AdventureInfo" field.</summary>
    public const int AdventureInfoFieldNumber = 7;
    /// <summary>
    /// Same null-means-absent rule as roleJiangHuInfo_, here for field 7 and tag 58.
    /// </summary>
    private global::Protocol.ST_JIANGHU_ADVENTURE_INFO adventureInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ADVENTURE_INFO AdventureInfo {
      get { return adventureInfo_; }
      set {
        adventureInfo_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A start point id of zero is not written, and a reader treats the missing tag as zero.
      if (JiangHuStartPointID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(JiangHuStartPointID);
      }
      // An empty map or list writes no bytes, so on the wire an empty collection and an untouched
      // one look the same.
      jiangHuPointItemMap_.WriteTo(output, _map_jiangHuPointItemMap_codec);
      jiangHuCharItemList_.WriteTo(output, _repeated_jiangHuCharItemList_codec);
      jianghuLordItemCacheList_.WriteTo(output, _repeated_jianghuLordItemCacheList_codec);
      jiangHuReportItemList_.WriteTo(output, _repeated_jiangHuReportItemList_codec);
      // Tag 50 is (6 << 3) | 2; WriteMessage writes the nested message's length first and then its
      // bytes, taking that length from the nested CalculateSize.
      if (roleJiangHuInfo_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(RoleJiangHuInfo);
      }
      if (adventureInfo_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(AdventureInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (JiangHuStartPointID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuStartPointID);
      }
      // Each codec sums the tag, length prefix and body of every entry, which matches what the
      // WriteTo calls above emit.
      size += jiangHuPointItemMap_.CalculateSize(_map_jiangHuPointItemMap_codec);
      size += jiangHuCharItemList_.CalculateSize(_repeated_jiangHuCharItemList_codec);
      size += jianghuLordItemCacheList_.CalculateSize(_repeated_jianghuLordItemCacheList_codec);
      size += jiangHuReportItemList_.CalculateSize(_repeated_jiangHuReportItemList_codec);
      if (roleJiangHuInfo_ != null) {
        // ComputeMessageSize counts both the length prefix and the nested body; the added 1 is the
        // tag byte 50.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleJiangHuInfo);
      }
      if (adventureInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AdventureInfo);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and not kept, so writing this object out again drops
            // them.
            input.SkipLastField();
            break;
          case 8: {
            JiangHuStartPointID = input.ReadInt32();
            break;
          }
          case 18: {
            // Each tag 18 carries one entry; under protobuf map rules, a key that is already
            // present takes the value from the later entry.
            jiangHuPointItemMap_.AddEntriesFrom(input, _map_jiangHuPointItemMap_codec);
            break;
          }
          case 26: {
            // Each tag 26 adds one element to the end of the list, and elements already present
            // stay.
            jiangHuCharItemList_.AddEntriesFrom(input, _repeated_jiangHuCharItemList_codec);
            break;
          }
          case 34: {
            jianghuLordItemCacheList_.AddEntriesFrom(input, _repeated_jianghuLordItemCacheList_codec);
            break;
          }
          case 42: {
            jiangHuReportItemList_.AddEntriesFrom(input, _repeated_jiangHuReportItemList_codec);
            break;
          }
          case 50: {
            // The nested message is reused if it already exists, so a second tag 50 updates only
            // the fields it carries instead of replacing the whole message.
            if (roleJiangHuInfo_ == null) {
              roleJiangHuInfo_ = new global::Protocol.ST_ROLE_JIANGHU_INFO();
            }
            input.ReadMessage(roleJiangHuInfo_);
            break;
          }
          case 58: {
            // Same create-then-merge rule as field 6, applied to the field 7 message under tag 58.
            if (adventureInfo_ == null) {
              adventureInfo_ = new global::Protocol.ST_JIANGHU_ADVENTURE_INFO();
            }
            input.ReadMessage(adventureInfo_);
            break;
          }
        }
      }
    }

  }

}
