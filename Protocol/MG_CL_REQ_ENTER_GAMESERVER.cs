/*
 * Carries one int32 gateway id as a protobuf message under tag 8 (field 1, varint). The size,
 * write and read paths each handle that one tag and must be changed together.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Request to enter the game server behind the chosen gateway.
  /// </summary>
  public sealed class MG_CL_REQ_ENTER_GAMESERVER : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_REQ_ENTER_GAMESERVER> _parser = new pb::MessageParser<MG_CL_REQ_ENTER_GAMESERVER>(() => new MG_CL_REQ_ENTER_GAMESERVER());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_REQ_ENTER_GAMESERVER> Parser { get { return _parser; } }

    public MG_CL_REQ_ENTER_GAMESERVER() {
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Id 0 is left out and reads back as 0, so 0 cannot be sent as a distinct gateway id.
      if (GatewayID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GatewayID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (GatewayID != 0) {
        // ComputeInt32Size gives 1 byte for 0 to 127 and 2 bytes for 128 to 16383, so id 200 adds
        // 1 + 2 = 3. A negative id is sign-extended to 10 bytes and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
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
          case 8: {
            // If tag 8 appears more than once, each read overwrites the previous one, so the last
            // value in the stream wins.
            GatewayID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
