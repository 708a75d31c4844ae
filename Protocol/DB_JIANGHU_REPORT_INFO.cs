/*
 * Holds one report entry as a protobuf message: a 64-bit ReportID and ReceviedID, an int GatewayID
 * and an optional nested ST_JIANGHU_REPORT_ITEM. Its field numbers and wire tags match
 * DB_EMAIL_INFO one for one, so both encode the same layout around a different nested type.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class DB_JIANGHU_REPORT_INFO : pb::IMessage {
    private static readonly pb::MessageParser<DB_JIANGHU_REPORT_INFO> _parser = new pb::MessageParser<DB_JIANGHU_REPORT_INFO>(() => new DB_JIANGHU_REPORT_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_JIANGHU_REPORT_INFO> Parser { get { return _parser; } }

    public DB_JIANGHU_REPORT_INFO() {
    }
    
    public const int ReportIDFieldNumber = 1;
    private long reportID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ReportID {
      get { return reportID_; }
      set {
        reportID_ = value;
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
    /// Null until set or until MergeFrom meets tag 34; while null the field is absent on the wire.
    /// </summary>
    private global::Protocol.ST_JIANGHU_REPORT_ITEM detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_REPORT_ITEM DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each field is checked against its default so that WriteTo emits exactly the bytes
      // CalculateSize counts; changing one condition without the other breaks that match.
      if (ReportID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(ReportID);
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
        // Tag 34 is field 4 with the length-delimited wire type (4 << 3 | 2).
        output.WriteRawTag(34);
        output.WriteMessage(DetailedData);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ReportID != 0L) {
        // Example: ReportID 1 encodes in one varint byte, adding 1 + 1 = 2; the largest positive
        // long takes nine bytes, adding 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReportID);
      }
      if (ReceviedID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
      }
      if (GatewayID != 0) {
        // A negative GatewayID costs ten varint bytes here, since int32 values are sign-extended
        // to 64 bits on the wire.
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
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // SkipLastField reads past the unrecognized field's value using the wire type in its
            // tag, keeping the stream aligned for the next tag.
            input.SkipLastField();
            break;
          case 8: {
            ReportID = input.ReadInt64();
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
            // Creating the item only when null means a second field-4 entry is merged into the
            // first instead of replacing it.
            if (detailedData_ == null) {
              DetailedData = new global::Protocol.ST_JIANGHU_REPORT_ITEM();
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
