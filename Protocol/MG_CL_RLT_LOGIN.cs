/*
 * Carries the login reply as a protobuf message: three strings under tags 10, 18 and 34, an
 * ACCOUNT_TYPE enum under tag 24, and a repeated ST_GAME_GATEWAY_DETAIL_INFO list under tag 42.
 * Scalar fields at their default are left out on write and read back as defaults, while each list
 * element goes out as its own tagged, length-prefixed sub-message. CalculateSize, WriteTo and
 * MergeFrom share these five tags and must be changed together. The list codec ties the element
 * type to that type's own Parser for reading.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Login-server reply to a login: the account as the server holds it and the game gateways to choose from.
  /// </summary>
  public sealed class MG_CL_RLT_LOGIN : pb::IMessage {
    private static readonly pb::MessageParser<MG_CL_RLT_LOGIN> _parser = new pb::MessageParser<MG_CL_RLT_LOGIN>(() => new MG_CL_RLT_LOGIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CL_RLT_LOGIN> Parser { get { return _parser; } }

    public MG_CL_RLT_LOGIN() {
    }

    /// <summary>Field number for the "UserName" field.</summary>
    public const int UserNameFieldNumber = 1;
    private string userName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string UserName {
      get { return userName_; }
      set {
        userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Password" field.</summary>
    public const int PasswordFieldNumber = 2;
    private string password_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Password {
      get { return password_; }
      set {
        password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AccountType" field.</summary>
    public const int AccountTypeFieldNumber = 3;
    private global::Protocol.ACCOUNT_TYPE accountType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ACCOUNT_TYPE AccountType {
      get { return accountType_; }
      set {
        accountType_ = value;
      }
    }

    /// <summary>Field number for the "IdentityCard" field.</summary>
    public const int IdentityCardFieldNumber = 4;
    private string identityCard_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string IdentityCard {
      get { return identityCard_; }
      set {
        identityCard_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GameGatewayInfoList" field.</summary>
    public const int GameGatewayInfoListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5, length-delimited. ForMessage writes each element as a tag, a length and
    /// the element's bytes, and reads elements back through ST_GAME_GATEWAY_DETAIL_INFO.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_GAME_GATEWAY_DETAIL_INFO> _repeated_gameGatewayInfoList_codec
        = pb::FieldCodec.ForMessage(42, global::Protocol.ST_GAME_GATEWAY_DETAIL_INFO.Parser);
    /// <summary>
    /// The field is readonly and has no setter, so callers add to or clear this one list; it lives
    /// as long as the message and is never swapped for another.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_DETAIL_INFO> gameGatewayInfoList_ = new pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_DETAIL_INFO>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_GAME_GATEWAY_DETAIL_INFO> GameGatewayInfoList {
      get { return gameGatewayInfoList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (UserName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(UserName);
      }
      if (Password.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Password);
      }
      if (AccountType != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int) AccountType);
      }
      // IdentityCard is written only when non-empty, so an empty card and an unset card both read
      // back as "".
      if (IdentityCard.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(IdentityCard);
      }
      // The list is written last because it is field 5. An empty list writes nothing.
      gameGatewayInfoList_.WriteTo(output, _repeated_gameGatewayInfoList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (UserName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
      }
      if (Password.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
      }
      if (AccountType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) AccountType);
      }
      if (IdentityCard.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(IdentityCard);
      }
      // Each element costs 1 tag byte, a length varint and its own CalculateSize. An element of 20
      // bytes adds 1 + 1 + 20 = 22, so three such elements add 66.
      size += gameGatewayInfoList_.CalculateSize(_repeated_gameGatewayInfoList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipped fields are dropped.
            input.SkipLastField();
            break;
          case 10: {
            UserName = input.ReadString();
            break;
          }
          case 18: {
            Password = input.ReadString();
            break;
          }
          case 24: {
            // The value is cast without a check, so undefined enum numbers are kept.
            accountType_ = (global::Protocol.ACCOUNT_TYPE) input.ReadEnum();
            break;
          }
          case 34: {
            IdentityCard = input.ReadString();
            break;
          }
          case 42: {
            // Each tag-42 entry parses one element and appends it. Merging into a message that
            // already holds gateways therefore adds to them rather than replacing them.
            gameGatewayInfoList_.AddEntriesFrom(input, _repeated_gameGatewayInfoList_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
