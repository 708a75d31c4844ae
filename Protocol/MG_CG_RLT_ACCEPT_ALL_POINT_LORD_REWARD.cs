/*
 * Holds the list of reward items returned for one result, and converts it to and from the protobuf
 * wire format. The list is the only field, so an empty list writes no bytes and CalculateSize
 * returns 0. MergeFrom reads tags until the stream ends, and Parser supplies the new instance it
 * fills.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using System.Diagnostics;

namespace Protocol {
  /// <summary>result for MG_CG_ACCEPT_ALL_POINT_LORD_REWARD,'领取所有主角之路的奖励';</summary>
  public sealed class MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD : pb::IMessage {
    private readonly pbc::RepeatedField<global::Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM> rewardDeltaTimeList_ = new pbc::RepeatedField<global::Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM>();
    /// <summary>领取的奖励</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.Collections.RepeatedField<global::Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM> RewardDeltaTimeList {
      get { return rewardDeltaTimeList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each item is written as its own tag 10 entry, followed by its length and bytes, through
      // the shared codec, which keeps WriteTo and CalculateSize in agreement.
      rewardDeltaTimeList_.WriteTo(output, _repeated_rewardDeltaTimeList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += rewardDeltaTimeList_.CalculateSize(_repeated_rewardDeltaTimeList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags other than 10 are skipped and not kept, so fields this type does not know are
            // dropped when the message is read.
            input.SkipLastField();
            break;
          case 10: {
            // Each tag 10 entry appends one item, so merging twice accumulates entries rather than
            // replacing them.
            rewardDeltaTimeList_.AddEntriesFrom(input, _repeated_rewardDeltaTimeList_codec);
            break;
          }
        }
      }
    }

    /// <summary>Field number for the "rewardDeltaTimeList" field.</summary>
    public const int RewardDeltaTimeListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left three bits with length-delimited wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM> _repeated_rewardDeltaTimeList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM.Parser);

    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD>(() => new MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD> Parser { get { return _parser; } }
  }
}
