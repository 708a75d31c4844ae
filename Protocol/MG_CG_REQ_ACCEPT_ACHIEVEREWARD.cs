/*
 * Holds a list of int32 achievement ids as protobuf field 1. WriteTo sends the whole list as one
 * packed record, and CalculateSize predicts that record's byte count. MergeFrom reads tags until
 * the input ends and appends every id it finds to the same list.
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
  public sealed class MG_CG_REQ_ACCEPT_ACHIEVEREWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD>(() => new MG_CG_REQ_ACCEPT_ACHIEVEREWARD());
    /// <summary>
    /// Tag 10 is field 1 with wire type 2, so this codec writes the list packed: one tag, one
    /// length, then each id as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_achieveList_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> achieveList_ = new pbc::RepeatedField<int>();
    public const int AchieveListFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ACCEPT_ACHIEVEREWARD> Parser { get { return _parser; } }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> AchieveList {
      get { return achieveList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      achieveList_.WriteTo(output, _repeated_achieveList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // An empty list adds 0. For ids 1 and 300 the payload is 1 + 2 varint bytes, plus one tag
      // byte and one length byte, giving 5.
      size += achieveList_.CalculateSize(_repeated_achieveList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which stops the loop. Tags this type does not know
      // are skipped rather than failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 is field 1 as a lone varint and tag 10 is the packed form. Accepting both lets
          // either encoding merge, and ids are appended after any already held.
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
