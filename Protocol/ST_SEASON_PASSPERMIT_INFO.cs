/*
 * Converts a season pass state to and from protobuf bytes. It holds a map of week tasks keyed by
 * int, a total score, a VIP flag, and two lists of int reward ids, one ordinary and one VIP.
 * WriteTo writes fields 1 to 5 in order, with the int lists in packed form, and CalculateSize
 * matches it byte for byte. MergeFrom accepts the lists either packed or as separate varints and
 * appends to them rather than clearing them. Map values are read with ST_SEASON_TASK_ITEM's
 * Parser, so that class's layout decides what each entry value holds.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 赛季通行证信息
  /// </summary>
  public sealed class ST_SEASON_PASSPERMIT_INFO : pb::IMessage {
    private static readonly pb::MessageParser<ST_SEASON_PASSPERMIT_INFO> _parser = new pb::MessageParser<ST_SEASON_PASSPERMIT_INFO>(() => new ST_SEASON_PASSPERMIT_INFO());
    private readonly pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM> weekTaskMap_ = new pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>();
    /// <summary>
    /// Outer tag 10 is field 1, length-delimited; inside each entry the int key sits under tag 8
    /// and the task message under tag 18.
    /// </summary>
    private static readonly pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>.Codec _map_weekTaskMap_codec
        = new pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_SEASON_TASK_ITEM.Parser), 10);
    private readonly pbc::RepeatedField<int> accpetRewardList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Because tag 26 is field 3 with wire type 2, the whole list is written as one packed,
    /// length-prefixed run of varints; for example ids 1, 2, 300 become tag 26, length 4, then
    /// bytes 01 02 AC 02.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_accpetRewardList_codec
        = pb::FieldCodec.ForInt32(26);
    private readonly pbc::RepeatedField<int> accpetVIPRewardList_ = new pbc::RepeatedField<int>();
    /// <summary>
    /// Same packed layout for field 5 under tag 42, wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_accpetVIPRewardList_codec
        = pb::FieldCodec.ForInt32(42);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SEASON_PASSPERMIT_INFO> Parser { get { return _parser; } }
    
    /// <summary>Field number for the "WeekTaskMap" field.</summary>
    public const int WeekTaskMapFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, global::Protocol.ST_SEASON_TASK_ITEM> WeekTaskMap {
      get { return weekTaskMap_; }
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

    /// <summary>Field number for the "IsVip" field.</summary>
    public const int IsVipFieldNumber = 4;
    private bool isVip_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsVip {
      get { return isVip_; }
      set {
        isVip_ = value;
      }
    }

    /// <summary>Field number for the "AccpetVIPRewardList" field.</summary>
    public const int AccpetVIPRewardListFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> AccpetVIPRewardList {
      get { return accpetVIPRewardList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The map is written first to keep field-number order; an empty map writes nothing.
      weekTaskMap_.WriteTo(output, _map_weekTaskMap_codec);
      if (TotalScore != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TotalScore);
      }
      // Written only when the list is non-empty, so an empty list adds no tag and no length byte.
      accpetRewardList_.WriteTo(output, _repeated_accpetRewardList_codec);
      // Tag 32 is field 4 as a varint; a false flag is not written, so an unset flag and false
      // read back the same.
      if (IsVip != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsVip);
      }
      accpetVIPRewardList_.WriteTo(output, _repeated_accpetVIPRewardList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += weekTaskMap_.CalculateSize(_map_weekTaskMap_codec);
      if (TotalScore != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalScore);
      }
      size += accpetRewardList_.CalculateSize(_repeated_accpetRewardList_codec);
      if (IsVip != false) {
        // One tag byte plus one varint byte, which is how true is encoded (01).
        size += 1 + 1;
      }
      size += accpetVIPRewardList_.CalculateSize(_repeated_accpetVIPRewardList_codec);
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
            // Each tag 10 carries one entry; a key seen again takes the later value.
            weekTaskMap_.AddEntriesFrom(input, _map_weekTaskMap_codec);
            break;
          }
          case 16: {
            TotalScore = input.ReadInt32();
            break;
          }
          case 26:
          // Tag 26 is the packed form and tag 24, field 3 as a varint, is a single unpacked
          // element; the codec reads both, so either encoding appends to the same list.
          case 24: {
            accpetRewardList_.AddEntriesFrom(input, _repeated_accpetRewardList_codec);
            break;
          }
          case 32: {
            IsVip = input.ReadBool();
            break;
          }
          case 42:
          // Same two encodings for the VIP list: 42 packed, 40 a single varint element of field 5.
          case 40: {
            accpetVIPRewardList_.AddEntriesFrom(input, _repeated_accpetVIPRewardList_codec);
            break;
          }
        }
      }
    }

  }

}
