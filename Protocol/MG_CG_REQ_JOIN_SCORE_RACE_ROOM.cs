/*
 * Protobuf message holding one int64 field, with matching write, size and read methods. The field
 * is emitted only when non-zero, and decoding leaves it at zero if absent.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_REQ_JOIN_SCORE_RACE_ROOM : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_JOIN_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_REQ_JOIN_SCORE_RACE_ROOM>(() => new MG_CG_REQ_JOIN_SCORE_RACE_ROOM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_JOIN_SCORE_RACE_ROOM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoomID {
      get { return roomID_; }
      set {
        roomID_ = value;
      }
    }
    /// <summary>Field number for the "RoomID" field.</summary>
    public const int RoomIDFieldNumber = 1;
    private long roomID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint. WriteInt64 encodes any negative value in ten bytes.
      if (RoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoomID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoomID != 0L) {
        // For example, RoomID = 1000 needs 10 bits, which is a two-byte varint, so the size is 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomID);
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
            // If the tag occurs more than once, the last value read is kept.
            RoomID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}
#endregion
