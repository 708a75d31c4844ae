/*
 * Defines the chat payloads sent as protobuf messages: a notification carrying a general chat
 * item, a private-chat send request and its result, a private-chat notification, and a read
 * request and result keyed by a target id. Each class follows the same cycle. Callers fill
 * properties, CalculateSize predicts the byte count, WriteTo emits only fields that differ from
 * their default, and MergeFrom reads tags until the input ends, filling matching fields and
 * skipping unknown ones. A static Parser creates a fresh instance for each parse, so receivers
 * hold no state between messages.
 */
using pb = global::Google.Protobuf;

namespace Protocol
{
/// <summary>
/// Wraps a single ST_CHAT_MESSAGE_ITEM as field 1. A null item means the field is absent, so an
/// empty instance serializes to zero bytes.
/// </summary>
public sealed class MG_CG_NOTIFY_CHAT_MESSAGE : pb::IMessage {
  /// <summary>
  /// Shared by every parse; the factory lambda gives each parsed message its own instance, so
  /// nothing carries over from one parse to the next.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_NOTIFY_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_NOTIFY_CHAT_MESSAGE>(() => new MG_CG_NOTIFY_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_NOTIFY_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int ChatMessageFieldNumber = 1;
  private ST_CHAT_MESSAGE_ITEM chatMessage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ST_CHAT_MESSAGE_ITEM ChatMessage {
    get { return chatMessage_; }
    set {
      chatMessage_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2. WriteMessage prefixes
    // the nested item with its length.
    if (chatMessage_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ChatMessage);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (chatMessage_ != null) {
      // The leading 1 is the single tag byte, and ComputeMessageSize adds the length prefix and
      // the nested body. This must stay in step with WriteTo, or a length prefix a parent writes
      // from it would not match the bytes actually emitted.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChatMessage);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. Any tag not listed goes to
    // SkipLastField, so input with extra fields still parses.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // An item already present is merged into rather than replaced, so a second field-1
          // occurrence combines with the first.
          if (chatMessage_ == null) {
            chatMessage_ = new ST_CHAT_MESSAGE_ITEM();
          }
          input.ReadMessage(chatMessage_);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Asks to send a private chat with a recipient id (field 1), text (field 2), an operation type
/// (field 3) and a flag (field 4). Fields left at 0, "", PcotNone or false are not written and read
/// back as those same defaults.
/// </summary>
public sealed class MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE>(() => new MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_REQ_SEND_PRIVATE_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int ReceviedIDFieldNumber = 1;
  private long receviedID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ReceviedID {
    get { return receviedID_; }
    set {
      receviedID_ = value;
    }
  }

  public const int ContentFieldNumber = 2;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Content {
    get { return content_; }
    set {
      // Null is refused with ArgumentNullException, so Content.Length in WriteTo and CalculateSize
      // never meets a null. Clear the text with "" instead.
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int OpearTypeFieldNumber = 3;
  private global::Protocol.PRIVATE_CHAT_OPEAR_TYPE opearType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.PRIVATE_CHAT_OPEAR_TYPE OpearType {
    get { return opearType_; }
    set {
      opearType_ = value;
    }
  }

  public const int IsIgnoreMaskFieldNumber = 4;
  private bool isIgnoreMask_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool IsIgnoreMask {
    get { return isIgnoreMask_; }
    set {
      isIgnoreMask_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tags follow (field << 3) | wire type: 8, 24 and 32 are fields 1, 3 and 4 as varints, and 18
    // is field 2 length-delimited. For example, ReceviedID 300 writes tag 8 followed by the varint
    // bytes 0xAC 0x02.
    if (ReceviedID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(ReceviedID);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Content);
    }
    if (OpearType != global::Protocol.PRIVATE_CHAT_OPEAR_TYPE.PcotNone) {
      output.WriteRawTag(24);
      output.WriteEnum((int) OpearType);
    }
    if (IsIgnoreMask != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsIgnoreMask);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ReceviedID != 0L) {
      // A negative id is sign-extended to a 10-byte varint, so ComputeInt64Size(-1) is 10 and the
      // field then takes 11 bytes in total.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
    }
    if (Content.Length != 0) {
      // For "hi" this is 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    if (OpearType != global::Protocol.PRIVATE_CHAT_OPEAR_TYPE.PcotNone) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OpearType);
    }
    if (IsIgnoreMask != false) {
      // A bool varint is always one byte, so true costs the tag byte plus one.
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ReceviedID = input.ReadInt64();
          break;
        }
        case 18: {
          Content = input.ReadString();
          break;
        }
        case 24: {
          // The raw int is cast without a range check, so a number outside the named enum members
          // is kept as that number.
          opearType_ = (global::Protocol.PRIVATE_CHAT_OPEAR_TYPE) input.ReadEnum();
          break;
        }
        case 32: {
          IsIgnoreMask = input.ReadBool();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Result of a private-chat send, carrying an ST_PRIVATE_CHAT_MESSAGE_ITEM as field 1. Its bytes
/// are laid out the same way as MG_CG_NOTIFY_CHAT_MESSAGE.
/// </summary>
public sealed class MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE>(() => new MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_RLT_SEND_PRIVATE_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int ChatMessageFieldNumber = 1;
  private global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM chatMessage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM ChatMessage {
    get { return chatMessage_; }
    set {
      chatMessage_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (chatMessage_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ChatMessage);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (chatMessage_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChatMessage);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // An existing item is merged into, so repeated field-1 data accumulates in one instance.
          if (chatMessage_ == null) {
            chatMessage_ = new global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM();
          }
          input.ReadMessage(chatMessage_);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Delivers a private chat item with the same field-1 layout as the send result, so both produce
/// identical bytes for the same item.
/// </summary>
public sealed class MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE>(() => new MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_NOTIFY_PRIVATE_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int ChatMessageFieldNumber = 1;
  private global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM chatMessage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM ChatMessage {
    get { return chatMessage_; }
    set {
      chatMessage_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (chatMessage_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(ChatMessage);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (chatMessage_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChatMessage);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          if (chatMessage_ == null) {
            chatMessage_ = new global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM();
          }
          input.ReadMessage(chatMessage_);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Read request naming a target id. A TargetID of 0 is not written, so it parses back as 0 and
/// cannot be told apart from an unset value.
/// </summary>
public sealed class MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE>(() => new MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_REQ_READ_PRIVATE_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int TargetIDFieldNumber = 1;
  private long targetID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TargetID {
    get { return targetID_; }
    set {
      targetID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 as a varint.
    if (TargetID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(TargetID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (TargetID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          TargetID = input.ReadInt64();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Read result with the same single field-1 layout as the request, so bytes of either one parse as
/// the other.
/// </summary>
public sealed class MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE>(() => new MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_RLT_READ_PRIVATE_CHAT_MESSAGE> Parser { get { return _parser; } }

  public const int TargetIDFieldNumber = 1;
  private long targetID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long TargetID {
    get { return targetID_; }
    set {
      targetID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (TargetID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(TargetID);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (TargetID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(TargetID);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A repeated field 1 overwrites the earlier value, so the last value read wins.
          TargetID = input.ReadInt64();
          break;
        }
      }
    }
  }
}

}
