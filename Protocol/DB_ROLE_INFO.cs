/*
 * Protocol-buffer message with one embedded message field, DetailedData, as field 1. WriteTo and
 * CalculateSize must agree on what is written, and MergeFrom reads the same layout back.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// A stored role record holding the role's detailed data.
  /// </summary>
  public sealed class DB_ROLE_INFO : pb::IMessage {
    private static readonly pb::MessageParser<DB_ROLE_INFO> _parser = new pb::MessageParser<DB_ROLE_INFO>(() => new DB_ROLE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_ROLE_INFO> Parser { get { return _parser; } }

    public DB_ROLE_INFO() {
    }

    /// <summary>Field number for the "DetailedData" field.</summary>
    public const int DetailedDataFieldNumber = 1;
    private global::Protocol.ST_ROLE_DETAILED_DATA detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_DETAILED_DATA DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (detailedData_ != null) {
        // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2. A null DetailedData
        // writes nothing.
        output.WriteRawTag(10);
        output.WriteMessage(DetailedData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (detailedData_ != null) {
        // One byte for the tag plus the nested message's size with its length prefix.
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
            // Unknown tags are skipped, so data carrying extra fields still reads.
            input.SkipLastField();
            break;
          case 10: {
            // A field 1 seen again merges into the existing DetailedData instead of replacing it,
            // as protobuf does for embedded messages.
            if (detailedData_ == null) {
              detailedData_ = new global::Protocol.ST_ROLE_DETAILED_DATA();
            }
            input.ReadMessage(detailedData_);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
