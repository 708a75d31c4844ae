/*
 * Holds a list of ints, JiangHuHeroSoft, in field 1. The list is written, sized and read through
 * one shared Int32 codec.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
  public sealed class MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT>(() => new MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT> Parser { get { return _parser; } }

    /// <summary>
    /// 江湖英雄上下阵
    /// </summary>
    public const int JiangHuHeroSoftFieldNumber = 1;
    /// <summary>
    /// Tag 10 selects the packed form: WriteTo puts all values in one length-delimited block behind
    /// a single tag instead of tagging each value.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_jiangHuHeroSoft_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> jiangHuHeroSoft_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> JiangHuHeroSoft {
      get { return jiangHuHeroSoft_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing; otherwise the output is tag 10, then the byte length of the
      // values, then each value as a varint.
      jiangHuHeroSoft_.WriteTo(output, _repeated_jiangHuHeroSoft_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For example, values 1 and 2 cost one byte each, so the size is 1 tag byte + 1 length byte
      // + 2 data bytes = 4.
      size += jiangHuHeroSoft_.CalculateSize(_repeated_jiangHuHeroSoft_codec);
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
          // Tag 8 is the unpacked varint form of field 1 and tag 10 the packed form.
          // AddEntriesFrom accepts both, so values from either encoding are appended to the list.
          case 8:
          case 10: {
            jiangHuHeroSoft_.AddEntriesFrom(input, _repeated_jiangHuHeroSoft_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
