/*
 * Carries two int64 values, a role ID as field 1 and a session ID as field 2, as protobuf varints.
 * Each is written only when nonzero, and CalculateSize uses the same tests, so it matches what
 * WriteTo emits. MergeFrom reads tags 8 and 16 in any order, and Parser runs it on a new instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Game-server login with the role and the session the login server handed out.
  /// </summary>
  public sealed class MG_CG_REQ_LOGIN : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_LOGIN> _parser = new pb::MessageParser<MG_CG_REQ_LOGIN>(() => new MG_CG_REQ_LOGIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_LOGIN> Parser { get { return _parser; } }

    public MG_CG_REQ_LOGIN() {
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

    /// <summary>Field number for the "SessionID" field.</summary>
    public const int SessionIDFieldNumber = 2;
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // 0L is the unset value; an ID of 0 is not sent and reads back as 0.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (SessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SessionID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        // Int64 varints use 7 bits per byte: RoleID 1 gives 1 + 1 = 2 bytes, 2^35 gives 1 + 6 = 7,
        // and a negative value gives 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (SessionID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unknown tags are skipped and not stored; reading ends when ReadTag returns 0.
          default:
            input.SkipLastField();
            break;
          case 8: {
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            // A repeated tag 16 overwrites the earlier SessionID.
            SessionID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
