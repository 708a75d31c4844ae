/*
 * Defines a protobuf message that holds a list of role items and two string fields, and converts
 * it to and from the wire format. WriteTo and CalculateSize walk the fields in the same order and
 * both skip empty strings, so the computed size matches the bytes written. MergeFrom reads tags
 * until the input ends, appends role items, overwrites strings and skips unrecognised tags.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using sys = global::System;
#pragma warning disable 1591, 0612, 3021
namespace Protocol {

  /// <summary>
  ///有关账号密保的数据
  /// </summary>
  public sealed class ST_ACCOUNT_DETAILED_DATA : pb::IMessage {
    private static readonly pb::MessageParser<ST_ACCOUNT_DETAILED_DATA> _parser = new pb::MessageParser<ST_ACCOUNT_DETAILED_DATA>(() => new ST_ACCOUNT_DETAILED_DATA());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_ACCOUNT_DETAILED_DATA() {
    }

    /// <summary>Field number for the "roleItemList" field.</summary>
    public const int RoleItemListFieldNumber = 1;
    /// <summary>
    /// The tag 10 is field number 1 shifted left three bits plus wire type 2 (length-delimited):
    /// 1&lt;&lt;3|2 = 10; likewise 18 and 26 below are fields 2 and 3.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> _repeated_roleItemList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_ACCOUNT_DETAILED_DATA> Parser { get { return _parser; } }

    /// <summary>
    /// The list has no setter, so callers change it in place, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> roleItemList_ = new pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_ACCOUNT_ROLE_DATA_ITEM> RoleItemList {
      get { return roleItemList_; }
    }
    
    private string realName_ = "";
    /// <summary>Field number for the "realName" field.</summary>
    public const int RealNameFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RealName {
      get { return realName_; }
      set {
        // Null is rejected here, so the Length checks in WriteTo and CalculateSize never meet a
        // null string.
        realName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string identityCard_ = "";
    /// <summary>Field number for the "identityCard" field.</summary>
    public const int IdentityCardFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IdentityCard {
      get { return identityCard_; }
      set {
        identityCard_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      roleItemList_.WriteTo(output, _repeated_roleItemList_codec);
      // An empty string is not written at all, and reading a message without this field leaves the
      // default "".
      if (RealName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RealName);
      }
      if (IdentityCard.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(IdentityCard);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += roleItemList_.CalculateSize(_repeated_roleItemList_codec);
      if (RealName.Length != 0) {
        // One byte covers tag 18, and ComputeStringSize adds the length prefix plus the UTF-8 byte
        // count.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RealName);
      }
      if (IdentityCard.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IdentityCard);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not kept, so they are lost on re-serialisation.
            input.SkipLastField();
            break;
          case 10: {
            // Entries are appended, so merging two messages concatenates their role lists.
            roleItemList_.AddEntriesFrom(input, _repeated_roleItemList_codec);
            break;
          }
          case 18: {
            // If the field appears more than once, the last value read wins.
            RealName = input.ReadString();
            break;
          }
          case 26: {
            IdentityCard = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#pragma warning restore 1591, 0612, 3021
