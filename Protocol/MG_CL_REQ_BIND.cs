/*
 * Defines a protobuf message with no fields. It serializes to zero bytes, and its type is its only
 * content.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Request to bind the current account. It carries no fields.
  /// </summary>
  public sealed class MG_CL_REQ_BIND : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_REQ_BIND> _parser = new pb::MessageParser<MG_CL_REQ_BIND>(() => new MG_CL_REQ_BIND());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_REQ_BIND> Parser { get { return _parser; } }

    public MG_CL_REQ_BIND() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Every tag in the input is skipped. Bytes from a sender that did include fields still
          // parse to an empty instance, and those fields are discarded.
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

}

#endregion Designer generated code
