/*
 * Defines six sealed protobuf message types that hand-code the binary wire format for maps, a
 * packed int list, a bool and an int. Each type pairs a static MessageParser, whose factory builds
 * an empty instance for MergeFrom to fill, with static codecs that fix every field's tag. WriteTo
 * emits fields in field-number order and skips empty maps and default scalars. CalculateSize must
 * count exactly the bytes WriteTo produces, because the library sizes the output buffer from it
 * before writing. MergeFrom reads tags until the stream ends and dispatches each one to the
 * matching field.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {
  /// <summary>
  /// Message carrying one map from int64 keys to nested ST_ROLE_JIANGHU_SHOWSKILL_INFO messages,
  /// stored as field 1.
  /// </summary>
  public sealed class MG_CG_REQ_GET_SHOWSKILL_INFOS : pb::IMessage {
    public const int ShowSkillInfosMapFieldNumber = 1;
    /// <summary>
    /// The factory returns a fresh instance, so every parse starts from empty fields before
    /// MergeFrom adds to them.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_REQ_GET_SHOWSKILL_INFOS> _parser = new pb::MessageParser<MG_CG_REQ_GET_SHOWSKILL_INFOS>(() => new MG_CG_REQ_GET_SHOWSKILL_INFOS());
    /// <summary>
    /// Each map entry is encoded as a small nested message: the key is field 1 as a varint (tag 8 =
    /// 1&lt;&lt;3|0), and the value is field 2, length-delimited (tag 18 = 2&lt;&lt;3|2). Each
    /// entry is written under the outer tag 10 (field 1, wire type 2), which must match the case
    /// label in MergeFrom.
    /// </summary>
    private static readonly pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>.Codec _map_showSkillInfosMap_codec
        = new pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO.Parser), 10);
    /// <summary>
    /// The map is readonly and has only a getter, so callers change its contents in place and can
    /// never replace or null it.
    /// </summary>
    private readonly pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO> showSkillInfosMap_ = new pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_GET_SHOWSKILL_INFOS> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO> ShowSkillInfosMap {
      get { return showSkillInfosMap_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty map writes no bytes at all, so an empty message serializes to zero bytes.
      showSkillInfosMap_.WriteTo(output, _map_showSkillInfosMap_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Adds, for every entry, the outer tag, the length prefix and the encoded key and value,
      // which are the same bytes WriteTo emits.
      size += showSkillInfosMap_.CalculateSize(_map_showSkillInfosMap_codec);
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; a message may arrive in
      // any field order.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are consumed and discarded rather than rejected, so data written with
            // extra fields still parses.
            input.SkipLastField();
            break;
          case 10: {
            // Each occurrence of tag 10 carries one entry. A later entry with an already-seen key
            // replaces the earlier value, following protobuf map rules, and MergeFrom on a
            // non-empty instance adds to what it already holds.
            showSkillInfosMap_.AddEntriesFrom(input, _map_showSkillInfosMap_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Has the same wire layout as the request type above, one int64-to-message map under field 1, so
  /// bytes from either type parse into the other.
  /// </summary>
  public sealed class MG_CG_RLT_GET_SHOWSKILL_INFOS : pb::IMessage {
    public const int ShowSkillInfosMapFieldNumber = 1;
    private static readonly pb::MessageParser<MG_CG_RLT_GET_SHOWSKILL_INFOS> _parser = new pb::MessageParser<MG_CG_RLT_GET_SHOWSKILL_INFOS>(() => new MG_CG_RLT_GET_SHOWSKILL_INFOS());
    private static readonly pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>.Codec _map_showSkillInfosMap_codec
        = new pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO.Parser), 10);
    private readonly pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO> showSkillInfosMap_ = new pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_GET_SHOWSKILL_INFOS> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<long, global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO> ShowSkillInfosMap {
      get { return showSkillInfosMap_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      showSkillInfosMap_.WriteTo(output, _map_showSkillInfosMap_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += showSkillInfosMap_.CalculateSize(_map_showSkillInfosMap_codec);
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
            showSkillInfosMap_.AddEntriesFrom(input, _map_showSkillInfosMap_codec);
            break;
          }
        }
      }
    }

  }


  public sealed class MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY : pb::IMessage {
    public const int NewHeroHPMapFieldNumber = 1;
    private static readonly pb::MessageParser<MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY> _parser = new pb::MessageParser<MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY>(() => new MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY());
    /// <summary>
    /// For {5: 120}, each entry is written as 0A 04 08 05 10 78: outer tag 10, length 4, key tag 8
    /// with 5, then value tag 16 (field 2 varint) with 120. Because 120 is below 128 it fits in one
    /// varint byte, which gives 6 bytes in all.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_newHeroHPMap_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 10);
    private readonly pbc::MapField<int, int> newHeroHPMap_ = new pbc::MapField<int, int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> NewHeroHPMap {
      get { return newHeroHPMap_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      newHeroHPMap_.WriteTo(output, _map_newHeroHPMap_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += newHeroHPMap_.CalculateSize(_map_newHeroHPMap_codec);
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
            newHeroHPMap_.AddEntriesFrom(input, _map_newHeroHPMap_codec);
            break;
          }
        }
      }
    }

  }

  public sealed class MG_CG_REQ_JIANGHU_WORLDINFO : pb::IMessage {
    public const int IsNeedWordTrendFieldNumber = 1;
    public const int PointInfoListFieldNumber = 2;
    private static readonly pb::MessageParser<MG_CG_REQ_JIANGHU_WORLDINFO> _parser = new pb::MessageParser<MG_CG_REQ_JIANGHU_WORLDINFO>(() => new MG_CG_REQ_JIANGHU_WORLDINFO());
    /// <summary>
    /// Tag 18 (field 2, wire type 2) makes the list packed. For [1, 300] WriteTo emits 12 03 01 AC
    /// 02: one tag, a length of 3, then the varints 1 and 300.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_pointInfoList_codec
        = pb::FieldCodec.ForInt32(18);
    private readonly pbc::RepeatedField<int> pointInfoList_ = new pbc::RepeatedField<int>();
    private bool isNeedWordTrend_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_JIANGHU_WORLDINFO> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsNeedWordTrend {
      get { return isNeedWordTrend_; }
      set {
        isNeedWordTrend_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> PointInfoList {
      get { return pointInfoList_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Under proto3 rules false is the default, so it is left off the wire; a reader that sees no
      // tag 8 keeps false.
      if (IsNeedWordTrend != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsNeedWordTrend);
      }
      pointInfoList_.WriteTo(output, _repeated_pointInfoList_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsNeedWordTrend != false) {
        // One byte for tag 8 and one for the bool varint, since true always encodes as the single
        // byte 01.
        size += 1 + 1;
      }
      size += pointInfoList_.CalculateSize(_repeated_pointInfoList_codec);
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
            // If tag 8 appears more than once, the last value read wins.
            IsNeedWordTrend = input.ReadBool();
            break;
          }
          // Accepts both the packed form (tag 18) and unpacked single varints (tag 16, field 2
          // wire type 0); AddEntriesFrom handles both and appends in arrival order.
          case 18:
          case 16: {
            pointInfoList_.AddEntriesFrom(input, _repeated_pointInfoList_codec);
            break;
          }
        }
      }
    }

  }

  public sealed class MG_CG_RLT_JIANGHU_WORLDINFO : pb::IMessage {
    public const int WorldTrendDataFieldNumber = 1;
    private static readonly pb::MessageParser<MG_CG_RLT_JIANGHU_WORLDINFO> _parser = new pb::MessageParser<MG_CG_RLT_JIANGHU_WORLDINFO>(() => new MG_CG_RLT_JIANGHU_WORLDINFO());
    private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec _map_worldTrendData_codec
        = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND.Parser), 10);
    /// <summary>
    /// The final argument 18 places this map in field 2, length-delimited. Only that outer tag
    /// differs from the codec above.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec _map_pointDict_codec
        = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT.Parser), 18);
    private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_JIANGHU_WORLDINFO> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> WorldTrendData {
      get { return worldTrendData_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      worldTrendData_.WriteTo(output, _map_worldTrendData_codec);
      // Field 1 is written before field 2 to keep field-number order. CalculateSize adds both maps
      // the same way, so the two methods stay equal.
      pointDict_.WriteTo(output, _map_pointDict_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += worldTrendData_.CalculateSize(_map_worldTrendData_codec);
      size += pointDict_.CalculateSize(_map_pointDict_codec);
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
            worldTrendData_.AddEntriesFrom(input, _map_worldTrendData_codec);
            break;
          }
          case 18: {
            pointDict_.AddEntriesFrom(input, _map_pointDict_codec);
            break;
          }
        }
      }
    }

    public const int PointDictFieldNumber = 2;
    /// <summary>
    /// Declared after the methods but still initialized with the other field initializers before
    /// any constructor body runs, so the map is never null.
    /// </summary>
    private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> pointDict_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> PointDict {
      get { return pointDict_; }
    }
  }

  public sealed class MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY : pb::IMessage {
    public const int WorldTrendObjectIdFieldNumber = 1;
    private static readonly pb::MessageParser<MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY> _parser = new pb::MessageParser<MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY>(() => new MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY());
    /// <summary>
    /// The same two value types used by MG_CG_RLT_JIANGHU_WORLDINFO sit here in fields 2 and 3
    /// (outer tags 18 and 26) because field 1 holds the int. The codecs therefore cannot be shared
    /// between the two classes, and bytes from one type do not parse into the other.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec _map_worldTrendData_codec
        = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND.Parser), 18);
    private static readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec _map_pointDict_codec
        = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT.Parser), 26);
    private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> worldTrendData_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND>();
    private int worldTrendObjectId_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WorldTrendObjectId {
      get { return worldTrendObjectId_; }
      set {
        worldTrendObjectId_ = value;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the proto3 default and is omitted, so a reader cannot tell an explicit 0 from an
      // absent field.
      if (WorldTrendObjectId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(WorldTrendObjectId);
      }
      worldTrendData_.WriteTo(output, _map_worldTrendData_codec);
      pointDict_.WriteTo(output, _map_pointDict_codec);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (WorldTrendObjectId != 0) {
        // For WorldTrendObjectId = 300 this adds 1 for tag 8 plus 2 for the varint AC 02, giving
        // 3. A negative value is sign-extended and takes 10 varint bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WorldTrendObjectId);
      }
      size += worldTrendData_.CalculateSize(_map_worldTrendData_codec);
      size += pointDict_.CalculateSize(_map_pointDict_codec);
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
            // Tag 8 here is field 1 of this message, not a map key; map keys are read only inside
            // AddEntriesFrom.
            WorldTrendObjectId = input.ReadInt32();
            break;
          }
          case 18: {
            worldTrendData_.AddEntriesFrom(input, _map_worldTrendData_codec);
            break;
          }
          case 26: {
            pointDict_.AddEntriesFrom(input, _map_pointDict_codec);
            break;
          }
        }
      }
    }

    /// <summary>
    /// These numbers must agree with the outer tags in the codecs above: 2&lt;&lt;3|2 = 18 and
    /// 3&lt;&lt;3|2 = 26.
    /// </summary>
    public const int WorldTrendDataFieldNumber = 2;
    public const int PointDictFieldNumber = 3;
    private readonly pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> pointDict_ = new pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_WORLD_TREND> WorldTrendData {
      get { return worldTrendData_; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT> PointDict {
      get { return pointDict_; }
    }
  }
}
