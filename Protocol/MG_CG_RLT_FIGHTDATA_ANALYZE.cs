/*
 * Holds one protobuf map, field 1, from int32 keys to ST_FIGHTDAT_ANALYZE_SKILL_ITEM messages.
 * WriteTo and CalculateSize both go through one shared map codec, so the size that is reported
 * matches the bytes that are written. MergeFrom reads each map entry record into the same
 * dictionary until the input ends.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_RLT_FIGHTDATA_ANALYZE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_FIGHTDATA_ANALYZE> _parser = new pb::MessageParser<MG_CG_RLT_FIGHTDATA_ANALYZE>(() => new MG_CG_RLT_FIGHTDATA_ANALYZE());
    /// <summary>
    /// Each map entry goes out as its own field-1 record (tag 10). Inside that record the key sits
    /// at tag 8 (field 1, varint) and the value at tag 18 (field 2, length-delimited), parsed by
    /// the item type's Parser.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>.Codec _map_fightDataAnalyze_codec
        = new pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM.Parser), 10);
    /// <summary>
    /// The map is readonly and returned as-is by FightDataAnalyze, so callers add or remove entries
    /// on this instance.
    /// </summary>
    private readonly pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM> fightDataAnalyze_ = new pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM>();
    public const int FightDataAnalyzeFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_FIGHTDATA_ANALYZE> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_FIGHTDAT_ANALYZE_SKILL_ITEM> FightDataAnalyze {
      get { return fightDataAnalyze_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      fightDataAnalyze_.WriteTo(output, _map_fightDataAnalyze_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The size is summed per entry: each one costs its tag, its length prefix, and the encoded
      // key and value. An empty map adds 0.
      size += fightDataAnalyze_.CalculateSize(_map_fightDataAnalyze_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag yields 0 at the end of input. Other tags are skipped so unknown
      // fields do not stop parsing.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Each tag-10 record adds one entry. A key that is already present takes the later
          // value, so the last duplicate wins.
          case 10: {
            fightDataAnalyze_.AddEntriesFrom(input, _map_fightDataAnalyze_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
