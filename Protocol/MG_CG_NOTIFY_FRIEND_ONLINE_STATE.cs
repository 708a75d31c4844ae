/*
 * Carries a friend's role ID, online flag and last login time as a protobuf message whose fields
 * 1, 2 and 3 are all varint-encoded. WriteTo writes a field only when it differs from its default,
 * so a zero ID, a false flag or a zero time costs no bytes and reads back as that same default.
 * CalculateSize tests the same conditions and must change in step with WriteTo, because it sizes
 * exactly the bytes WriteTo produces. MergeFrom reads tags until the input ends and overwrites
 * fields on the instance it is called on.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///通知好友在线状态
  /// </summary>
  public sealed class MG_CG_NOTIFY_FRIEND_ONLINE_STATE : pb::IMessage {
    /// <summary>
    /// Each parse through Parser builds a fresh instance from this factory and then merges the
    /// input into it.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_NOTIFY_FRIEND_ONLINE_STATE> _parser = new pb::MessageParser<MG_CG_NOTIFY_FRIEND_ONLINE_STATE>(() => new MG_CG_NOTIFY_FRIEND_ONLINE_STATE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_FRIEND_ONLINE_STATE> Parser { get { return _parser; } }
    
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
    ///是否在线
    /// </summary>
    public const int IsOnlineFieldNumber = 2;
    private bool isOnline_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOnline {
      get { return isOnline_; }
      set {
        isOnline_ = value;
      }
    }

    /// <summary>
    ///上次登陆时间
    /// </summary>
    public const int LastLoginTimeFieldNumber = 3;
    private long lastLoginTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long LastLoginTime {
      get { return lastLoginTime_; }
      set {
        lastLoginTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleID != 0L) {
        // Tag 8 is field number 1 shifted left three bits with wire type 0 (varint); tags 16 and
        // 24 below follow the same rule for fields 2 and 3.
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (IsOnline != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsOnline);
      }
      if (LastLoginTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(LastLoginTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (IsOnline != false) {
        // One byte for tag 16 and one for the bool, which is always a single varint byte.
        size += 1 + 1;
      }
      if (LastLoginTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LastLoginTime);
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
          case 16: {
            IsOnline = input.ReadBool();
            break;
          }
          case 24: {
            LastLoginTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}
