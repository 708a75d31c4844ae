/*
 * Holds one battle report and converts it to and from the protobuf binary wire format. It follows
 * the same pattern as the mail entry: WriteTo and CalculateSize both walk fields 1 to 14 in order
 * and leave out zero, false, empty and null values, and they must agree. Two fields are nested
 * role messages that stay null until set or parsed, and MergeFrom merges into them when they
 * already exist. The reward map is a get-only reference filled by callers, and the static Parser
 * creates a new report for each parse.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Protocol {

  /// <summary>
  ///江湖战报
  /// </summary>
  public sealed class ST_JIANGHU_REPORT_ITEM : pb::IMessage {
    /// <summary>Field number for the "PointID" field.</summary>
    public const int PointIDFieldNumber = 1;
    private int pointID_;
    /// <summary>
    /// 可选信息 当前被攻击的据点ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PointID {
      get { return pointID_; }
      set {
        pointID_ = value;
      }
    }

    /// <summary>Field number for the "ReceviedID" field.</summary>
    public const int ReceviedIDFieldNumber = 2;
    private long receviedID_;
    /// <summary>
    ///接收者ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ReceviedID {
      get { return receviedID_; }
      set {
        receviedID_ = value;
      }
    }

    /// <summary>Field number for the "Title" field.</summary>
    public const int TitleFieldNumber = 3;
    private string title_ = "";
    /// <summary>
    ///标题
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // CheckNotNull throws on null, so Title and Content are never null and their Length checks
        // in WriteTo and CalculateSize need no null test.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Content" field.</summary>
    public const int ContentFieldNumber = 4;
    private string content_ = "";
    /// <summary>
    ///内容
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "IsVictory" field.</summary>
    public const int IsVictoryFieldNumber = 5;
    private bool isVictory_;
    /// <summary>
    ///是否胜利
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsVictory {
      get { return isVictory_; }
      set {
        isVictory_ = value;
      }
    }

    /// <summary>Field number for the "AttackRoleItem" field.</summary>
    public const int AttackRoleItemFieldNumber = 6;
    /// <summary>
    /// A null reference means the field is absent, and then it is neither written nor counted. A
    /// caller may assign a shared object here, and that object is what MergeFrom later fills.
    /// </summary>
    private global::Protocol.ST_JIANGHU_ROLE_ITEM attackRoleItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ROLE_ITEM AttackRoleItem {
      get { return attackRoleItem_; }
      set {
        attackRoleItem_ = value;
      }
    }

    /// <summary>Field number for the "DefenseRoleItem" field.</summary>
    public const int DefenseRoleItemFieldNumber = 7;
    private global::Protocol.ST_JIANGHU_ROLE_ITEM defenseRoleItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ROLE_ITEM DefenseRoleItem {
      get { return defenseRoleItem_; }
      set {
        defenseRoleItem_ = value;
      }
    }

    /// <summary>Field number for the "RandomSeed" field.</summary>
    public const int RandomSeedFieldNumber = 8;
    private int randomSeed_;
    /// <summary>
    ///战斗随机数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandomSeed {
      get { return randomSeed_; }
      set {
        randomSeed_ = value;
      }
    }

    /// <summary>Field number for the "TimeTick" field.</summary>
    public const int TimeTickFieldNumber = 9;
    private long timeTick_;
    /// <summary>
    ///邮件发送时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TimeTick {
      get { return timeTick_; }
      set {
        timeTick_ = value;
      }
    }

    /// <summary>Field number for the "RewardItemMap" field.</summary>
    public const int RewardItemMapFieldNumber = 10;
    /// <summary>
    /// The entry tag is 82 because the map is field 10 in this message (10 &lt;&lt; 3 | 2). Tags 8
    /// and 16 sit inside each entry and mark the key and the value.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_rewardItemMap_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 82);
    /// <summary>
    /// Readonly with only a getter, so reward entries are changed on this instance, never by
    /// replacing the map.
    /// </summary>
    private readonly pbc::MapField<int, int> rewardItemMap_ = new pbc::MapField<int, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> RewardItemMap {
      get { return rewardItemMap_; }
    }

    /// <summary>Field number for the "IsAccept" field.</summary>
    public const int IsAcceptFieldNumber = 11;
    private bool isAccept_;
    /// <summary>
    ///是否已领取
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAccept {
      get { return isAccept_; }
      set {
        isAccept_ = value;
      }
    }

    /// <summary>Field number for the "IsRead" field.</summary>
    public const int IsReadFieldNumber = 12;
    private bool isRead_;
    /// <summary>
    ///是否已读
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsRead {
      get { return isRead_; }
      set {
        isRead_ = value;
      }
    }

    /// <summary>Field number for the "IsUseShowSkill" field.</summary>
    public const int IsUseShowSkillFieldNumber = 13;
    private bool isUseShowSkill_;
    /// <summary>
    /// 是否使用了免战牌
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUseShowSkill {
      get { return isUseShowSkill_; }
      set {
        isUseShowSkill_ = value;
      }
    }

    /// <summary>Field number for the "ReportType" field.</summary>
    public const int ReportTypeFieldNumber = 14;
    private JIANGHU_FIGHT_REPORT reportType_ = 0;
    /// <summary>
    /// 战报类型
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public JIANGHU_FIGHT_REPORT ReportType {
      get { return reportType_; }
      set {
        reportType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_JIANGHU_REPORT_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // PointID is int32: a negative value is sign-extended and costs ten bytes, and 0 is not
      // written at all.
      if (PointID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PointID);
      }
      if (ReceviedID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ReceviedID);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Content);
      }
      if (IsVictory != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsVictory);
      }
      // Tag 50 is field 6, length-delimited (6 << 3 | 2). WriteMessage writes the nested size and
      // then the role's own fields, so the role's CalculateSize has to match its WriteTo as well.
      if (attackRoleItem_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(AttackRoleItem);
      }
      // Tag 58 is field 7, length-delimited (7 << 3 | 2); the defending role follows the same
      // null-means-absent rule as the attacker.
      if (defenseRoleItem_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(DefenseRoleItem);
      }
      if (RandomSeed != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(RandomSeed);
      }
      if (TimeTick != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(TimeTick);
      }
      // The map is written between TimeTick (field 9) and IsAccept (field 11) so the output stays
      // in ascending field order.
      rewardItemMap_.WriteTo(output, _map_rewardItemMap_codec);
      if (IsAccept != false) {
        output.WriteRawTag(88);
        output.WriteBool(IsAccept);
      }
      if (IsRead != false) {
        output.WriteRawTag(96);
        output.WriteBool(IsRead);
      }
      // Tag 104 is field 13 as a varint (13 << 3); all field numbers in this message are at most
      // 15, so every tag fits in one byte.
      if (IsUseShowSkill != false) {
        output.WriteRawTag(104);
        output.WriteBool(IsUseShowSkill);
      }
      // Tag 112 is field 14 as a varint; the enum value 0 is treated as the default and omitted.
      if (ReportType != 0) {
        output.WriteRawTag(112);
        output.WriteEnum((int) ReportType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointID);
      }
      if (ReceviedID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (IsVictory != false) {
        size += 1 + 1;
      }
      if (attackRoleItem_ != null) {
        // ComputeMessageSize adds the varint length prefix to the nested role's CalculateSize
        // result. For example, a role of 20 bytes gives 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AttackRoleItem);
      }
      if (defenseRoleItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DefenseRoleItem);
      }
      if (RandomSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandomSeed);
      }
      if (TimeTick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTick);
      }
      // An empty map adds 0; each entry adds its tag, length prefix and encoded key and value.
      size += rewardItemMap_.CalculateSize(_map_rewardItemMap_codec);
      if (IsAccept != false) {
        size += 1 + 1;
      }
      if (IsRead != false) {
        size += 1 + 1;
      }
      // Each of the four bools costs exactly 2 bytes when true: one tag byte and one value byte.
      if (IsUseShowSkill != false) {
        size += 1 + 1;
      }
      if (ReportType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ReportType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag yields 0 when the input is exhausted, which stops the loop; unknown tags fall to
      // default and are discarded.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            PointID = input.ReadInt32();
            break;
          }
          case 16: {
            ReceviedID = input.ReadInt64();
            break;
          }
          case 26: {
            Title = input.ReadString();
            break;
          }
          case 34: {
            Content = input.ReadString();
            break;
          }
          case 40: {
            IsVictory = input.ReadBool();
            break;
          }
          case 50: {
            // An existing role object is kept and merged into rather than replaced. Repeated
            // tag-50 records, or parsing into a filled report, therefore combine role fields. A
            // new role object is created only when none is present.
            if (attackRoleItem_ == null) {
              attackRoleItem_ = new global::Protocol.ST_JIANGHU_ROLE_ITEM();
            }
            input.ReadMessage(attackRoleItem_);
            break;
          }
          case 58: {
            // Same merge-in-place rule for the defending role under tag 58.
            if (defenseRoleItem_ == null) {
              defenseRoleItem_ = new global::Protocol.ST_JIANGHU_ROLE_ITEM();
            }
            input.ReadMessage(defenseRoleItem_);
            break;
          }
          case 64: {
            RandomSeed = input.ReadInt32();
            break;
          }
          case 72: {
            TimeTick = input.ReadInt64();
            break;
          }
          case 82: {
            // Entries are added to the current map, so merging into a filled report keeps rewards
            // already present.
            rewardItemMap_.AddEntriesFrom(input, _map_rewardItemMap_codec);
            break;
          }
          case 88: {
            IsAccept = input.ReadBool();
            break;
          }
          case 96: {
            IsRead = input.ReadBool();
            break;
          }
          case 104: {
            IsUseShowSkill = input.ReadBool();
            break;
          }
          case 112: {
            // The raw int is cast without validation and bypasses the property setter, so unknown
            // report types are kept as undefined enum values.
            reportType_ = (JIANGHU_FIGHT_REPORT) input.ReadEnum();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory supplies an empty report, which the parser fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ST_JIANGHU_REPORT_ITEM> _parser = new pb::MessageParser<ST_JIANGHU_REPORT_ITEM>(() => new ST_JIANGHU_REPORT_ITEM());
  }

}
