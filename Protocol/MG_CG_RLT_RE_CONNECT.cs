/*
 * Serializes a reconnect reply: a flag and two signed 64-bit ids as protobuf fields 1 to 3.
 * WriteTo and CalculateSize skip any field that is false or zero, and must keep matching
 * conditions so the predicted size equals the written bytes. MergeFrom assigns fields as their
 * tags arrive and ignores unknown tags. Because absent fields are left untouched, a
 * FightingLogicID of 0 is visible only on a fresh instance. Merging into an instance that already
 * had an id keeps that old id when the stream omits tag 24.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reconnect reply: success, the new game session, and the fight still running (0 for none).
  /// </summary>
  public sealed class MG_CG_RLT_RE_CONNECT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RE_CONNECT> _parser = new pb::MessageParser<MG_CG_RLT_RE_CONNECT>(() => new MG_CG_RLT_RE_CONNECT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RE_CONNECT> Parser { get { return _parser; } }

    public MG_CG_RLT_RE_CONNECT() {
    }

    /// <summary>Field number for the "IsSuceess" field.</summary>
    public const int IsSuceessFieldNumber = 1;
    /// <summary>
    /// The field keeps the IsSuceess spelling, which callers must match.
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
    private long sessionID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SessionID {
      get { return sessionID_; }
      set {
        sessionID_ = value;
      }
    }

    /// <summary>Field number for the "FightingLogicID" field.</summary>
    public const int FightingLogicIDFieldNumber = 3;
    private long fightingLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightingLogicID {
      get { return fightingLogicID_; }
      set {
        fightingLogicID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1, varint. A false flag writes no bytes.
      if (IsSuceess != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsSuceess);
      }
      // Tag 16 is field 2, varint. A zero SessionID is left out.
      if (SessionID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(SessionID);
      }
      // Tag 24 is field 3 (3 << 3 | 0). A zero id writes nothing, so the receiver cannot tell 0
      // apart from an absent field.
      if (FightingLogicID != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(FightingLogicID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsSuceess != false) {
        size += 1 + 1;
      }
      if (SessionID != 0L) {
        // SessionID 1,000,000 takes 3 varint bytes, so it adds 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SessionID);
      }
      if (FightingLogicID != 0L) {
        // A negative FightingLogicID always takes 10 varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightingLogicID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A 0 tag at end of input stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are skipped and dropped.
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
            // If tag 24 repeats, the last id read replaces the earlier one.
            FightingLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
