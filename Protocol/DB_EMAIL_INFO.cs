/*
 * Holds one email record as a protobuf message with three numeric ids and a nested ST_EMAIL_ITEM,
 * and converts it to and from the wire format. CalculateSize and WriteTo skip the same
 * default-valued fields, so the size they report matches the bytes written. MergeFrom reads tags
 * in any order and overwrites or merges into the current instance rather than resetting it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class DB_EMAIL_INFO : pb::IMessage {
    /// <summary>
    /// Each parse through Parser starts from a fresh DB_EMAIL_INFO made by this factory and then
    /// merges the input into it, so fields the input lacks keep their defaults.
    /// </summary>
    private static readonly pb::MessageParser<DB_EMAIL_INFO> _parser = new pb::MessageParser<DB_EMAIL_INFO>(() => new DB_EMAIL_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_EMAIL_INFO> Parser { get { return _parser; } }

    public DB_EMAIL_INFO() {
    }
    
    public const int EmailIDFieldNumber = 1;
    private long emailID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long EmailID {
      get { return emailID_; }
      set {
        emailID_ = value;
      }
    }
    
    public const int ReceviedIDFieldNumber = 2;
    private long receviedID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ReceviedID {
      get { return receviedID_; }
      set {
        receviedID_ = value;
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
    
    public const int DetailedDataFieldNumber = 4;
    /// <summary>
    /// May be null; a null value means the field is absent and is neither sized nor written.
    /// </summary>
    private global::Protocol.ST_EMAIL_ITEM detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_EMAIL_ITEM DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (EmailID != 0L) {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0); every tag in this class fits in
        // one byte, which is the 1 added per field in CalculateSize.
        output.WriteRawTag(8);
        output.WriteInt64(EmailID);
      }
      if (ReceviedID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ReceviedID);
      }
      if (GatewayID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GatewayID);
      }
      if (detailedData_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(DetailedData);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (EmailID != 0L) {
        // Example: EmailID 300 needs a two-byte varint, so this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(EmailID);
      }
      if (ReceviedID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
      }
      if (GatewayID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GatewayID);
      }
      if (detailedData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; tags this class does not
      // define are passed over instead of failing the parse.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            EmailID = input.ReadInt64();
            break;
          }
          case 16: {
            ReceviedID = input.ReadInt64();
            break;
          }
          case 24: {
            GatewayID = input.ReadInt32();
            break;
          }
          case 34: {
            // Creating the item only when null means a repeated field-4 entry merges into the
            // existing item instead of replacing it.
            if (detailedData_ == null) {
              DetailedData = new global::Protocol.ST_EMAIL_ITEM();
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
