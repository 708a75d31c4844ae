/*
 * Reads and writes one user-guide step, made of an enum type and a completion flag, in the
 * protobuf wire format. It uses the same three-step pattern as the role messages: CalculateSize
 * predicts the byte count, WriteTo sends the non-default fields as varints with tags 8 and 16, and
 * MergeFrom overwrites fields by tag until the input runs out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
namespace Protocol {

  /// <summary>
  ///用户引导步骤
  /// </summary>
  public sealed class ST_GUIDE_ITEM : pb::IMessage {
    /// <summary>
    /// The factory hands every parse a new empty step.
    /// </summary>
    private static readonly pb::MessageParser<ST_GUIDE_ITEM> _parser = new pb::MessageParser<ST_GUIDE_ITEM>(() => new ST_GUIDE_ITEM());

    /// <summary>GuideType</summary>
    public const int GuideTypeFieldNumber = 1;
    private global::Protocol.USER_GUIDE_TYPE guideType_;
    /// <summary>
    ///引导类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.USER_GUIDE_TYPE GuideType {
      get { return guideType_; }
      set {
        guideType_ = value;
      }
    }

    /// <summary>IsComplete</summary>
    public const int IsCompleteFieldNumber = 2;
    private bool isComplete_;
    /// <summary>
    ///是否完成
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsComplete {
      get { return isComplete_; }
      set {
        isComplete_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GUIDE_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // The enum's zero value is the default and is not written. A step of that type that is not
      // complete therefore takes zero bytes.
      if (GuideType != default(global::Protocol.USER_GUIDE_TYPE)) {
        output.WriteRawTag(8);
        // The enum goes out as its int value under int32 rules, so a negative enum number would
        // take ten bytes.
        output.WriteEnum((int) GuideType);
      }
      if (IsComplete != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsComplete);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      var __size = 0;
      if (GuideType != default(global::Protocol.USER_GUIDE_TYPE)) {
        // For example, a type numbered 3 adds 1 + 1 = 2 bytes, and a true IsComplete adds another
        // 2.
        __size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GuideType);
      }
      if (IsComplete != false) {
        __size += 1 + 1;
      }
      return __size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, and tags with an unexpected wire type, are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            // The int that is read is cast with no range check, so a number the enum does not
            // define is stored as it is and written back unchanged.
            GuideType = (global::Protocol.USER_GUIDE_TYPE) input.ReadEnum();
            break;
          }
          case 16: {
            IsComplete = input.ReadBool();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
