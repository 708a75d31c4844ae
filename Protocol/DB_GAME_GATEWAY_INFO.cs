/*
 * Describes one gateway endpoint as a protobuf message with integer area, gateway, port and target
 * server values and three strings for the name and two IP addresses. Strings default to empty and
 * refuse null, so WriteTo and CalculateSize can test Length without a null check. Every field is
 * optional on the wire: zero and empty values are left out, and MergeFrom fills only the fields
 * found in the input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class DB_GAME_GATEWAY_INFO : pb::IMessage {
    private static readonly pb::MessageParser<DB_GAME_GATEWAY_INFO> _parser = new pb::MessageParser<DB_GAME_GATEWAY_INFO>(() => new DB_GAME_GATEWAY_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_GAME_GATEWAY_INFO> Parser { get { return _parser; } }

    public DB_GAME_GATEWAY_INFO() {
    }
    
    public const int ServerAreaFieldNumber = 1;
    private int serverArea_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ServerArea {
      get { return serverArea_; }
      set {
        serverArea_ = value;
      }
    }
    
    public const int ServerNameFieldNumber = 2;
    /// <summary>
    /// Starts as empty rather than null; the setter's CheckNotNull throws ArgumentNullException on
    /// null, so this field stays non-null.
    /// </summary>
    private string serverName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ServerName {
      get { return serverName_; }
      set {
        serverName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    public const int GatewayIDFieldNumber = 3;
    private int gatewayID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GatewayID {
      get { return gatewayID_; }
      set {
        gatewayID_ = value;
      }
    }
    
    public const int ExternalIPFieldNumber = 4;
    private string externalIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExternalIP {
      get { return externalIP_; }
      set {
        externalIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    public const int InteriorIPFieldNumber = 5;
    private string interiorIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InteriorIP {
      get { return interiorIP_; }
      set {
        interiorIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    
    public const int PortFieldNumber = 6;
    /// <summary>
    /// No range is enforced here; any int, including negatives, is stored and written.
    /// </summary>
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port {
      get { return port_; }
      set {
        port_ = value;
      }
    }
    
    public const int TargetServerIDFieldNumber = 7;
    private int targetServerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetServerID {
      get { return targetServerID_; }
      set {
        targetServerID_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ServerArea != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ServerArea);
      }
      // An empty string counts as absent and writes nothing, so clearing ServerName means setting
      // it to an empty string.
      if (ServerName.Length != 0) {
        // Tag 18 is field 2, length-delimited; WriteString emits the UTF-8 byte count followed by
        // the bytes.
        output.WriteRawTag(18);
        output.WriteString(ServerName);
      }
      if (GatewayID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GatewayID);
      }
      if (ExternalIP.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ExternalIP);
      }
      if (InteriorIP.Length != 0) {
        // Each tag is the field number times 8 plus the wire type: 0 for the ints (8, 24, 48, 56)
        // and 2 for the strings (18, 34, 42).
        output.WriteRawTag(42);
        output.WriteString(InteriorIP);
      }
      if (Port != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Port);
      }
      if (TargetServerID != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(TargetServerID);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ServerArea != 0) {
        // A negative int32 is sign-extended to ten varint bytes, so ServerArea -1 adds 1 + 10 =
        // 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerArea);
      }
      if (ServerName.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes; "abc" gives 1 + 3, so
        // with the tag this adds 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ServerName);
      }
      if (GatewayID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
      if (ExternalIP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalIP);
      }
      if (InteriorIP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InteriorIP);
      }
      if (Port != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (TargetServerID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerID);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and are matched by full tag, so a known field sent with an
      // unexpected wire type falls to the default branch and is skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ServerArea = input.ReadInt32();
            break;
          }
          case 18: {
            // A later field-2 entry replaces the earlier name rather than appending to it.
            ServerName = input.ReadString();
            break;
          }
          case 24: {
            GatewayID = input.ReadInt32();
            break;
          }
          case 34: {
            ExternalIP = input.ReadString();
            break;
          }
          case 42: {
            InteriorIP = input.ReadString();
            break;
          }
          case 48: {
            Port = input.ReadInt32();
            break;
          }
          case 56: {
            TargetServerID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  
}

#endregion Designer generated code
