/*
 * Holds a client request to send one chat message (channel, text and a flag for ignoring the
 * mask-word filter) and converts it to and from the protobuf wire format. WriteTo and
 * CalculateSize visit the three fields in the same order with the same skip-if-default tests, so
 * the size reported always matches the bytes written. MergeFrom reads tags until the input ends
 * and fills the same backing fields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求发送聊天消息
  /// </summary>
  public sealed class MG_CG_REQ_SEND_CHAT_MESSAGE : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh instance, which MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_REQ_SEND_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_REQ_SEND_CHAT_MESSAGE>(() => new MG_CG_REQ_SEND_CHAT_MESSAGE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_SEND_CHAT_MESSAGE> Parser { get { return _parser; } }
    
    /// <summary>
    ///频道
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
    
    /// <summary>
    ///内容
    /// </summary>
    public const int ContentFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string rather than null because WriteTo and CalculateSize read
    /// Content.Length with no null check; the setter throws ArgumentNullException on null to keep
    /// that true.
    /// </summary>
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    /// <summary>
    ///是否无视屏蔽词
    /// </summary>
    public const int IsIgnoreMaskFieldNumber = 3;
    private bool isIgnoreMask_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsIgnoreMask {
      get { return isIgnoreMask_; }
      set {
        isIgnoreMask_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field equal to its default (zero channel, empty text, false) is not written at all, and
      // a reader that sees no tag keeps its own default, so the value still round-trips.
      if (Channel != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Channel);
      }
      if (Content.Length != 0) {
        // Tag 18 is field 2 with wire type 2, length-delimited: (2 << 3) | 2. WriteString puts the
        // UTF-8 byte length before the bytes.
        output.WriteRawTag(18);
        output.WriteString(Content);
      }
      if (IsIgnoreMask != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsIgnoreMask);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Channel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Channel);
      }
      if (Content.Length != 0) {
        // Example: Content "hi" costs 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (IsIgnoreMask != false) {
        size += 1 + 1;
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; if a field appears twice, the
      // last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, and known field numbers with an unexpected wire type, are skipped and
            // not kept.
            input.SkipLastField();
            break;
          case 8: {
            // Any integer read is cast into CHAT_CHANNEL, including values the enum does not name.
            channel_ = (global::Protocol.CHAT_CHANNEL) input.ReadEnum();
            break;
          }
          case 18: {
            Content = input.ReadString();
            break;
          }
          case 24: {
            IsIgnoreMask = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}
