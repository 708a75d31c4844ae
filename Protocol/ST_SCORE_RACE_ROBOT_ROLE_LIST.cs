/*
 * Wraps a list of fight-role entries as a protobuf message whose only field, number 1, is
 * repeated. One shared codec built with tag 10 drives writing, sizing and reading, so all three
 * agree on the tag and on the element parser.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

#region Designer generated code
namespace Protocol {

  #region Messages
  /// <summary>
  ///机器人赛车
  /// </summary>
  public sealed class ST_SCORE_RACE_ROBOT_ROLE_LIST : pb::IMessage {
    private static readonly pb::MessageParser<ST_SCORE_RACE_ROBOT_ROLE_LIST> _parser = new pb::MessageParser<ST_SCORE_RACE_ROBOT_ROLE_LIST>(() => new ST_SCORE_RACE_ROBOT_ROLE_LIST());
    /// <summary>
    /// The field is readonly and the property has only a getter, so callers change the contents
    /// through the list itself but cannot replace it, and it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> robotRoleList_ = new pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SCORE_RACE_ROBOT_ROLE_LIST> Parser { get { return _parser; } }

    public const int RobotRoleListFieldNumber = 1;
    /// <summary>
    /// 10 = (1 &lt;&lt; 3) | 2, so each element is written as its own length-delimited record with
    /// this tag and parsed back with ST_FIGHT_ROLE_INFO.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_FIGHT_ROLE_INFO> _repeated_robotRoleList_codec
        = pb::FieldCodec.ForMessage(10, global::Protocol.ST_FIGHT_ROLE_INFO.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_FIGHT_ROLE_INFO> RobotRoleList {
      get { return robotRoleList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty list writes nothing, and each element is written as a tag plus a length prefix.
      robotRoleList_.WriteTo(output, _repeated_robotRoleList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // The sum includes each element's tag and length bytes as well as its body.
      size += robotRoleList_.CalculateSize(_repeated_robotRoleList_codec);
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
            // Entries are appended, so merging two inputs concatenates their lists rather than
            // replacing the first.
            robotRoleList_.AddEntriesFrom(input, _repeated_robotRoleList_codec);
            break;
          }
        }
      }
    }

  }
  #endregion
}

#endregion Designer generated code
