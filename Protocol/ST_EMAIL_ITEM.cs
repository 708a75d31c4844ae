/*
 * Holds one mail entry and converts it to and from the protobuf binary wire format. WriteTo and
 * CalculateSize walk the same eleven fields in ascending field-number order. Both skip any scalar
 * that is zero, false or empty, so the two methods must stay in step. MergeFrom reads tags until
 * its input ends and routes each one to its field. The static Parser creates a fresh instance for
 * each parse. The two maps are get-only references whose contents callers fill in directly, and
 * the string setters reject null, so the length checks never meet a null string.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
namespace Protocol {

  /// <summary>
  ///这里的ST_EMAIL_ITEM 还只是ST_EMAIL_LIST里的一条邮件对象
  /// </summary>
  public sealed class ST_EMAIL_ITEM : pb::IMessage {
    /// <summary>Field number for the "SenderID" field.</summary>
    public const int SenderIDFieldNumber = 1;
    private long senderID_;
    /// <summary>
    ///发送者ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long SenderID {
      get { return senderID_; }
      set {
        senderID_ = value;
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

    /// <summary>Field number for the "SenderName" field.</summary>
    public const int SenderNameFieldNumber = 3;
    private string senderName_ = "";
    /// <summary>
    ///发送者Name
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SenderName {
      get { return senderName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the field non-null so
        // WriteTo and CalculateSize can read Length directly; clear the value with an empty string
        // instead.
        senderName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Title" field.</summary>
    public const int TitleFieldNumber = 4;
    private string title_ = "";
    /// <summary>
    ///标题
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Content" field.</summary>
    public const int ContentFieldNumber = 5;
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

    /// <summary>Field number for the "RewardItemMap" field.</summary>
    public const int RewardItemMapFieldNumber = 6;
    /// <summary>
    /// Each map entry goes on the wire under tag 50 (field 6, length-delimited), holding the key
    /// under tag 8 and the value under tag 16, both as int32 varints. WriteTo, CalculateSize and
    /// MergeFrom all use this one codec, so a tag changed here changes all three.
    /// </summary>
    private static readonly pbc::MapField<int, int>.Codec _map_rewardItemMap_codec
        = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 50);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers add or remove entries on this
    /// instance rather than assigning a new map.
    /// </summary>
    private readonly pbc::MapField<int, int> rewardItemMap_ = new pbc::MapField<int, int>();
    /// <summary>
    ///奖励  ID rune
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, int> RewardItemMap {
      get { return rewardItemMap_; }
    }

    /// <summary>Field number for the "IsAccept" field.</summary>
    public const int IsAcceptFieldNumber = 7;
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
    public const int IsReadFieldNumber = 8;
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

    /// <summary>Field number for the "BackstageCmdMap" field.</summary>
    public const int BackstageCmdMapFieldNumber = 10;
    /// <summary>
    /// Same entry layout as the reward map, except the value is a string under tag 18 (field 2,
    /// length-delimited) and each entry carries tag 82 (field 10).
    /// </summary>
    private static readonly pbc::MapField<int, string>.Codec _map_backstageCmdMap_codec
        = new pbc::MapField<int, string>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForString(18), 82);
    private readonly pbc::MapField<int, string> backstageCmdMap_ = new pbc::MapField<int, string>();
    /// <summary>
    /// 后台CMD
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, string> BackstageCmdMap {
      get { return backstageCmdMap_; }
    }

    /// <summary>Field number for the "EmailType" field.</summary>
    public const int EmailTypeFieldNumber = 11;
    private EMAIL_TYPE emailType_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EMAIL_TYPE EmailType {
      get { return emailType_; }
      set {
        emailType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_EMAIL_ITEM> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with the varint wire type (1 << 3 | 0); a zero ID is left out, and a
      // reader then sees the default 0 anyway.
      if (SenderID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(SenderID);
      }
      if (ReceviedID != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(ReceviedID);
      }
      // Strings are length-delimited: tag 26 is field 3 with wire type 2 (3 << 3 | 2), followed by
      // the UTF-8 byte count and the bytes.
      if (SenderName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(SenderName);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Content);
      }
      // An empty map writes nothing; otherwise one tagged entry is written per key-value pair,
      // placed between fields 5 and 7 to keep ascending order.
      rewardItemMap_.WriteTo(output, _map_rewardItemMap_codec);
      if (IsAccept != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsAccept);
      }
      if (IsRead != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsRead);
      }
      if (TimeTick != 0L) {
        output.WriteRawTag(72);
        output.WriteInt64(TimeTick);
      }
      backstageCmdMap_.WriteTo(output, _map_backstageCmdMap_codec);
      // The enum is written as its int value in a varint under tag 88 (field 11); the value 0 is
      // omitted like the other defaults.
      if (EmailType != 0) {
        output.WriteRawTag(88);
        output.WriteEnum((int) EmailType);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SenderID != 0L) {
        // Every field number here is at most 15, so each tag fits in one byte, hence the leading
        // 1. For example, SenderID 300 needs a two-byte varint, giving 3, while any negative ID
        // costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(SenderID);
      }
      if (ReceviedID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
      }
      if (SenderName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SenderName);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      size += rewardItemMap_.CalculateSize(_map_rewardItemMap_codec);
      if (IsAccept != false) {
        // A bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsRead != false) {
        size += 1 + 1;
      }
      if (TimeTick != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTick);
      }
      size += backstageCmdMap_.CalculateSize(_map_backstageCmdMap_codec);
      if (EmailType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) EmailType);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop, so parsing consumes the
      // whole stream or length-limited region.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so they are lost if this object is written
            // out again. This includes a known field number arriving with another wire type, such
            // as field 1 as tag 10.
            input.SkipLastField();
            break;
          case 8: {
            // Scalars are overwritten, so if a field appears twice the later value wins; merging
            // into an already filled object behaves the same way.
            SenderID = input.ReadInt64();
            break;
          }
          case 16: {
            ReceviedID = input.ReadInt64();
            break;
          }
          case 26: {
            SenderName = input.ReadString();
            break;
          }
          case 34: {
            Title = input.ReadString();
            break;
          }
          case 42: {
            Content = input.ReadString();
            break;
          }
          case 50: {
            // Entries are added to the existing map rather than replacing it, so merging into a
            // filled object keeps the rewards already present.
            rewardItemMap_.AddEntriesFrom(input, _map_rewardItemMap_codec);
            break;
          }
          case 56: {
            IsAccept = input.ReadBool();
            break;
          }
          case 64: {
            IsRead = input.ReadBool();
            break;
          }
          case 72: {
            TimeTick = input.ReadInt64();
            break;
          }
          case 82: {
            backstageCmdMap_.AddEntriesFrom(input, _map_backstageCmdMap_codec);
            break;
          }
          case 88: {
            // Sets the backing field directly. The raw int is cast without a range check, so
            // unknown numbers survive as undefined enum values.
            emailType_ = (EMAIL_TYPE) input.ReadEnum();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The factory returns an empty instance, which the parser then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ST_EMAIL_ITEM> _parser = new pb::MessageParser<ST_EMAIL_ITEM>(() => new ST_EMAIL_ITEM());
  }

}
