/*
 * Protobuf message with two int64 fields, a list of nested ST_SCORE_RACE_ROOM_ROLE entries, an
 * enum and an int32, converted to and from the binary wire format. WriteTo emits the fields in
 * field-number order, skipping defaults. The list writes one tagged entry per element through a
 * shared codec, and CalculateSize mirrors that same logic. MergeFrom appends list entries and
 * overwrites scalars, so merging into a populated instance accumulates roles.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {

  #region Messages
  public sealed class ST_SCORE_RACE_ROOM : pb::IMessage {
    private static readonly pb::MessageParser<ST_SCORE_RACE_ROOM> _parser = new pb::MessageParser<ST_SCORE_RACE_ROOM>(() => new ST_SCORE_RACE_ROOM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SCORE_RACE_ROOM> Parser { get { return _parser; } }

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
    public long RoomOwenerID {
      get { return roomOwenerID_; }
      set {
        roomOwenerID_ = value;
      }
    }
    /// <summary>Field number for the "RoomOwenerID" field.</summary>
    public const int RoomOwenerIDFieldNumber = 2;
    private long roomOwenerID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<ST_SCORE_RACE_ROOM_ROLE> RoleInfoList {
      // There is no setter, so the list instance is never replaced; callers change it by adding or
      // removing entries.
      get { return roleInfoList_; }
    }
    /// <summary>Field number for the "RoleInfoList" field.</summary>
    public const int RoleInfoListFieldNumber = 3;
    /// <summary>
    /// 26 is field 3 with wire type 2, so each entry is written as its own tagged, length-prefixed
    /// ST_SCORE_RACE_ROOM_ROLE and read back with that type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<ST_SCORE_RACE_ROOM_ROLE> _repeated_roleInfoList_codec
        = pb::FieldCodec.ForMessage(26, ST_SCORE_RACE_ROOM_ROLE.Parser);
    private readonly pbc::RepeatedField<ST_SCORE_RACE_ROOM_ROLE> roleInfoList_ = new pbc::RepeatedField<ST_SCORE_RACE_ROOM_ROLE>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ROOM_STATE RoomState {
      get { return roomState_; }
      set {
        roomState_ = value;
      }
    }
    /// <summary>Field number for the "RoomState" field.</summary>
    public const int RoomStateFieldNumber = 4;
    /// <summary>
    /// The default is the zero-valued member, which is treated as absent on the wire.
    /// </summary>
    private ROOM_STATE roomState_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
      }
    }
    /// <summary>Field number for the "BattleMode" field.</summary>
    public const int BattleModeFieldNumber = 5;
    private int battleMode_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoomID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoomID);
      }
      if (RoomOwenerID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(RoomOwenerID);
      }
      // Placed between fields 2 and 4 to keep field-number order. An empty list writes nothing,
      // and each entry repeats tag 26.
      roleInfoList_.WriteTo(output, _repeated_roleInfoList_codec);
      // Enums travel as int32 varints under tag 32 (field 4, wire type 0).
      if (RoomState != default(global::Protocol.ROOM_STATE)) {
        output.WriteRawTag(32);
        output.WriteEnum((int) RoomState);
      }
      if (BattleMode != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(BattleMode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoomID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomID);
      }
      if (RoomOwenerID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoomOwenerID);
      }
      // Adds, for each entry, one tag byte plus the entry's length prefix and size; an empty list
      // adds 0. With two entries of 10 bytes each this is 2 × (1 + 1 + 10) = 24.
      size += roleInfoList_.CalculateSize(_repeated_roleInfoList_codec);
      if (RoomState != default(global::Protocol.ROOM_STATE)) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) RoomState);
      }
      if (BattleMode != 0) {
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
            input.SkipLastField();
            break;
          case 8: {
            RoomID = input.ReadInt64();
            break;
          }
          case 16: {
            RoomOwenerID = input.ReadInt64();
            break;
          }
          case 26: {
            // Appends rather than replaces, so parsing into a message that already has entries
            // keeps the old ones and adds the new.
            roleInfoList_.AddEntriesFrom(input, _repeated_roleInfoList_codec);
            break;
          }
          case 32: {
            // The integer read is cast straight to ROOM_STATE, so a number with no named member is
            // kept as is.
            RoomState = (global::Protocol.ROOM_STATE) input.ReadEnum();
            break;
          }
          case 40: {
            BattleMode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
