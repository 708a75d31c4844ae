/*
 * Holds a fight record as a protobuf message: a 64-bit FightLogicID plus an optional nested
 * ST_FIGHT_RECORD_DETAILED_DATA, with size, write and merge routines that follow the same field
 * rules.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class DB_FIGHT_RECORD_INFO : pb::IMessage {
    private static readonly pb::MessageParser<DB_FIGHT_RECORD_INFO> _parser = new pb::MessageParser<DB_FIGHT_RECORD_INFO>(() => new DB_FIGHT_RECORD_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_FIGHT_RECORD_INFO> Parser { get { return _parser; } }

    public DB_FIGHT_RECORD_INFO() {
    }
    
    public const int FightLogicIDFieldNumber = 1;
    private long fightLogicID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }
    
    public const int DetailedDataFieldNumber = 2;
    /// <summary>
    /// Null means absent; WriteTo and CalculateSize both skip it then, and MergeFrom creates it the
    /// first time it meets tag 18.
    /// </summary>
    private global::Protocol.ST_FIGHT_RECORD_DETAILED_DATA detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_FIGHT_RECORD_DETAILED_DATA DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default and is not written, so a reader cannot tell an id of zero from a
      // missing one.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
      if (detailedData_ != null) {
        // Tag 18 is field 2 with the length-delimited wire type (2 << 3 | 2); WriteMessage puts
        // the nested size before its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(DetailedData);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
      }
      if (detailedData_ != null) {
        // ComputeMessageSize covers the length prefix plus the nested message's own CalculateSize,
        // and the 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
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
            // Scalars overwrite, so if field 1 appears twice in the input the last value wins.
            FightLogicID = input.ReadInt64();
            break;
          }
          case 18: {
            if (detailedData_ == null) {
              DetailedData = new global::Protocol.ST_FIGHT_RECORD_DETAILED_DATA();
            }
            input.ReadMessage(DetailedData);
            break;
          }
        }
      }
    }

  }
  
}

#endregion Designer generated code
