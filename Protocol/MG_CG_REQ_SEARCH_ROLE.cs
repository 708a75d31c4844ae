/*
 * Requests another player's attributes by role ID and name, as a protobuf message with an int64
 * varint in field 1 and a UTF-8 string in field 2 under tag 18 (wire type 2, length-delimited).
 * Each field is left out while it holds its default, 0 or the empty string, and MergeFrom assigns
 * each field it meets, so the last occurrence wins.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求查看其它玩家属性
  /// </summary>
  public sealed class MG_CG_REQ_SEARCH_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_SEARCH_ROLE> _parser = new pb::MessageParser<MG_CG_REQ_SEARCH_ROLE>(() => new MG_CG_REQ_SEARCH_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_SEARCH_ROLE> Parser { get { return _parser; } }
    
    /// <summary>
    ///roleID
    /// </summary>
    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    /// <summary>
    ///name
    /// </summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // Null is rejected with an exception, so Name is never null and WriteTo and CalculateSize
        // can read Name.Length without a check.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a name "ab" adds 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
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
            RoleID = input.ReadInt64();
            break;
          }
          case 18: {
            // Assigned through the property, so decoded strings pass the same null check.
            Name = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
