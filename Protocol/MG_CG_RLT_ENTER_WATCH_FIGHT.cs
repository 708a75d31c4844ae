/*
 * Serializes and parses a reply holding a 64-bit FightLogicID, an integer FightRound and a list of
 * ST_FIGHT_MESSAGE_ITEM entries in protobuf wire format. WriteTo emits the fields in number order,
 * and CalculateSize counts the same fields under the same zero checks, so the two agree. MergeFrom
 * decodes them tag by tag until input runs out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///进入观看战斗回复，返回当前战斗战报
  /// </summary>
  public sealed class MG_CG_RLT_ENTER_WATCH_FIGHT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_ENTER_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_ENTER_WATCH_FIGHT>(() => new MG_CG_RLT_ENTER_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ENTER_WATCH_FIGHT> Parser { get { return _parser; } }

    /// <summary>Field number for the "FightLogicID" field.</summary>
    public const int FightLogicIDFieldNumber = 1;
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }

    /// <summary>Field number for the "FightRound" field.</summary>
    public const int FightRoundFieldNumber = 2;
    private int fightRound_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FightRound {
      get { return fightRound_; }
      set {
        fightRound_ = value;
      }
    }

    /// <summary>Field number for the "FightMessageList" field.</summary>
    public const int FightMessageListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 (3 &lt;&lt; 3 = 24) plus wire type 2, which marks each entry as a
    /// length-prefixed message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_MESSAGE_ITEM> _repeated_fightMessageList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_FIGHT_MESSAGE_ITEM.Parser);
    /// <summary>
    /// Never replaced; parsing into an existing instance appends entries, so a reused instance
    /// keeps its old ones unless the list is cleared first.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> fightMessageList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_MESSAGE_ITEM> FightMessageList {
      get { return fightMessageList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero values are omitted and read back as 0, because an absent field keeps its default.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
      if (FightRound != 0) {
        // Tag 16 is field 2 with wire type 0, a varint.
        output.WriteRawTag(16);
        output.WriteInt32(FightRound);
      }
      fightMessageList_.WriteTo(output, _repeated_fightMessageList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        // Tag byte plus varint length, so a FightLogicID of 1 costs 2 bytes, and larger values
        // grow by one byte for every 7 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (FightRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightRound);
      }
      size += fightMessageList_.CalculateSize(_repeated_fightMessageList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop; a scalar seen twice keeps the last
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than failing the parse.
            input.SkipLastField();
            break;
          case 8: {
            FightLogicID = input.ReadInt64();
            break;
          }
          case 16: {
            FightRound = input.ReadInt32();
            break;
          }
          case 26: {
            fightMessageList_.AddEntriesFrom(input, _repeated_fightMessageList_codec);
            break;
          }
        }
      }
    }

  }

}
