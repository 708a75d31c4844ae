/*
 * Wraps a single repeated field, a list of ST_JIANGHU_CHAR_ITEM messages under field number 1.
 * WriteTo, CalculateSize and MergeFrom stay in step by sharing one codec.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class MG_CG_REQ_CHANGE_FIGHT_AURA : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA>(() => new MG_CG_REQ_CHANGE_FIGHT_AURA());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA> Parser { get { return _parser; } }

    /// <summary>
    /// 请求设置当前出战列表
    /// </summary>
    public const int CharItemListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so each element is length-prefixed; this one codec
    /// drives writing, sizing and reading alike.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_charItemList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> charItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> CharItemList {
      get { return charItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, so a message with no items serializes to zero bytes.
      charItemList_.WriteTo(output, _repeated_charItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For each item the codec counts one tag byte, the length prefix and the element's own
      // encoded size.
      size += charItemList_.CalculateSize(_repeated_charItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Entries read from the stream are appended, so merging into a message that already holds
      // items keeps those items. Unknown tags are skipped and not kept.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            charItemList_.AddEntriesFrom(input, _repeated_charItemList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
