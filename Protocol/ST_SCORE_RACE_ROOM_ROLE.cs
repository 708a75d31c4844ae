/*
 * Protobuf message with a bool, a nested ST_LOOK_ROLE_INFO and an int32, converted to and from the
 * binary wire format. WriteTo and CalculateSize skip false, null and zero alike, keeping the
 * reported size equal to the bytes written; that matters because ST_SCORE_RACE_ROOM frames each
 * entry of its list with this size. MergeFrom reads until the input ends and merges into an
 * existing nested role info.
 */
using pb = global::Google.Protobuf;

namespace Protocol {

  #region Messages
  public sealed class ST_SCORE_RACE_ROOM_ROLE : pb::IMessage {
    private static readonly pb::MessageParser<ST_SCORE_RACE_ROOM_ROLE> _parser = new pb::MessageParser<ST_SCORE_RACE_ROOM_ROLE>(() => new ST_SCORE_RACE_ROOM_ROLE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SCORE_RACE_ROOM_ROLE> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsReady {
      get { return isReady_; }
      set {
        isReady_ = value;
      }
    }
    /// <summary>Field number for the "is_ready" field.</summary>
    public const int IsReadyFieldNumber = 1;
    private bool isReady_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ST_LOOK_ROLE_INFO RoleInfo {
      get { return roleInfo_; }
      set {
        roleInfo_ = value;
      }
    }
    /// <summary>Field number for the "role_info" field.</summary>
    public const int RoleInfoFieldNumber = 2;
    /// <summary>
    /// Null means the role info is absent. The setter accepts null, which removes it from the
    /// output.
    /// </summary>
    private ST_LOOK_ROLE_INFO roleInfo_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BattleMode {
      get { return battleMode_; }
      set {
        battleMode_ = value;
      }
    }
    /// <summary>Field number for the "BattleMode" field.</summary>
    public const int BattleModeFieldNumber = 3;
    private int battleMode_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags 8, 18 and 24 are fields 1 to 3, with wire types varint, length-delimited and varint.
      // Each field is skipped while it holds its default.
      if (IsReady != false) {
        output.WriteRawTag(8);
        output.WriteBool(IsReady);
      }
      if (roleInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(RoleInfo);
      }
      if (BattleMode != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(BattleMode);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsReady != false) {
        // A true flag costs exactly two bytes: the tag and the value byte 1.
        size += 1 + 1;
      }
      if (roleInfo_ != null) {
        // Includes the length prefix and the nested ST_LOOK_ROLE_INFO's own size, which must match
        // what WriteMessage emits.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RoleInfo);
      }
      if (BattleMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BattleMode);
      }
      return size;
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and their data is discarded.
            input.SkipLastField();
            break;
          case 8: {
            IsReady = input.ReadBool();
            break;
          }
          case 18: {
            // An existing role info is merged into rather than replaced, so fields set earlier
            // survive unless the input carries them again.
            if (roleInfo_ == null) {
              roleInfo_ = new ST_LOOK_ROLE_INFO();
            }
            input.ReadMessage(roleInfo_);
            break;
          }
          case 24: {
            BattleMode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
#endregion
