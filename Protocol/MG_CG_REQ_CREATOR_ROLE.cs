/*
 * Carries an int32 character ID as field 1 and a UTF-8 role name as field 2 in protobuf form. Each
 * field is skipped when it holds its default, 0 or the empty string, and CalculateSize applies the
 * same tests WriteTo does. MergeFrom fills both fields from tags 8 and 18, and Parser runs it on a
 * new instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Role-creation request: the chosen character and the role name.
  /// </summary>
  public sealed class MG_CG_REQ_CREATOR_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_CREATOR_ROLE> _parser = new pb::MessageParser<MG_CG_REQ_CREATOR_ROLE>(() => new MG_CG_REQ_CREATOR_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CREATOR_ROLE> Parser { get { return _parser; } }

    public MG_CG_REQ_CREATOR_ROLE() {
    }

    /// <summary>Field number for the "CharacterID" field.</summary>
    public const int CharacterIDFieldNumber = 1;
    private int characterID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    /// <summary>Field number for the "RoleName" field.</summary>
    public const int RoleNameFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, so WriteTo and CalculateSize can read Length without a null
    /// check.
    /// </summary>
    private string roleName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        // A null assignment throws, which keeps the field from ever becoming null.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterID);
      }
      if (RoleName.Length != 0) {
        // Tag 18 is field 2 with wire type 2, a length-prefixed string.
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
      }
      if (RoleName.Length != 0) {
        // Tag byte plus length prefix plus UTF-8 bytes: "abc" gives 1 + 1 + 3 = 5, and a name of
        // two CJK characters is 6 UTF-8 bytes, giving 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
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
            CharacterID = input.ReadInt32();
            break;
          }
          case 18: {
            RoleName = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
