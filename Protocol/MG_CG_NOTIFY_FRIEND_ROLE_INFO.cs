/*
 * Wraps one nested ST_LOOK_ROLE_INFO message as protobuf field 1. A null reference means the field
 * is absent: WriteTo and CalculateSize then produce nothing. MergeFrom creates the nested object
 * on first sight and merges into it. Parser starts from an empty instance and fills it with
 * MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_NOTIFY_FRIEND_ROLE_INFO : pb::IMessage  {
    public const int RoleInfoFieldNumber = 1;
    /// <summary>
    /// Null until assigned or read, and the setter accepts null to clear the field.
    /// </summary>
    private ST_LOOK_ROLE_INFO roleInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_LOOK_ROLE_INFO RoleInfo {
      get {
        return roleInfo_;
      }
      set {
        roleInfo_ = value;
      }
    }
    private static readonly pb::MessageParser<MG_CG_NOTIFY_FRIEND_ROLE_INFO> _parser = new pb::MessageParser<MG_CG_NOTIFY_FRIEND_ROLE_INFO>(() => new MG_CG_NOTIFY_FRIEND_ROLE_INFO());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_FRIEND_ROLE_INFO> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (roleInfo_ != null) {
        // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2); WriteMessage writes the
        // nested length and then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(RoleInfo);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (roleInfo_ != null) {
        // ComputeMessageSize includes the nested length prefix, so a 20-byte RoleInfo adds 1 + 1 +
        // 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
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
          case 10: {
            // Reuses an existing object, so a repeated field 1 merges into the earlier contents
            // rather than replacing them.
            if (roleInfo_ == null) {
              roleInfo_ = new ST_LOOK_ROLE_INFO();
            }
            // Reads the nested message only up to its length prefix, then the outer loop resumes.
            input.ReadMessage(roleInfo_);
            break;
          }
        }
      }
    }
  }
}
