/*
 * Protobuf message wrapping one nested ST_SCORE_RACE_ROOM and converting it to and from the binary
 * wire format. Null means the room is absent: WriteTo and CalculateSize then produce nothing, and
 * MergeFrom creates the room only when its tag arrives.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_RLT_CREATOR_SCORE_RACE_ROOM : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_CREATOR_SCORE_RACE_ROOM> _parser = new pb::MessageParser<MG_CG_RLT_CREATOR_SCORE_RACE_ROOM>(() => new MG_CG_RLT_CREATOR_SCORE_RACE_ROOM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CREATOR_SCORE_RACE_ROOM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_SCORE_RACE_ROOM RoomInfo {
      get { return roomInfo_; }
      set {
        roomInfo_ = value;
      }
    }
    /// <summary>Field number for the "room_info" field.</summary>
    public const int RoomInfoFieldNumber = 1;
    private ST_SCORE_RACE_ROOM roomInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2, so the room is written as a length-prefixed nested
      // message.
      if (roomInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(RoomInfo);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (roomInfo_ != null) {
        // Counts the tag, the length prefix and the nested room's own CalculateSize. This must
        // match what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoomInfo);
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
          case 10: {
            // A room already present is merged into, so repeated occurrences of field 1 combine
            // instead of the last replacing the first.
            if (roomInfo_ == null) {
              roomInfo_ = new ST_SCORE_RACE_ROOM();
            }
            input.ReadMessage(roomInfo_);
            break;
          }
        }
      }
    }

  }

}
#endregion
