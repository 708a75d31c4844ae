/*
 * Serializes and parses a protobuf message whose only content is a repeated list of
 * ST_GAME_GATEWAY_INFO entries in field 1. WriteTo and CalculateSize both pass the list through
 * one shared message codec, so the size they report matches the bytes written. MergeFrom appends
 * the entries it reads from a stream, so merging into a message that already holds entries adds to
 * the list instead of replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///游戏网关数据有变化
  /// </summary>
  public sealed class MG_CL_NOTIFY_GAMEGATEWAY_CHANGE : pb::IMessage {
    private readonly pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_INFO> gameGatewayInfoList_ = new pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_INFO>();
    /// <summary>Field number for the "gameGatewayInfoList" field.</summary>
    public const int GameGatewayInfoListFieldNumber = 1;
    private static readonly pb::MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE> _parser = new pb::MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE>(() => new MG_CL_NOTIFY_GAMEGATEWAY_CHANGE());
    /// <summary>
    /// Tag 10 is field number 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10, so
    /// each list entry is written and read as a nested message under this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_GAME_GATEWAY_INFO> _repeated_gameGatewayInfoList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_GAME_GATEWAY_INFO.Parser);

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_NOTIFY_GAMEGATEWAY_CHANGE> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_INFO> GameGatewayInfoList {
      get { return gameGatewayInfoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      gameGatewayInfoList_.WriteTo(output, _repeated_gameGatewayInfoList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += gameGatewayInfoList_.CalculateSize(_repeated_gameGatewayInfoList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, so input carrying fields this class
            // does not define still parses.
            input.SkipLastField();
            break;
          case 10: {
            // Appends the decoded entry after any entries already in the list.
            gameGatewayInfoList_.AddEntriesFrom(input, _repeated_gameGatewayInfoList_codec);
            break;
          }
        }
      }
    }

  }

}
