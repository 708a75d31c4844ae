/*
 * Holds the reply to a gold purchase and converts it to and from the protobuf wire format. Its one
 * field is ItemCount, an int32 varint under tag 8 (field 1). A zero count is not written, so that
 * reply is empty on the wire and reads back as 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Reply to a gold purchase: the gold added.
  /// </summary>
  public sealed class MG_CG_RLT_BUY_GOLD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_BUY_GOLD> _parser = new pb::MessageParser<MG_CG_RLT_BUY_GOLD>(() => new MG_CG_RLT_BUY_GOLD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_BUY_GOLD> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves ItemCount at 0; the parser's factory builds instances with this constructor and then
    /// calls MergeFrom.
    /// </summary>
    public MG_CG_RLT_BUY_GOLD() {
    }

    /// <summary>Field number for the "ItemCount" field.</summary>
    public const int ItemCountFieldNumber = 1;
    private int itemCount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ItemCount {
      get { return itemCount_; }
      set {
        itemCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ItemCount != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ItemCount);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ItemCount != 0) {
        // Example: ItemCount 1000 takes 1 tag byte + 2 varint bytes = 3. A negative count is
        // sign-extended to 10 bytes, so it costs 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ItemCount);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0 at the end of input; tag 8 sets ItemCount and all other tags
      // are skipped.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ItemCount = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
