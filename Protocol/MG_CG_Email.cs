/*
 * Defines the email payloads sent as protobuf messages. They are a send request with recipient id,
 * title, text and an int-to-int reward map; a send result carrying a reward map; a received-email
 * notification wrapping ST_EMAIL_ITEM; and read and delete requests plus a read result keyed by an
 * int index. Callers set properties or add map entries, CalculateSize totals the bytes WriteTo
 * will emit, and MergeFrom walks tags until the input ends, skipping unknown ones. Default values
 * (0, empty strings, a null item, an empty map) are not written, so they read back as defaults.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol
{
/// <summary>
/// Request to send an email. The reward map is field 6, so fields 4 and 5 are not used by this
/// message, and any such tags in the input are skipped.
/// </summary>
public sealed class MG_CG_REQ_SEND_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_SEND_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_SEND_EMAIL>(() => new MG_CG_REQ_SEND_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_REQ_SEND_EMAIL> Parser { get { return _parser; } }

  public const int ReceviedIDFieldNumber = 1;
  private long receviedID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public long ReceviedID {
    get { return receviedID_; }
    set {
      receviedID_ = value;
    }
  }

  public const int TitleFieldNumber = 2;
  private string title_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Title {
    get { return title_; }
    set {
      title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int ContentFieldNumber = 3;
  private string content_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Content {
    get { return content_; }
    set {
      content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int RewardItemMapFieldNumber = 6;
  /// <summary>
  /// Each map entry is encoded as its own length-delimited field 6 (tag 50, (6 &lt;&lt; 3) | 2).
  /// Inside, the key is field 1 (tag 8) and the value is field 2 (tag 16), both int32 varints. The
  /// codec holds no per-message state, so one static instance serves every message.
  /// </summary>
  private static readonly pbc::MapField<int, int>.Codec _map_rewardItemMap_codec
      = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 50);
  /// <summary>
  /// Readonly and exposed with only a getter, so callers add or remove entries on this instance but
  /// cannot swap it. Parsing therefore always fills the same map.
  /// </summary>
  private readonly pbc::MapField<int, int> rewardItemMap_ = new pbc::MapField<int, int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::MapField<int, int> RewardItemMap {
    get { return rewardItemMap_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ReceviedID != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(ReceviedID);
    }
    // Tags 18 and 26 are fields 2 and 3, both length-delimited strings; an empty title or text is
    // omitted.
    if (Title.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Title);
    }
    if (Content.Length != 0) {
      output.WriteRawTag(26);
      output.WriteString(Content);
    }
    // An empty map writes nothing; otherwise each entry is written with tag 50.
    rewardItemMap_.WriteTo(output, _map_rewardItemMap_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ReceviedID != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(ReceviedID);
    }
    if (Title.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
    }
    if (Content.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
    }
    // For example, the map {1: 5} gives an entry body of 1+1 (key) + 1+1 (value) = 4 bytes. Adding
    // 1 tag byte and 1 length byte makes 6.
    size += rewardItemMap_.CalculateSize(_map_rewardItemMap_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ReceviedID = input.ReadInt64();
          break;
        }
        case 18: {
          Title = input.ReadString();
          break;
        }
        case 26: {
          Content = input.ReadString();
          break;
        }
        case 50: {
          // Each call reads one entry, so a map with n entries passes through this case n times.
          // Entries add to what the map already holds, and a repeated key takes the value read
          // last.
          rewardItemMap_.AddEntriesFrom(input, _map_rewardItemMap_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Send result holding only the reward map. It uses the same field-6 layout and codec as the
/// request, so the map bytes match the request's.
/// </summary>
public sealed class MG_CG_RLT_SEND_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_SEND_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_SEND_EMAIL>(() => new MG_CG_RLT_SEND_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_RLT_SEND_EMAIL> Parser { get { return _parser; } }

  public const int RewardItemMapFieldNumber = 6;
  private static readonly pbc::MapField<int, int>.Codec _map_rewardItemMap_codec
      = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 50);
  private readonly pbc::MapField<int, int> rewardItemMap_ = new pbc::MapField<int, int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::MapField<int, int> RewardItemMap {
    get { return rewardItemMap_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    rewardItemMap_.WriteTo(output, _map_rewardItemMap_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += rewardItemMap_.CalculateSize(_map_rewardItemMap_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 50: {
          rewardItemMap_.AddEntriesFrom(input, _map_rewardItemMap_codec);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Notification of a received email; a null EmailItem means nothing is written.
/// </summary>
public sealed class MG_CG_NOTIFY_RECEIVED_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_NOTIFY_RECEIVED_EMAIL> _parser = new pb::MessageParser<MG_CG_NOTIFY_RECEIVED_EMAIL>(() => new MG_CG_NOTIFY_RECEIVED_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_NOTIFY_RECEIVED_EMAIL> Parser { get { return _parser; } }

  public const int EmailItemFieldNumber = 1;
  private global::Protocol.ST_EMAIL_ITEM emailItem_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Protocol.ST_EMAIL_ITEM EmailItem {
    get { return emailItem_; }
    set {
      emailItem_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (emailItem_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(EmailItem);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (emailItem_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(EmailItem);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // An existing item is merged into, so repeated field-1 data accumulates in one
          // ST_EMAIL_ITEM.
          if (emailItem_ == null) {
            emailItem_ = new global::Protocol.ST_EMAIL_ITEM();
          }
          input.ReadMessage(emailItem_);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Read request identified by an int index rather than an id. Index 0 is the default and is not
/// written, but it parses back as 0, so a receiver sees 0 either way.
/// </summary>
public sealed class MG_CG_REQ_READ_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_READ_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_READ_EMAIL>(() => new MG_CG_REQ_READ_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_REQ_READ_EMAIL> Parser { get { return _parser; } }

  public const int EmailIndexFieldNumber = 1;
  private int emailIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int EmailIndex {
    get { return emailIndex_; }
    set {
      emailIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (EmailIndex != 0) {
      output.WriteRawTag(8);
      // A negative index is sign-extended and takes 10 varint bytes, which ComputeInt32Size in
      // CalculateSize also counts.
      output.WriteInt32(EmailIndex);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (EmailIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          EmailIndex = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Read result echoing an index in the same field-1 varint layout as the request.
/// </summary>
public sealed class MG_CG_RLT_READ_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_READ_EMAIL> _parser = new pb::MessageParser<MG_CG_RLT_READ_EMAIL>(() => new MG_CG_RLT_READ_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_RLT_READ_EMAIL> Parser { get { return _parser; } }

  public const int EmailIndexFieldNumber = 1;
  private int emailIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int EmailIndex {
    get { return emailIndex_; }
    set {
      emailIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (EmailIndex != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(EmailIndex);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (EmailIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          EmailIndex = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Delete request with the same single-field layout as the read request. The bytes alone do not say
/// whether a read or a delete was meant.
/// </summary>
public sealed class MG_CG_REQ_DELETE_EMAIL : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_DELETE_EMAIL> _parser = new pb::MessageParser<MG_CG_REQ_DELETE_EMAIL>(() => new MG_CG_REQ_DELETE_EMAIL());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<MG_CG_REQ_DELETE_EMAIL> Parser { get { return _parser; } }

  public const int EmailIndexFieldNumber = 1;
  private int emailIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int EmailIndex {
    get { return emailIndex_; }
    set {
      emailIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (EmailIndex != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(EmailIndex);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (EmailIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(EmailIndex);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // A repeated field 1 overwrites the earlier value, so the last index read wins.
          EmailIndex = input.ReadInt32();
          break;
        }
      }
    }
  }
}

}
