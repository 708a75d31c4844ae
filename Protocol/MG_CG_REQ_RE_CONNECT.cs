/*
 * Carries two int64 values, a role ID as field 1 and a previous session ID as field 2, as protobuf
 * varints. WriteTo skips each one when it is 0, and CalculateSize counts only what WriteTo writes.
 * MergeFrom reads tags 8 and 16, and Parser applies it to a new instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reconnect request with the role and the previous game session.
  /// </summary>
  public sealed class MG_CG_REQ_RE_CONNECT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_RE_CONNECT> _parser = new pb::MessageParser<MG_CG_REQ_RE_CONNECT>(() => new MG_CG_REQ_RE_CONNECT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_RE_CONNECT> Parser { get { return _parser; } }

    public MG_CG_REQ_RE_CONNECT() {
    }

    /// <summary>Field number for the "RoleID" field.</summary>
    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>Field number for the "OldSessionID" field.</summary>
    public const int OldSessionIDFieldNumber = 2;
    private long oldSessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long OldSessionID {
      get { return oldSessionID_; }
      set {
        oldSessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With both IDs 0 the message is empty; a receiver reads both as 0.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (OldSessionID != 0L) {
        // Tag 16 is field 2 with the varint wire type (2 << 3 | 0).
        output.WriteRawTag(16);
        output.WriteInt64(OldSessionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (OldSessionID != 0L) {
        // Example: RoleID 1000 and OldSessionID 5 give (1 + 2) + (1 + 1) = 5 bytes; negatives take
        // 10 varint bytes each.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OldSessionID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and discarded; reading stops when ReadTag returns 0.
            input.SkipLastField();
            break;
          case 8: {
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            // A repeated tag replaces the earlier value.
            OldSessionID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
