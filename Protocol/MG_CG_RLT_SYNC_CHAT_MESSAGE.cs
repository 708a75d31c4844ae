/*
 * Holds a repeated protobuf field 1 of ST_CHAT_MESSAGE_ITEM messages. Writing, sizing and reading
 * all share one element codec, and MergeFrom appends every parsed item to the existing list until
 * the input ends.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed class MG_CG_RLT_SYNC_CHAT_MESSAGE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_SYNC_CHAT_MESSAGE> _parser = new pb::MessageParser<MG_CG_RLT_SYNC_CHAT_MESSAGE>(() => new MG_CG_RLT_SYNC_CHAT_MESSAGE());
    /// <summary>
    /// Unlike a packed scalar list, each item is written as its own tag-10 record with a length
    /// prefix, so three items give three tag/length pairs, parsed back with the item type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_CHAT_MESSAGE_ITEM> _repeated_chatMessageCacheList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_CHAT_MESSAGE_ITEM.Parser);
    /// <summary>
    /// The list is readonly and returned directly by ChatMessageCacheList, so its contents are
    /// changed in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_CHAT_MESSAGE_ITEM> chatMessageCacheList_ = new pbc::RepeatedField<global::Protocol.ST_CHAT_MESSAGE_ITEM>();
    public const int ChatMessageCacheListFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_SYNC_CHAT_MESSAGE> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_CHAT_MESSAGE_ITEM> ChatMessageCacheList {
      get { return chatMessageCacheList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      chatMessageCacheList_.WriteTo(output, _repeated_chatMessageCacheList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each element adds one tag byte, its length varint and its encoded body. An empty list
      // contributes 0.
      size += chatMessageCacheList_.CalculateSize(_repeated_chatMessageCacheList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returning 0 ends the loop at end of input. Unknown tags are skipped over.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Every tag-10 record parses one item and appends it, so order on the wire is kept and
          // earlier entries stay.
          case 10: {
            chatMessageCacheList_.AddEntriesFrom(input, _repeated_chatMessageCacheList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
