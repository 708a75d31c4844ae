/*
 * Moves a login reply between this object and protobuf bytes. It holds two flags and two signed
 * 64-bit ids as fields 1 to 4. WriteTo emits the fields in number order and drops any that are
 * false or zero. CalculateSize repeats the same four checks, so its total equals the bytes
 * written. MergeFrom reads tags until end of input. It assigns each known field as it appears,
 * skips unknown tags, and never clears fields that are absent, so decoding into a reused instance
 * can leave old ids in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Game-server login reply: success, the game session, the role, and whether a role must be created first.
  /// </summary>
  public sealed class MG_CG_RLT_LOGIN : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_LOGIN> _parser = new pb::MessageParser<MG_CG_RLT_LOGIN>(() => new MG_CG_RLT_LOGIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_LOGIN> Parser { get { return _parser; } }

    public MG_CG_RLT_LOGIN() {
    }

    /// <summary>Field number for the "IsSuceess" field.</summary>
    public const int IsSuceessFieldNumber = 1;
    /// <summary>
    /// The field keeps the IsSuceess spelling, which is the name callers must use.
    /// </summary>
    private bool isSuceess_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuceess {
      get { return isSuceess_; }
      set {
        isSuceess_ = value;
      }
    }

    /// <summary>Field number for the "SessionID" field.</summary>
    public const int SessionIDFieldNumber = 2;
    /// <summary>
    /// A 64-bit id sent as an int64 varint. Small ids stay short on the wire.
    /// </summary>
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    /// <summary>Field number for the "RoleID" field.</summary>
    public const int RoleIDFieldNumber = 3;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>Field number for the "IsCreatorRole" field.</summary>
    public const int IsCreatorRoleFieldNumber = 4;
    private bool isCreatorRole_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsCreatorRole {
      get { return isCreatorRole_; }
      set {
        isCreatorRole_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1, varint. A false flag is left out.
      if (IsSuceess != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsSuceess);
      }
      // Tag 16 is field 2, varint. A SessionID of 0 is not sent, so the receiver reads it as 0.
      if (SessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SessionID);
      }
      // Tag 24 is field 3 (3 << 3 | 0), written only when RoleID is non-zero.
      if (RoleID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(RoleID);
      }
      // Tag 32 is field 4 (4 << 3 | 0), a varint bool.
      if (IsCreatorRole != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsCreatorRole);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each branch matches the corresponding condition in WriteTo.
      if (IsSuceess != false) {
        size += 1 + 1;
      }
      if (SessionID != 0L) {
        // SessionID 1,000,000 takes a three-byte varint, so it adds 1 + 3 = 4. Any negative id
        // adds 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (IsCreatorRole != false) {
        // The tag byte plus the one-byte bool for field 4.
        size += 1 + 1;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A 0 tag marks end of input. A stream holding only tag 8 leaves SessionID, RoleID and
      // IsCreatorRole unchanged.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and lost.
            input.SkipLastField();
            break;
          case 8: {
            IsSuceess = input.ReadBool();
            break;
          }
          case 16: {
            SessionID = input.ReadInt64();
            break;
          }
          case 24: {
            RoleID = input.ReadInt64();
            break;
          }
          // Tag 32 matches the field-4 tag that WriteTo uses, so round trips keep IsCreatorRole.
          case 32: {
            IsCreatorRole = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
