/*
 * Holds a relationship record, made of a type enum, a list of private chat messages and an unread
 * count, and converts it to and from the protobuf binary wire format. WriteTo and CalculateSize
 * cover the same three fields in order and leave out a zero type and a zero count. MergeFrom
 * appends each list element it reads to the current list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Protocol {

  /// <summary>
  /// 后端存储
  /// </summary>
  public sealed class ST_ROLE_RELATIONSHIP_ITEM : pb::IMessage {
    /// <summary>Field number for the "CurrentType" field.</summary>
    public const int CurrentTypeFieldNumber = 1;
    private RELATIONSHIP_TYPE currentType_ = 0;
    /// <summary>
    ///当前类型 世界，私聊，底栏
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RELATIONSHIP_TYPE CurrentType {
      get { return currentType_; }
      set {
        currentType_ = value;
      }
    }

    /// <summary>Field number for the "ContentList" field.</summary>
    public const int ContentListFieldNumber = 2;
    /// <summary>
    /// Each list element is written as its own length-delimited record under tag 18 (field 2, wire
    /// type 2). Message elements are never packed, and on reading each element is built by
    /// ST_PRIVATE_CHAT_MESSAGE_ITEM.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM> _repeated_contentList_codec
        = pb::FieldCodec.ForMessage(18, global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM> contentList_ = new pbc::RepeatedField<global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM>();
    /// <summary>
    /// 私聊列表
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM> ContentList {
      get { return contentList_; }
    }

    /// <summary>Field number for the "MessageUnreadCount" field.</summary>
    public const int MessageUnreadCountFieldNumber = 3;
    private int messageUnreadCount_;
    /// <summary>
    /// 系统消息未读数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MessageUnreadCount {
      get { return messageUnreadCount_; }
      set {
        messageUnreadCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_RELATIONSHIP_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CurrentType != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) CurrentType);
      }
      // An empty list writes nothing; otherwise each element gets its own tag and length prefix,
      // in list order.
      contentList_.WriteTo(output, _repeated_contentList_codec);
      if (MessageUnreadCount != 0) {
        // Tag 24 is field 3 as a varint (3 << 3); a negative count would be sign-extended to ten
        // bytes.
        output.WriteRawTag(24);
        output.WriteInt32(MessageUnreadCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CurrentType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CurrentType);
      }
      size += contentList_.CalculateSize(_repeated_contentList_codec);
      if (MessageUnreadCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MessageUnreadCount);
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
            // The cast is unchecked and sets the backing field directly, so unknown type numbers
            // remain as undefined enum values.
            currentType_ = (RELATIONSHIP_TYPE) input.ReadEnum();
            break;
          }
          case 18: {
            // Appends the element read for this tag, keeping wire order. Merging into a filled
            // object extends the list rather than replacing it.
            contentList_.AddEntriesFrom(input, _repeated_contentList_codec);
            break;
          }
          case 24: {
            MessageUnreadCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory returns an empty record, which the parser fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_RELATIONSHIP_ITEM> _parser = new pb::MessageParser<ST_ROLE_RELATIONSHIP_ITEM>(() => new ST_ROLE_RELATIONSHIP_ITEM());
  }

}
