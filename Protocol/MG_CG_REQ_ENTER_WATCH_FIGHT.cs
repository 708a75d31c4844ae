/*
 * Carries one 64-bit fight logic ID as protobuf field 1. WriteTo skips it when it is zero, and
 * CalculateSize applies the same test so the two agree. MergeFrom reads tags until the input ends,
 * assigning field 1 and skipping anything else. Parser builds an empty instance and fills it
 * through MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_REQ_ENTER_WATCH_FIGHT : pb::IMessage  {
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
    private static readonly pb::MessageParser<MG_CG_REQ_ENTER_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_REQ_ENTER_WATCH_FIGHT>(() => new MG_CG_REQ_ENTER_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ENTER_WATCH_FIGHT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0); a value of 0 writes nothing.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        // One tag byte plus the varint; for example an ID of 70000 needs three bytes, adding 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A 0 from ReadTag means the input is exhausted.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            // A repeated field 1 overwrites the earlier value.
            FightLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }
  }
}
