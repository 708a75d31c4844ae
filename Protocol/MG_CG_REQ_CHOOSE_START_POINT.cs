/*
 * Carries a single 32-bit config ID as protobuf field 1. WriteTo and CalculateSize both omit it
 * when it is zero, so their results always agree. MergeFrom reads until the input ends and skips
 * unknown fields.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_REQ_CHOOSE_START_POINT : pb::IMessage  {
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get {
        return configID_;
      }
      set {
        configID_ = value;
      }
    }
    private static readonly pb::MessageParser<MG_CG_REQ_CHOOSE_START_POINT> _parser = new pb::MessageParser<MG_CG_REQ_CHOOSE_START_POINT>(() => new MG_CG_REQ_CHOOSE_START_POINT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHOOSE_START_POINT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type; a zero ID produces an empty message.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // A ConfigID of 1001 needs a two-byte varint, adding 3, and a negative ID adds 11 because
        // it is sign-extended to ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which stops the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags are discarded.
            input.SkipLastField();
            break;
          case 8: {
            // If the field appears twice, the later value wins.
            ConfigID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
