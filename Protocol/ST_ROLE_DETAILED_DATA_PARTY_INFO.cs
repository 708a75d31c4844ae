/*
 * Encodes and decodes a single 64-bit party id as protobuf field 1, using the same pattern as the
 * other messages here. WriteTo leaves the value out when it is zero, CalculateSize returns the
 * byte count WriteTo emits, and MergeFrom keeps the last tag-8 value and skips any other tag.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 玩家详细数据结构体---组队数据
  /// </summary>
  public sealed class ST_ROLE_DETAILED_DATA_PARTY_INFO : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory makes an empty instance, with PartyID set to zero, for each
    /// parse.
    /// </summary>
    private static readonly pb::MessageParser<ST_ROLE_DETAILED_DATA_PARTY_INFO> _parser = new pb::MessageParser<ST_ROLE_DETAILED_DATA_PARTY_INFO>(() => new ST_ROLE_DETAILED_DATA_PARTY_INFO());

    /// <summary>Field number for the "PartyID" field.</summary>
    public const int PartyIDFieldNumber = 1;
    private long partyID_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ROLE_DETAILED_DATA_PARTY_INFO> Parser { get { return _parser; } }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long PartyID {
      get { return partyID_; }
      set {
        partyID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A PartyID of zero is not written, so an empty encoding and a zero id decode the same way.
      if (PartyID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(PartyID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PartyID != 0L) {
        // A negative id is a 10-byte varint, which makes this field 11 bytes long.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(PartyID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags other than 8 are consumed and dropped without being stored.
            input.SkipLastField();
            break;
          case 8: {
            PartyID = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}
