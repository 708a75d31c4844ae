/*
 * Carries a 32-bit config ID as protobuf field 1, with the same encoding as the choose-start-point
 * request. Zero is omitted when writing, and CalculateSize applies the same test. MergeFrom reads
 * until the input ends and skips unrecognised fields.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_RLT_CHOOSE_START_POINT : pb::IMessage  {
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
    private static readonly pb::MessageParser<MG_CG_RLT_CHOOSE_START_POINT> _parser = new pb::MessageParser<MG_CG_RLT_CHOOSE_START_POINT>(() => new MG_CG_RLT_CHOOSE_START_POINT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHOOSE_START_POINT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type; a ConfigID of 0 sends no bytes and reads back as
      // 0.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // A ConfigID of 5 adds 1 + 1 = 2; a negative value adds 11 because of sign extension.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Anything other than tag 8 is skipped.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 repeats, the value read last is kept.
            ConfigID = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}
