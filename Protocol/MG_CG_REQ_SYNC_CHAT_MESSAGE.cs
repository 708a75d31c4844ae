/*
 * Holds a client request to sync chat messages for a channel and converts it to and from the
 * protobuf wire format. Its only field is the channel, an enum written as a varint under tag 8
 * (field 1). When the channel is the enum's zero value, nothing is written and the message is
 * empty on the wire. A reader then gets zero from the field's default.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求同步聊天消息
  /// </summary>
  public sealed class MG_CG_REQ_SYNC_CHAT_MESSAGE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_SYNC_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_REQ_SYNC_CHAT_MESSAGE>(() => new MG_CG_REQ_SYNC_CHAT_MESSAGE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_SYNC_CHAT_MESSAGE> Parser { get { return _parser; } }
    
    /// <summary>
    ///频道, CcNone表示全部频道
    /// </summary>
    public const int ChannelFieldNumber = 1;
    private global::Protocol.CHAT_CHANNEL channel_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.CHAT_CHANNEL Channel {
      get { return channel_; }
      set {
        channel_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Channel != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Channel);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Channel != 0) {
        // Example: a channel value of 3 costs 1 tag byte + 1 varint byte = 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Channel);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; a repeated tag 8 overwrites the earlier value and every
      // other tag is skipped and lost.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            channel_ = (global::Protocol.CHAT_CHANNEL) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}
