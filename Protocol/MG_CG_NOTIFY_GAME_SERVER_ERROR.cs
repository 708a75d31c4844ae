/*
 * Protocol-buffer message with one enum field, ErrorCode, as field 1. A zero code is the default
 * and is neither written nor counted.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Game-server error code, shown to the player as a tip.
  /// </summary>
  public sealed class MG_CG_NOTIFY_GAME_SERVER_ERROR : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR> _parser = new pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR>(() => new MG_CG_NOTIFY_GAME_SERVER_ERROR());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_GAME_SERVER_ERROR> Parser { get { return _parser; } }

    public MG_CG_NOTIFY_GAME_SERVER_ERROR() {
    }

    /// <summary>Field number for the "ErrorCode" field.</summary>
    public const int ErrorCodeFieldNumber = 1;
    private global::Protocol.GameError errorCode_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.GameError ErrorCode {
      get { return errorCode_; }
      set {
        errorCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ErrorCode != 0) {
        output.WriteRawTag(8);
        // The enum goes on the wire as its int value in varint form under tag 8, which is (1 << 3)
        // | 0.
        output.WriteEnum((int) ErrorCode);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ErrorCode != 0) {
        // Uses the same condition as WriteTo, so the computed size matches the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCode);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8 are skipped, so extra fields do not stop the read.
            input.SkipLastField();
            break;
          case 8: {
            // ReadEnum gives the raw number, and the cast keeps it even when GameError has no
            // member for it, so ErrorCode may hold an unnamed value.
            errorCode_ = (global::Protocol.GameError) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
