/*
 * Protobuf message with one bool field and its wire-format write, size and read methods. Only a
 * true value ever reaches the wire, so an empty message decodes as false.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class MG_CG_RLT_RECONNECT_FIGHT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RECONNECT_FIGHT> _parser = new pb::MessageParser<MG_CG_RLT_RECONNECT_FIGHT>(() => new MG_CG_RLT_RECONNECT_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RECONNECT_FIGHT> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Succeed {
      get { return Succeed_; }
      set {
        Succeed_ = value;
      }
    }
    /// <summary>Field number for the "Succeed" field.</summary>
    public const int SucceedFieldNumber = 1;
    private bool Succeed_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Only true is written, as tag 8 followed by the single varint byte 1. False is the default
      // and produces empty output.
      if (Succeed != false) {
        output.WriteRawTag(8);
        output.WriteBool(Succeed);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Succeed != false) {
        // A true bool always costs two bytes: one tag byte and one value byte.
        size += 1 + 1;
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
            // ReadBool reads a varint and treats any non-zero value as true.
            Succeed = input.ReadBool();
            break;
          }
        }
      }
    }

  }	
}
#endregion
