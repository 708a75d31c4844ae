/*
 * Carries the enter-game reply as a protobuf message: a string address under tag 10, an int32 port
 * under tag 16, and two int64 ids under tags 24 and 32 (fields 1 to 4, all varint except the
 * string). A field holding its default, empty or zero, is left out of the size and the output and
 * reads back as that default, so a zero port or id cannot be told from a missing one.
 * CalculateSize, WriteTo and MergeFrom walk the fields in the same order and must be changed
 * together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Login-server reply naming the game gateway address and the session and role to log in with there.
  /// </summary>
  public sealed class MG_CL_RLT_ENTER_GAMESERVER : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_RLT_ENTER_GAMESERVER> _parser = new pb::MessageParser<MG_CL_RLT_ENTER_GAMESERVER>(() => new MG_CL_RLT_ENTER_GAMESERVER());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_RLT_ENTER_GAMESERVER> Parser { get { return _parser; } }

    public MG_CL_RLT_ENTER_GAMESERVER() {
    }

    /// <summary>Field number for the "IP" field.</summary>
    public const int IPFieldNumber = 1;
    private string iP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IP {
      get { return iP_; }
      set {
        // Null is refused; the Length checks in WriteTo and CalculateSize depend on this.
        iP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Port" field.</summary>
    public const int PortFieldNumber = 2;
    /// <summary>
    /// Port is stored as an int32 with no range check, so any int value round-trips unchanged.
    /// </summary>
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port {
      get { return port_; }
      set {
        port_ = value;
      }
    }

    /// <summary>Field number for the "SessionID" field.</summary>
    public const int SessionIDFieldNumber = 3;
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    /// <summary>Field number for the "RoleID" field.</summary>
    public const int RoleIDFieldNumber = 4;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IP.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(IP);
      }
      if (Port != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Port);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(SessionID);
      }
      if (RoleID != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RoleID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IP);
      }
      if (Port != 0) {
        // Example: port 8080 is a 2-byte varint, so this adds 1 + 2 = 3. Any port from 1 to 127
        // adds 2.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (SessionID != 0L) {
        // An int64 varint runs from 1 byte for 0 to 127 up to 10 bytes for a negative value, so
        // each nonzero id adds between 2 and 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept.
            input.SkipLastField();
            break;
          case 10: {
            IP = input.ReadString();
            break;
          }
          case 16: {
            // Each case overwrites its property, so if a tag repeats, the last value wins.
            Port = input.ReadInt32();
            break;
          }
          case 24: {
            SessionID = input.ReadInt64();
            break;
          }
          case 32: {
            RoleID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
