/*
 * Carries a point's LordLayout number, the logical ID of the first role, and a list of
 * ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST messages, serialized in protobuf form. WriteTo,
 * CalculateSize and MergeFrom share the tags 8, 16 and 26 and the same default-skipping rules, so
 * a change to one needs the same change in the other two.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_GAME_SERVER_JIANGHU_POINT : pb::IMessage {
    private static readonly pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT> _parser = new pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT>(() => new ST_GAME_SERVER_JIANGHU_POINT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT> Parser { get { return _parser; } }

    public const int LordLayoutFieldNumber = 1;
    /// <summary>
    /// Field 1, sent under varint tag 8 only when non-zero.
    /// </summary>
    private int lordLayout_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordLayout {
      get { return lordLayout_; }
      set {
        lordLayout_ = value;
      }
    }

    /// <summary>第一个占领意想化主的服务器角色ID</summary>
    public const int FirstRoleLogicIDFieldNumber = 2;
    /// <summary>
    /// Written as a varint, so a negative ID costs 10 bytes on the wire; 0L is treated as unset and
    /// left out.
    /// </summary>
    private long firstRoleLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FirstRoleLogicID {
      get { return firstRoleLogicID_; }
      set {
        firstRoleLogicID_ = value;
      }
    }

    /// <summary>放大层级制定坐标</summary>
    public const int PointLordLayerListFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2; each list entry is a separate length-delimited nested message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST> _repeated_pointLordLayerList_codec
        = pb::FieldCodec.ForMessage(26, global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST.Parser);
    /// <summary>
    /// Owned by this instance and only exposed for in-place edits; MergeFrom appends each tag 26
    /// entry, so parsing twice into one object doubles the list.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST> pointLordLayerList_ = new pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_GAME_SERVER_JIANGHU_POINT_LORDLAYER_LIST> PointLordLayerList {
      get { return pointLordLayerList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (LordLayout != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(LordLayout);
      }
      if (FirstRoleLogicID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(FirstRoleLogicID);
      }
      pointLordLayerList_.WriteTo(output, _repeated_pointLordLayerList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (LordLayout != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayout);
      }
      if (FirstRoleLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FirstRoleLogicID);
      }
      // Sums each entry's tag, length prefix and body, matching what the list's WriteTo emits; an
      // empty list adds 0.
      size += pointLordLayerList_.CalculateSize(_repeated_pointLordLayerList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0; unknown tags are skipped, and a repeated scalar tag
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            LordLayout = input.ReadInt32();
            break;
          }
          case 16: {
            FirstRoleLogicID = input.ReadInt64();
            break;
          }
          case 26: {
            pointLordLayerList_.AddEntriesFrom(input, _repeated_pointLordLayerList_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
