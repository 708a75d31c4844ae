/*
 * Carries one 64-bit fight logic ID as protobuf field 1. WriteTo skips a zero ID, and
 * CalculateSize counts the same bytes WriteTo would emit. MergeFrom reads tags until the input
 * ends, storing field 1 and skipping the rest. Parser creates an empty instance and fills it with
 * MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_RLT_EXIT_WATCH_FIGHT : pb::IMessage  {
    public const int FightLogicIDFieldNumber = 1;
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get {
        return fightLogicID_;
      }
      set {
        fightLogicID_ = value;
      }
    }
    private static readonly pb::MessageParser<MG_CG_RLT_EXIT_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_EXIT_WATCH_FIGHT>(() => new MG_CG_RLT_EXIT_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_EXIT_WATCH_FIGHT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 encoded as a varint (1 << 3 | 0); a zero ID is omitted.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        // A tag byte plus the varint length; for example an ID of 16384 takes three varint bytes,
        // adding 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 marks the end of input and ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped, so they are lost if the message is written out again.
            input.SkipLastField();
            break;
          case 8: {
            // A later field 1 replaces any earlier one.
            FightLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
