/*
 * Has the same wire layout as MG_CG_REQ_CHANGE_FIGHT_AURA_SOFT: a single list of ints,
 * JiangHuHeroSoft, in field 1. WriteTo, CalculateSize and MergeFrom all go through one shared
 * codec.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///B003-02【【后台】【客户端】江湖英雄一键上阵功能】
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT>(() => new MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT> Parser { get { return _parser; } }

    /// <summary>
    /// 江湖英雄上下阵
    /// </summary>
    public const int JiangHuHeroSoftFieldNumber = 1;
    /// <summary>
    /// ForInt32 with tag 10 writes the values packed, behind one tag and one length prefix.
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
      // Nothing is written when the list is empty; inside the packed block each negative value
      // takes ten bytes.
      jiangHuHeroSoft_.WriteTo(output, _repeated_jiangHuHeroSoft_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // The size covers the tag, the length prefix and the sum of each value's varint size, and it
      // must match the bytes WriteTo emits.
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
          // Both the unpacked tag 8 and the packed tag 10 append to the list, so input in either
          // encoding is accepted.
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
