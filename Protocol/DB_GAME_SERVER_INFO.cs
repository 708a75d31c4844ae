/*
 * Holds one server entry and converts it to and from the protobuf binary wire format. The entry
 * has an id, external and internal addresses, a port, a target server id, a season number and a
 * nested storage message. WriteTo and CalculateSize visit the same fields in the same order under
 * the same skip conditions, so the reported size matches the bytes written. MergeFrom reads tags
 * until the input ends and overlays the values it finds onto the current instance instead of
 * resetting it first.
 */
using pb = global::Google.Protobuf;

#region Designer generated code
namespace Protocol {

  #region Messages
  /// <summary>
  ///全区相关数据
  /// </summary>
  public sealed class DB_GAME_SERVER_INFO : pb::IMessage {
    /// <summary>
    /// The factory makes a new empty instance for each parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<DB_GAME_SERVER_INFO> _parser = new pb::MessageParser<DB_GAME_SERVER_INFO>(() => new DB_GAME_SERVER_INFO());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DB_GAME_SERVER_INFO> Parser { get { return _parser; } }

    /// <summary>
    ///区服ID
    /// </summary>
    public const int ServerIDFieldNumber = 1;
    private int serverID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ServerID {
      get { return serverID_; }
      set {
        serverID_ = value;
      }
    }

    /// <summary>
    ///外网IP
    /// </summary>
    public const int ExternalIPFieldNumber = 2;
    private string externalIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExternalIP {
      get { return externalIP_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps externalIP_ non-null so
        // the Length checks in WriteTo and CalculateSize cannot throw.
        externalIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///内网IP
    /// </summary>
    public const int InteriorIPFieldNumber = 3;
    private string interiorIP_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InteriorIP {
      get { return interiorIP_; }
      set {
        // Same null rule as ExternalIP, for the same Length checks.
        interiorIP_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    ///端口号（一般与外网通信）
    /// </summary>
    public const int PortFieldNumber = 4;
    private int port_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Port {
      get { return port_; }
      set {
        port_ = value;
      }
    }

    /// <summary>
    ///通过这台server跳转到的目标ServerID
    /// </summary>
    public const int TargetServerIDFieldNumber = 5;
    private int targetServerID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TargetServerID {
      get { return targetServerID_; }
      set {
        targetServerID_ = value;
      }
    }

    /// <summary>
    ///当前赛季
    /// </summary>
    public const int SeasonFieldNumber = 6;
    private int season_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Season {
      get { return season_; }
      set {
        season_ = value;
      }
    }

    /// <summary>
    ///持久化数据
    /// </summary>
    public const int StorageDataFieldNumber = 10;
    /// <summary>
    /// Null means the nested message is absent, and this is the only field whose presence is tested
    /// by reference rather than by value.
    /// </summary>
    private global::Protocol.ST_STORAGE_DATA storageData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_STORAGE_DATA StorageData {
      get { return storageData_; }
      set {
        storageData_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero numbers and empty strings are left out, so a reader keeps its default for them. Each
      // raw tag is (field number << 3) | wire type, for example 8 = (1 << 3) | 0 for a varint in
      // field 1.
      if (ServerID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ServerID);
      }
      if (ExternalIP.Length != 0) {
        // 18 = (2 << 3) | 2, a length-delimited string in field 2.
        output.WriteRawTag(18);
        output.WriteString(ExternalIP);
      }
      if (InteriorIP.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(InteriorIP);
      }
      if (Port != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Port);
      }
      if (TargetServerID != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(TargetServerID);
      }
      if (Season != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Season);
      }
      if (storageData_ != null) {
        // 82 = (10 << 3) | 2, a length-prefixed nested message in field 10.
        output.WriteRawTag(82);
        output.WriteMessage(StorageData);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ServerID != 0) {
        // The leading 1 is the tag byte, since every tag here is below 128 and fits in one varint
        // byte. A negative int32 is encoded as a 10-byte varint, so ServerID = -1 costs 1 + 10 =
        // 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ServerID);
      }
      if (ExternalIP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalIP);
      }
      if (InteriorIP.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InteriorIP);
      }
      if (Port != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Port);
      }
      if (TargetServerID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TargetServerID);
      }
      if (Season != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Season);
      }
      if (storageData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StorageData);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags not listed below are skipped rather than treated as errors, and their data is
            // dropped.
            input.SkipLastField();
            break;
          case 8: {
            // A later occurrence of the same scalar field overwrites the earlier value.
            ServerID = input.ReadInt32();
            break;
          }
          case 18: {
            ExternalIP = input.ReadString();
            break;
          }
          case 26: {
            InteriorIP = input.ReadString();
            break;
          }
          case 32: {
            Port = input.ReadInt32();
            break;
          }
          case 40: {
            TargetServerID = input.ReadInt32();
            break;
          }
          case 48: {
            Season = input.ReadInt32();
            break;
          }
          case 82: {
            // Repeated occurrences of field 10 merge into the same nested instance instead of
            // replacing it, and the instance is created only on the first one.
            if (storageData_ == null) {
              storageData_ = new global::Protocol.ST_STORAGE_DATA();
            }
            input.ReadMessage(storageData_);
            break;
          }
        }
      }
    }

  }

  #endregion

}
#endregion Designer generated code
