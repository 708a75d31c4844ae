/*
 * Carries a set of season tasks to and from the wire. It holds a map of ST_SEASON_TASK_ITEM
 * progress entries keyed by int, a total score, and a packed list of accepted reward ids. WriteTo
 * emits fields 1 to 3 in order, CalculateSize matches it, and MergeFrom adds map entries and
 * appends list ids, so merging into a filled object accumulates data. The codecs for fields 1 to 3
 * use the same tags as fields 1 to 3 of ST_SEASON_PASSPERMIT_INFO, so those fields decode the same
 * way in both classes.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 赛季任务系统
  /// </summary>
  public sealed class ST_SEASON_TASK_INFO : pb::IMessage {
    /// <summary>
    /// Shared parser that gives each parse an empty map, an empty list and a zero score.
    /// </summary>
    private static readonly pb::MessageParser<ST_SEASON_TASK_INFO> _parser = new pb::MessageParser<ST_SEASON_TASK_INFO>(() => new ST_SEASON_TASK_INFO());
    private readonly pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM> sesaonTaskMap_ = new pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>();
    /// <summary>
    /// Outer tag 10 is field 1, length-delimited; each entry holds its key under tag 8 and its
    /// value under tag 18, read by ST_SEASON_TASK_ITEM.Parser.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>.Codec _map_sesaonTaskMap_codec
        = new pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_SEASON_TASK_ITEM.Parser), 10);
    private readonly pbc::RepeatedField<int> accpetRewardList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Tag 26 is field 3 with wire type 2, so the ids are written as one packed, length-prefixed
    /// run of varints.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_accpetRewardList_codec
        = pb::FieldCodec.ForInt32(26);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SEASON_TASK_INFO> Parser { get { return _parser; } }
    
    /// <summary>Field number for the "SesaonTaskMap" field.</summary>
    public const int SesaonTaskMapFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM> SesaonTaskMap {
      get { return sesaonTaskMap_; }
    }

    /// <summary>Field number for the "TotalScore" field.</summary>
    public const int TotalScoreFieldNumber = 2;
    private int totalScore_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalScore {
      get { return totalScore_; }
      set {
        totalScore_ = value;
      }
    }

    /// <summary>Field number for the "AccpetRewardList" field.</summary>
    public const int AccpetRewardListFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> AccpetRewardList {
      get { return accpetRewardList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty map writes nothing; otherwise each entry is written as its own tagged,
      // length-prefixed entry message.
      sesaonTaskMap_.WriteTo(output, _map_sesaonTaskMap_codec);
      if (TotalScore != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TotalScore);
      }
      accpetRewardList_.WriteTo(output, _repeated_accpetRewardList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += sesaonTaskMap_.CalculateSize(_map_sesaonTaskMap_codec);
      // A zero score is left out; a TotalScore of 1000 adds 1 + 2 = 3, because 1000 needs two
      // varint bytes.
      if (TotalScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalScore);
      }
      size += accpetRewardList_.CalculateSize(_repeated_accpetRewardList_codec);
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
            // One entry per tag 10; a repeated key keeps the value read last.
            sesaonTaskMap_.AddEntriesFrom(input, _map_sesaonTaskMap_codec);
            break;
          }
          case 16: {
            TotalScore = input.ReadInt32();
            break;
          }
          case 26:
          // Tag 26 is a packed run and tag 24 a single unpacked varint of field 3; both append to
          // the list.
          case 24: {
            accpetRewardList_.AddEntriesFrom(input, _repeated_accpetRewardList_codec);
            break;
          }
        }
      }
    }

  }

}
