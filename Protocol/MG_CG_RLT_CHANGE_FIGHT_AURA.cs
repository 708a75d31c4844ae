/*
 * Carries a list of ST_JIANGHU_CHAR_ITEM messages in field 1 and a boolean IsSuccess in field 2.
 * WriteTo emits the list before the flag. MergeFrom dispatches on each tag, so the order of fields
 * on the wire does not matter when reading. CalculateSize mirrors WriteTo field by field and skips
 * the flag under the same condition.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
  public sealed class MG_CG_RLT_CHANGE_FIGHT_AURA : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA>(() => new MG_CG_RLT_CHANGE_FIGHT_AURA());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA> Parser { get { return _parser; } }

    /// <summary>
    /// 返回当前出战英雄列表
    /// </summary>
    public const int CharItemListFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type, giving one tagged, length-prefixed
    /// entry per element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_charItemList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> charItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();

    /// <summary>
    /// ture成功，false存在英雄无法出战
    /// </summary>
    public const int IsSuccessFieldNumber = 2;
    private bool isSuccess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> CharItemList {
      get { return charItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      charItemList_.WriteTo(output, _repeated_charItemList_codec);
      // False is the default and is not written, so a reader cannot tell an explicit false from an
      // absent flag.
      if (IsSuccess != false) {
        // Tag 16 is field 2 with the varint wire type.
        output.WriteRawTag(16);
        output.WriteBool(IsSuccess);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += charItemList_.CalculateSize(_repeated_charItemList_codec);
      if (IsSuccess != false) {
        // One tag byte plus one data byte, since true always encodes as the single varint byte 1.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Unknown tags are skipped and lost. List entries are appended to existing ones, while a
      // later IsSuccess value replaces an earlier one.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            charItemList_.AddEntriesFrom(input, _repeated_charItemList_codec);
            break;
          }
          case 16: {
            IsSuccess = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
