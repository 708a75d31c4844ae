/*
 * Wraps a list of ST_GAME_SERVER_JIANGHU_POINT_LORD messages as repeated field 1, handing the
 * sizing, writing and parsing of every element to one shared field codec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST : pb::IMessage {
    private static readonly pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST> _parser = new pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST>(() => new ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST());
    /// <summary>
    /// Readonly and created with the object, so the list is never null; callers change its contents
    /// through PointLordIndexList rather than replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD> pointLordIndexList_ = new pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST> Parser { get { return _parser; } }

    public ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST() {
    }
    
    public const int PointLordIndexListFieldNumber = 1;
    /// <summary>
    /// Tag 10 marks field 1 as length-delimited; each element is written and read as its own
    /// tagged, length-prefixed message, parsed with the element type's Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD> _repeated_pointLordIndexList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORD> PointLordIndexList {
      get { return pointLordIndexList_; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, and elements go out in list order.
      pointLordIndexList_.WriteTo(output, _repeated_pointLordIndexList_codec);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each element costs one tag byte plus its length prefix plus its own size, so an empty list
      // gives 0.
      size += pointLordIndexList_.CalculateSize(_repeated_pointLordIndexList_codec);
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
          case 10: {
            // Each tag 10 appends one new element, so entries accumulate across repeated tags and
            // across MergeFrom calls instead of replacing the list.
            pointLordIndexList_.AddEntriesFrom(input, _repeated_pointLordIndexList_codec);
            break;
          }
        }
      }
    }

  }
  
}

#endregion Designer generated code
