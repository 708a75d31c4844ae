/*
 * Protobuf message with one int32 field and the three methods that write, size and read it in the
 * binary wire format. Zero is the default and is never written.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_RLT_START_SINGLE_FIGHT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_START_SINGLE_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_START_SINGLE_FIGHT>(() => new MG_CG_RLT_START_SINGLE_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_START_SINGLE_FIGHT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleID {
      get { return battleID_; }
      set {
        battleID_ = value;
      }
    }
    /// <summary>Field number for the "BattleID" field.</summary>
    public const int BattleIDFieldNumber = 1;
    private int battleID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint). Zero is omitted, so zero and absent look the
      // same to a reader.
      if (BattleID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(BattleID);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BattleID != 0) {
        // For example, BattleID = 127 fits in one varint byte, giving 2; 128 needs two, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleID);
      }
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
            // A repeated tag overwrites the value. Any other tag is skipped.
            BattleID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
