/*
 * Represents an account role as a message with no fields. It writes nothing, its size is 0, and on
 * reading it skips every field it finds, so whatever the sender put in is discarded.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// A role of the account. No field of it is read or written by the client.
  /// </summary>
  public sealed class ST_ACCOUNT_ROLE_DATA_ITEM : pb::IMessage {
    /// <summary>
    /// Parsing any input yields an empty instance, since MergeFrom keeps nothing.
    /// </summary>
    private static readonly pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM> _parser = new pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM>(() => new ST_ACCOUNT_ROLE_DATA_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ACCOUNT_ROLE_DATA_ITEM> Parser { get { return _parser; } }

    public ST_ACCOUNT_ROLE_DATA_ITEM() {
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
          default:
            // Each field is skipped according to its wire type, and the loop ends when ReadTag
            // returns 0 at the end of input.
            input.SkipLastField();
            break;
        }
      }
    }

  }

}

#endregion Designer generated code
