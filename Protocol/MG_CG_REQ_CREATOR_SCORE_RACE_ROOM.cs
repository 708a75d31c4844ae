/*
 * Protobuf message with a single int32 field, converted to and from the binary wire format.
 * WriteTo and CalculateSize both omit the field when it is zero, and MergeFrom reads tags until
 * the input ends.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_REQ_CREATOR_SCORE_RACE_ROOM : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CREATOR_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_REQ_CREATOR_SCORE_RACE_ROOM>(() => new MG_CG_REQ_CREATOR_SCORE_RACE_ROOM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CREATOR_SCORE_RACE_ROOM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
      }
    }
    /// <summary>Field number for the "battleMode" field.</summary>
    public const int BattleModeFieldNumber = 1;
    private int battleMode_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint). A zero value is not sent, so the receiver
      // cannot tell zero from absent.
      if (BattleMode != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BattleMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BattleMode != 0) {
        // One tag byte plus the varint length: 1 + 1 = 2 for a value of 5, or 1 + 10 = 11 for any
        // negative value.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than 8 is skipped, including field 1 with another wire type.
            input.SkipLastField();
            break;
          case 8: {
            BattleMode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
