/*
 * Carries one recorded fight message as an enum type, an opaque byte payload and two integers, in
 * protobuf wire form. WriteTo leaves out fields at their default (0 or empty bytes), and
 * CalculateSize counts exactly the bytes WriteTo emits. MergeFrom reads tag after tag until the
 * input ends, assigning each known field and skipping the rest. The payload is kept as raw bytes,
 * and this class does not decode it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// One recorded fight message: its type, the message itself as bytes, and the round and fight state it came in.
  /// </summary>
  public sealed class ST_FIGHT_MESSAGE_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_FIGHT_MESSAGE_ITEM> _parser = new pb::MessageParser<ST_FIGHT_MESSAGE_ITEM>(() => new ST_FIGHT_MESSAGE_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_FIGHT_MESSAGE_ITEM> Parser { get { return _parser; } }

    public ST_FIGHT_MESSAGE_ITEM() {
    }

    /// <summary>Field number for the "MessageType" field.</summary>
    public const int MessageTypeFieldNumber = 1;
    private global::Protocol.FIGHT_MESSAGE_TYPE messageType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.FIGHT_MESSAGE_TYPE MessageType {
      get { return messageType_; }
      set {
        messageType_ = value;
      }
    }

    /// <summary>Field number for the "FightMessage" field.</summary>
    public const int FightMessageFieldNumber = 2;
    /// <summary>
    /// ByteString is immutable, and the setter refuses null, so FightMessage.Length can always be
    /// read.
    /// </summary>
    private pb::ByteString fightMessage_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pb::ByteString FightMessage {
      get { return fightMessage_; }
      set {
        fightMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Round" field.</summary>
    public const int RoundFieldNumber = 3;
    private int round_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Round {
      get { return round_; }
      set {
        round_ = value;
      }
    }

    /// <summary>Field number for the "FightState" field.</summary>
    public const int FightStateFieldNumber = 4;
    private int fightState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FightState {
      get { return fightState_; }
      set {
        fightState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (MessageType != 0) {
        // Tag 8 is field 1 as a varint; 18 is field 2, length-prefixed; 24 and 32 are fields 3 and
        // 4 as varints.
        output.WriteRawTag(8);
        output.WriteEnum((int) MessageType);
      }
      if (FightMessage.Length != 0) {
        output.WriteRawTag(18);
        output.WriteBytes(FightMessage);
      }
      if (Round != 0) {
        output.WriteRawTag(24);
        // A negative Round is written sign-extended to ten bytes, because int32 uses plain varint
        // encoding.
        output.WriteInt32(Round);
      }
      if (FightState != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(FightState);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (MessageType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MessageType);
      }
      if (FightMessage.Length != 0) {
        // The count is the tag byte plus the length prefix plus the payload: 200 payload bytes
        // count 1 + 2 + 200 = 203, since 200 needs a two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(FightMessage);
      }
      if (Round != 0) {
        // A Round of 300 counts 1 + 2 = 3 bytes; any negative value counts 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Round);
      }
      if (FightState != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightState);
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
            // Values outside FIGHT_MESSAGE_TYPE are cast in unchecked and written back unchanged.
            messageType_ = (global::Protocol.FIGHT_MESSAGE_TYPE) input.ReadEnum();
            break;
          }
          case 18: {
            FightMessage = input.ReadBytes();
            break;
          }
          case 24: {
            Round = input.ReadInt32();
            break;
          }
          case 32: {
            FightState = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
