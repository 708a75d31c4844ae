/*
 * Carries a list of int32 achievement ids as protobuf field 1 and has the same wire layout as the
 * request message for this exchange. The list is written packed, its size is computed by the same
 * codec, and reading appends entries in place until the stream ends.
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
  public sealed class MG_CG_RLT_ACCEPT_ACHIEVEREWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD>(() => new MG_CG_RLT_ACCEPT_ACHIEVEREWARD());
    private static readonly pb::FieldCodec<int> _repeated_achieveList_codec
        = pb::FieldCodec.ForInt32(10);
    /// <summary>
    /// The list object is readonly and is exposed directly by AchieveList, so callers fill or clear
    /// this instance rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<int> achieveList_ = new pbc::RepeatedField<int>();
    public const int AchieveListFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_ACHIEVEREWARD> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> AchieveList {
      get { return achieveList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Nothing is written when the list is empty, so an empty message serializes to zero bytes.
      achieveList_.WriteTo(output, _repeated_achieveList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += achieveList_.CalculateSize(_repeated_achieveList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A zero tag marks the end of input. Any unrecognised field is skipped, so only field 1
      // affects the result.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Varint (tag 8) and packed (tag 10) encodings of field 1 both land here. Merging twice
          // accumulates entries rather than resetting the list.
          case 8:
          case 10: {
            achieveList_.AddEntriesFrom(input, _repeated_achieveList_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
