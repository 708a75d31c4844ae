/*
 * Holds one stored private chat message as a protobuf message with a 64-bit MessageID, a 64-bit
 * ReceviedID and an optional nested ST_PRIVATE_CHAT_MESSAGE_ITEM. CalculateSize and WriteTo apply
 * the same skip rules so the size matches the written bytes, and MergeFrom layers the input onto
 * the current values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class DB_PRIVATE_CHAT_MESSAGE_INFO : pb::IMessage {
    private static readonly pb::MessageParser<DB_PRIVATE_CHAT_MESSAGE_INFO> _parser = new pb::MessageParser<DB_PRIVATE_CHAT_MESSAGE_INFO>(() => new DB_PRIVATE_CHAT_MESSAGE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_PRIVATE_CHAT_MESSAGE_INFO> Parser { get { return _parser; } }

    public DB_PRIVATE_CHAT_MESSAGE_INFO() {
    }
    
    public const int MessageIDFieldNumber = 1;
    private long messageID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MessageID {
      get { return messageID_; }
      set {
        messageID_ = value;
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
    
    public const int DetailedDataFieldNumber = 3;
    /// <summary>
    /// Null is allowed and means absent; the setter does not check it.
    /// </summary>
    private global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM detailedData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM DetailedData {
      get { return detailedData_; }
      set {
        detailedData_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero ids are never written, so an id of 0 reads back the same as an unset one.
      if (MessageID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(MessageID);
      }
      if (ReceviedID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ReceviedID);
      }
      if (detailedData_ != null) {
        // Tag 26 is field 3 with the length-delimited wire type (3 << 3 | 2), the nested message's
        // length preceding its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(DetailedData);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Example: MessageID 128 needs two varint bytes, since 127 is the largest one-byte value, so
      // this adds 1 + 2 = 3.
      if (MessageID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MessageID);
      }
      if (ReceviedID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
      }
      if (detailedData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DetailedData);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 at the end of the input or of the current length
      // limit.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            MessageID = input.ReadInt64();
            break;
          }
          case 16: {
            ReceviedID = input.ReadInt64();
            break;
          }
          case 26: {
            // A fresh item is built only on the first tag 26; later ones merge their fields into
            // it.
            if (detailedData_ == null) {
              DetailedData = new global::Protocol.ST_PRIVATE_CHAT_MESSAGE_ITEM();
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
