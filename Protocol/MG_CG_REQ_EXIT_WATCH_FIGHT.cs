/*
 * Carries one 64-bit fight logic ID as protobuf field 1, with the same layout as the enter
 * request. A zero ID is omitted when writing, and CalculateSize mirrors that test. MergeFrom loops
 * until the input ends, storing field 1 and skipping other tags.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_REQ_EXIT_WATCH_FIGHT : pb::IMessage  {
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
    private static readonly pb::MessageParser<MG_CG_REQ_EXIT_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_REQ_EXIT_WATCH_FIGHT>(() => new MG_CG_REQ_EXIT_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_EXIT_WATCH_FIGHT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint; when the ID is 0 the encoded message is empty and decodes
      // back to 0.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        // An ID of 127 fits in one varint byte, adding 2; an ID of 128 needs two, adding 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop continues until ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields not known here are skipped.
            input.SkipLastField();
            break;
          case 8: {
            // The last occurrence of field 1 wins.
            FightLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
