/*
 * Defines protobuf message classes for character settings: head icon, frame, shown achievement,
 * and adding or unlocking characters and skins. Most of them come in REQ and RLT pairs with
 * identical field layouts. Every field is an int32 varint with wire type 0, so fields 1, 2 and 3
 * use tags 8, 16 and 24. In each class, WriteTo emits only non-zero fields in ascending field
 * order, and CalculateSize predicts exactly those bytes. MergeFrom reads tags until the input
 * ends, overwriting matching fields and skipping any others. The static Parser builds an empty
 * instance from its factory and fills it through MergeFrom.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {
#region Messages
/// <summary>
///修改玩家头像ID
/// </summary>
public sealed class MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID : pb::IMessage {
  /// <summary>
  /// One parser is shared per message type; its factory lambda supplies a fresh instance, whose
  /// fields start at 0, for each parse before MergeFrom fills it.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID());
  public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_HEADICON_ID> Parser { get { return _parser; } }

  /// <summary>
  /// Field number 1 is what the wire tag encodes; changing it changes the tag byte 8 used in
  /// WriteTo and MergeFrom, and peers using the old number would no longer read this field.
  /// </summary>
  public const int CharacterHeadIconIDFieldNumber = 1;
  private int characterHeadIconID_;
  public int CharacterHeadIconID {
    get { return characterHeadIconID_; }
    set {
      characterHeadIconID_ = value;
    }
  }

  /// <summary>
  /// Zero is the default, so a head icon ID of 0 writes nothing and the message encodes to zero
  /// bytes; a reader cannot tell an explicit 0 from an absent field.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (CharacterHeadIconID != 0) {
      // Tag 8 is (field number 1 << 3) | wire type 0 for varint; it must match case 8 in
      // MergeFrom.
      output.WriteRawTag(8);
      output.WriteInt32(CharacterHeadIconID);
    }
  }

  /// <summary>
  /// Must return exactly the byte count WriteTo emits, because the library sizes buffers and length
  /// prefixes from it; any change to one method needs the same change in the other.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (CharacterHeadIconID != 0) {
      // One tag byte plus the varint length: 5 gives 1 + 1 = 2, 300 gives 1 + 2 = 3, and any
      // negative ID is sign-extended to 64 bits and costs 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
    }
    return size;
  }

  /// <summary>
  /// Merges rather than resets: fields absent from the input keep their current values, so reusing
  /// one instance across parses can carry old IDs forward.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
    // order.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags, including field 1 sent with another wire type, are skipped and
          // dropped; they are not kept for re-serialization.
          input.SkipLastField();
          break;
        case 8: {
          // If field 1 appears more than once, the last value read wins.
          CharacterHeadIconID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///解锁角色形象
/// </summary>
public sealed class MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID : pb::IMessage {
  /// <summary>
  /// This frame unlock message has the same two-field layout as the RLT class below, so bytes
  /// written by either class parse into the other.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID>(() => new MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID());
  public static pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_FRAME_ID> Parser { get { return _parser; } }

  public const int CharacterFrameIDFieldNumber = 1;
  private int characterFrameID_;
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  /// <summary>
  /// Field 2 sits beside the frame ID; either field may be zero and is then left off the wire
  /// independently of the other.
  /// </summary>
  public const int AssetIDFieldNumber = 2;
  private int assetID_;
  public int AssetID {
    get { return assetID_; }
    set {
      assetID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Writes frame ID first with tag 8, then asset ID with tag 16; a message with both set to zero
    // has an empty encoding.
    if (CharacterFrameID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharacterFrameID);
    }
    if (AssetID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AssetID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    // Each present field adds its own tag byte plus its varint: frame 12 and asset 1000 give (1 +
    // 1) + (1 + 2) = 5 bytes.
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    if (AssetID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
        // Tag 16 is field 2 with wire type 0; field 2 sent length-delimited would arrive as tag 18
        // and fall to the default branch instead.
        case 16: {
          AssetID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///解锁角色形象
/// </summary>
public sealed class MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID>(() => new MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID());
  public static pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_FRAME_ID> Parser { get { return _parser; } }

  public const int CharacterFrameIDFieldNumber = 1;
  private int characterFrameID_;
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  public const int AssetIDFieldNumber = 2;
  private int assetID_;
  public int AssetID {
    get { return assetID_; }
    set {
      assetID_ = value;
    }
  }

  /// <summary>
  /// Encodes exactly like the frame unlock request: tag 8 then tag 16, each omitted when zero.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (CharacterFrameID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharacterFrameID);
    }
    if (AssetID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AssetID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    if (AssetID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
    }
    return size;
  }

  /// <summary>
  /// Decoding mirrors WriteTo; an input holding only tag 16 leaves CharacterFrameID at whatever
  /// value it already had.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
        case 16: {
          AssetID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///修改玩家形象
/// </summary>
public sealed class MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID());
  public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_FRAME_ID> Parser { get { return _parser; } }

  /// <summary>
  /// With a single field, this message and its RLT partner encode a frame ID of 3 as the two bytes
  /// 08 03.
  /// </summary>
  public const int CharacterFrameIDFieldNumber = 1;
  private int characterFrameID_;
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  /// <summary>
  /// Omits a zero frame ID, so a message for frame 0 is empty.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (CharacterFrameID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharacterFrameID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///修改玩家形象
/// </summary>
public sealed class MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID());
  public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_FRAME_ID> Parser { get { return _parser; } }

  /// <summary>
  /// Uses the same field number and type as the change request, so both classes share one wire
  /// form.
  /// </summary>
  public const int CharacterFrameIDFieldNumber = 1;
  private int characterFrameID_;
  public int CharacterFrameID {
    get { return characterFrameID_; }
    set {
      characterFrameID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (CharacterFrameID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharacterFrameID);
    }
  }

  /// <summary>
  /// A frame ID from 1 to 127 fits one varint byte, making the message two bytes long; 128 to 16383
  /// makes it three.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (CharacterFrameID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CharacterFrameID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///修改展示成就
/// </summary>
public sealed class MG_CG_REQ_CHANGE_SHOWACHIEVE_ID : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID>(() => new MG_CG_REQ_CHANGE_SHOWACHIEVE_ID());
  public static pb::MessageParser<MG_CG_REQ_CHANGE_SHOWACHIEVE_ID> Parser { get { return _parser; } }

  /// <summary>
  /// Index is field 1 and is written before ConfigID; like every int32 here it is dropped when 0,
  /// so an index of 0 cannot be told apart from a missing one.
  /// </summary>
  public const int IndexFieldNumber = 1;
  private int index_;
  public int Index {
    get { return index_; }
    set {
      index_ = value;
    }
  }

  public const int ConfigIDFieldNumber = 2;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (Index != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Index);
    }
    if (ConfigID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ConfigID);
    }
  }

  /// <summary>
  /// Index 2 and config 50001 take (1 + 1) + (1 + 3) = 6 bytes, because 50001 exceeds 16383 and
  /// needs a three-byte varint.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (Index != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
    }
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    return size;
  }

  /// <summary>
  /// Index and config ID are read independently; a stream carrying only tag 16 updates ConfigID and
  /// leaves Index untouched.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Index = input.ReadInt32();
          break;
        }
        case 16: {
          ConfigID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///修改展示成就
/// </summary>
public sealed class MG_CG_RLT_CHANGE_SHOWACHIEVE_ID : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID>(() => new MG_CG_RLT_CHANGE_SHOWACHIEVE_ID());
  public static pb::MessageParser<MG_CG_RLT_CHANGE_SHOWACHIEVE_ID> Parser { get { return _parser; } }

  /// <summary>
  /// Same two field numbers and types as the request, so each class decodes the other's bytes.
  /// </summary>
  public const int IndexFieldNumber = 1;
  private int index_;
  public int Index {
    get { return index_; }
    set {
      index_ = value;
    }
  }

  public const int ConfigIDFieldNumber = 2;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (Index != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Index);
    }
    if (ConfigID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(ConfigID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (Index != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
    }
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    return size;
  }

  /// <summary>
  /// Repeated tags overwrite earlier ones, so the final Index and ConfigID hold the last occurrence
  /// of each.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          Index = input.ReadInt32();
          break;
        }
        case 16: {
          ConfigID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries a single config ID as field 1; the RLT class below has the identical encoding.
/// </summary>
public sealed class MG_CG_REQ_ADD_CHARACTER : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_REQ_ADD_CHARACTER> _parser = new pb::MessageParser<MG_CG_REQ_ADD_CHARACTER>(() => new MG_CG_REQ_ADD_CHARACTER());
  public static pb::MessageParser<MG_CG_REQ_ADD_CHARACTER> Parser { get { return _parser; } }

  public const int ConfigIDFieldNumber = 1;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  /// <summary>
  /// A config ID of 0 produces an empty message, which decodes back to 0, so zero survives a round
  /// trip even though nothing is sent.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigID);
    }
  }

  /// <summary>
  /// Negative IDs cost 11 bytes, because int32 varints are sign-extended to 64 bits.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    return size;
  }

  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ConfigID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
/// Uses the same single field as the add request, so parsing the request's bytes with this class
/// yields the same ConfigID.
/// </summary>
public sealed class MG_CG_RLT_ADD_CHARACTER : pb::IMessage {
  private static readonly pb::MessageParser<MG_CG_RLT_ADD_CHARACTER> _parser = new pb::MessageParser<MG_CG_RLT_ADD_CHARACTER>(() => new MG_CG_RLT_ADD_CHARACTER());
  public static pb::MessageParser<MG_CG_RLT_ADD_CHARACTER> Parser { get { return _parser; } }

  public const int ConfigIDFieldNumber = 1;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    return size;
  }

  /// <summary>
  /// Only tag 8 sets ConfigID; every other tag is skipped until ReadTag returns 0.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ConfigID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///解锁角色
/// </summary>
public sealed class MG_CG_REQ_UNLOCK_CHARACTER : pb::IMessage {
  /// <summary>
  /// Config ID is field 1 and asset ID is field 2, both int32 varints.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER>(() => new MG_CG_REQ_UNLOCK_CHARACTER());
  public static pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER> Parser { get { return _parser; } }

  public const int ConfigIDFieldNumber = 1;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  /// <summary>
  /// Asset ID uses field number 2, hence tag 16; the number is part of the wire format and cannot
  /// be reused for another field without breaking decoding.
  /// </summary>
  public const int AssetIDFieldNumber = 2;
  private int assetID_;
  public int AssetID {
    get { return assetID_; }
    set {
      assetID_ = value;
    }
  }

  /// <summary>
  /// Emits config ID, then asset ID, each only when non-zero; both zero yields zero bytes.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigID);
    }
    if (AssetID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AssetID);
    }
  }

  /// <summary>
  /// Config 7 with asset 200 gives (1 + 1) + (1 + 2) = 5 bytes, since 200 exceeds 127 and needs two
  /// varint bytes.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    if (AssetID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
    }
    return size;
  }

  /// <summary>
  /// Tags 8 and 16 map to the two fields; a tag such as 24 is skipped by the default branch.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ConfigID = input.ReadInt32();
          break;
        }
        case 16: {
          AssetID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///解锁角色
/// </summary>
public sealed class MG_CG_RLT_UNLOCK_CHARACTER : pb::IMessage {
  /// <summary>
  /// Holds the same two fields, with the same numbers, as the unlock request.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER>(() => new MG_CG_RLT_UNLOCK_CHARACTER());
  public static pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER> Parser { get { return _parser; } }

  public const int ConfigIDFieldNumber = 1;
  private int configID_;
  public int ConfigID {
    get { return configID_; }
    set {
      configID_ = value;
    }
  }

  public const int AssetIDFieldNumber = 2;
  private int assetID_;
  public int AssetID {
    get { return assetID_; }
    set {
      assetID_ = value;
    }
  }

  public void WriteTo(pb::CodedOutputStream output) {
    if (ConfigID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(ConfigID);
    }
    if (AssetID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(AssetID);
    }
  }

  public int CalculateSize() {
    var size = 0;
    if (ConfigID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
    }
    if (AssetID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
    }
    return size;
  }

  /// <summary>
  /// Merges into the existing values, so only fields present on the wire change.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          ConfigID = input.ReadInt32();
          break;
        }
        case 16: {
          AssetID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

/// <summary>
///解锁角色皮肤
/// </summary>
public sealed class MG_CG_REQ_UNLOCK_CHARACTER_SKIN : pb::IMessage {
  /// <summary>
  /// Character, skin and asset IDs are fields 1, 2 and 3, making this the only three-field message
  /// here.
  /// </summary>
  private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_SKIN>(() => new MG_CG_REQ_UNLOCK_CHARACTER_SKIN());
  public static pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_SKIN> Parser { get { return _parser; } }

  public const int CharIDFieldNumber = 1;
  private int charID_;
  public int CharID {
    get { return charID_; }
    set {
      charID_ = value;
    }
  }

  public const int SkinIDFieldNumber = 2;
  private int skinID_;
  public int SkinID {
    get { return skinID_; }
    set {
      skinID_ = value;
    }
  }

  /// <summary>
  /// Field 3 gives tag (3 &lt;&lt; 3) | 0 = 24; field numbers up to 15 keep each tag at one byte,
  /// which is why CalculateSize adds exactly 1 per field.
  /// </summary>
  public const int AssetIDFieldNumber = 3;
  private int assetID_;
  public int AssetID {
    get { return assetID_; }
    set {
      assetID_ = value;
    }
  }

  /// <summary>
  /// Fields go out in the order 1, 2, 3, each skipped when zero, so an asset ID of 0 leaves only
  /// the first two fields on the wire.
  /// </summary>
  public void WriteTo(pb::CodedOutputStream output) {
    if (CharID != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(CharID);
    }
    if (SkinID != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(SkinID);
    }
    if (AssetID != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(AssetID);
    }
  }

  /// <summary>
  /// Character 5, skin 2 and asset 0 give (1 + 1) + (1 + 1) + 0 = 4 bytes; the zero asset adds
  /// nothing.
  /// </summary>
  public int CalculateSize() {
    var size = 0;
    if (CharID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharID);
    }
    if (SkinID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
    }
    if (AssetID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
    }
    return size;
  }

  /// <summary>
  /// Tags 8, 16 and 24 each set one field; absent fields keep their prior values and repeated
  /// fields keep the last value read.
  /// </summary>
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          CharID = input.ReadInt32();
          break;
        }
        case 16: {
          SkinID = input.ReadInt32();
          break;
        }
        // Tag 24 is field 3 with wire type 0, matching the raw tag WriteTo uses for AssetID.
        case 24: {
          AssetID = input.ReadInt32();
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
