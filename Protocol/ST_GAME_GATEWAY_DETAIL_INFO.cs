/*
 * Describes one game gateway in the login reply by its id, server name and server state, and
 * converts it to and from protobuf wire format. WriteTo and CalculateSize both leave out a zero
 * id, an empty name and state 0, so the two must be changed together. MergeFrom walks the tags
 * until the input ends; a repeated field overwrites the earlier value, and unknown tags are
 * skipped.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// A game gateway in the login reply: its id, server name and state.
  /// </summary>
  public sealed class ST_GAME_GATEWAY_DETAIL_INFO : pb::IMessage {
    private static readonly pb::MessageParser<ST_GAME_GATEWAY_DETAIL_INFO> _parser = new pb::MessageParser<ST_GAME_GATEWAY_DETAIL_INFO>(() => new ST_GAME_GATEWAY_DETAIL_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_GATEWAY_DETAIL_INFO> Parser { get { return _parser; } }

    public ST_GAME_GATEWAY_DETAIL_INFO() {
    }

    /// <summary>Field number for the "GatewayID" field.</summary>
    public const int GatewayIDFieldNumber = 1;
    private int gatewayID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GatewayID {
      get { return gatewayID_; }
      set {
        gatewayID_ = value;
      }
    }

    /// <summary>Field number for the "ServerName" field.</summary>
    public const int ServerNameFieldNumber = 2;
    private string serverName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ServerName {
      get { return serverName_; }
      set {
        // A null name throws, which keeps the Length test in WriteTo and CalculateSize from
        // failing.
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ServerState" field.</summary>
    public const int ServerStateFieldNumber = 3;
    private global::Protocol.GAME_SERVER_STATE serverState_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.GAME_SERVER_STATE ServerState {
      get { return serverState_; }
      set {
        serverState_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (GatewayID != 0) {
        // Tag 8 is field 1 as a varint, 18 is field 2 length-prefixed, and 24 is field 3 as a
        // varint; these must stay in step with the case labels in MergeFrom.
        output.WriteRawTag(8);
        output.WriteInt32(GatewayID);
      }
      if (ServerName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(ServerName);
      }
      if (ServerState != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) ServerState);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GatewayID != 0) {
        // A GatewayID of 5 counts 1 + 1 = 2 bytes; ids from 128 upward take two or more varint
        // bytes, and negative ids take ten.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
      if (ServerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (ServerState != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ServerState);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this type does not know are passed over by wire type and lost.
            input.SkipLastField();
            break;
          case 8: {
            GatewayID = input.ReadInt32();
            break;
          }
          case 18: {
            ServerName = input.ReadString();
            break;
          }
          case 24: {
            // GAME_SERVER_STATE numbers that the enum does not name are accepted as they come.
            serverState_ = (global::Protocol.GAME_SERVER_STATE) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
