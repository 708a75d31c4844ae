/*
 * Defines three protobuf wire messages for lord rewards: a result with config, layer, index and a
 * millisecond duration, a request with no fields, and an item with point, layer, index and a tick
 * time. Each writes its non-zero fields as a one-byte tag and a varint, CalculateSize counts the
 * same bytes, and MergeFrom reads tags until the input ends, skipping any it does not know. The
 * empty request always encodes to zero bytes, and any fields sent with it are skipped on read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>MG_CG_RLT_ACCEPT_POINT_LORD_REWARD</summary>
  public sealed partial class MG_CG_RLT_ACCEPT_POINT_LORD_REWARD : pb::IMessage {
    /// <summary>
    /// Shared parser whose factory gives MergeFrom a fresh message for each parse.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_POINT_LORD_REWARD> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_POINT_LORD_REWARD>(() => new MG_CG_RLT_ACCEPT_POINT_LORD_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_POINT_LORD_REWARD> Parser { get { return _parser; } }

    /// <summary>Field number for the "ConfigID" field.</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    /// <summary>领珠配置ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>Field number for the "LordLayer" field.</summary>
    public const int LordLayerFieldNumber = 2;
    private int lordLayer_;
    /// <summary>领取位面</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordLayer {
      get { return lordLayer_; }
      set {
        lordLayer_ = value;
      }
    }

    /// <summary>Field number for the "LordIndex" field.</summary>
    public const int LordIndexFieldNumber = 3;
    private int lordIndex_;
    /// <summary>领取主宰索引</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordIndex {
      get { return lordIndex_; }
      set {
        lordIndex_ = value;
      }
    }

    /// <summary>Field number for the "RewardDeltaTime" field.</summary>
    public const int RewardDeltaTimeFieldNumber = 5;
    /// <summary>
    /// Field 5 is a long written as a varint of up to 10 bytes; 0 means unset and is omitted.
    /// </summary>
    private long rewardDeltaTime_;
    /// <summary>领奖累计珠子的毫秒时长</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RewardDeltaTime {
      get { return rewardDeltaTime_; }
      set {
        rewardDeltaTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Field number 4 has no member in this message, so a field 4 in the input falls to the
      // default branch and is dropped.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (LordLayer != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LordLayer);
      }
      if (LordIndex != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LordIndex);
      }
      if (RewardDeltaTime != 0L) {
        output.WriteRawTag(40);
        // Tag 40 is (5 << 3) | 0, a varint under field 5; 1500 ms is written as tag 40 plus two
        // value bytes.
        output.WriteInt64(RewardDeltaTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each int field costs one tag byte plus its varint size, and zeros cost nothing.
      if (ConfigID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (LordLayer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
      }
      if (LordIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
      }
      if (RewardDeltaTime != 0L) {
        // ComputeInt64Size gives 2 for 1500, so 3 bytes with the tag; negative values cost 10
        // bytes plus the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RewardDeltaTime);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including any field 4, are skipped and not kept.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            LordLayer = input.ReadInt32();
            break;
          }
          case 24: {
            LordIndex = input.ReadInt32();
            break;
          }
          case 40: {
            // A repeated tag 40 overwrites, so the last duration read wins.
            RewardDeltaTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD</summary>
  public sealed partial class MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD>(() => new MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ACCEPT_ALL_POINT_LORD_REWARD> Parser { get { return _parser; } }

    /// <summary>
    /// No fields, so nothing is written and the encoding is empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Always 0, matching the empty WriteTo.
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Every tag falls to the default branch and is skipped, so parsing consumes the whole input
      // without storing anything.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }
  }

  /// <summary>MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM</summary>
  public sealed partial class MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM> _parser = new pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM>(() => new MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD_ITEM> Parser { get { return _parser; } }

    /// <summary>Field number for the "PointID" field.</summary>
    public const int PointIDFieldNumber = 1;
    /// <summary>
    /// Field 1; this item type carries PointID in slot 1 where the result type above carries
    /// ConfigID.
    /// </summary>
    private int pointID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PointID {
      get { return pointID_; }
      set {
        pointID_ = value;
      }
    }

    /// <summary>Field number for the "LordLayer" field.</summary>
    public const int LordLayerFieldNumber = 2;
    private int lordLayer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordLayer {
      get { return lordLayer_; }
      set {
        lordLayer_ = value;
      }
    }

    /// <summary>Field number for the "LordIndex" field.</summary>
    public const int LordIndexFieldNumber = 3;
    private int lordIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordIndex {
      get { return lordIndex_; }
      set {
        lordIndex_ = value;
      }
    }

    /// <summary>Field number for the "TickTime" field.</summary>
    public const int TickTimeFieldNumber = 4;
    /// <summary>
    /// Field 4, a long written as a varint; 0 is treated as unset and omitted.
    /// </summary>
    private long tickTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Written in field order 1 to 4, each only when non-zero, matching the checks in
      // CalculateSize.
      if (PointID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PointID);
      }
      if (LordLayer != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(LordLayer);
      }
      if (LordIndex != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LordIndex);
      }
      if (TickTime != 0L) {
        // Tag 32 is (4 << 3) | 0, a varint under field 4.
        output.WriteRawTag(32);
        output.WriteInt64(TickTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointID);
      }
      if (LordLayer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
      }
      if (LordIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
      }
      if (TickTime != 0L) {
        // A TickTime of 0L adds nothing; any positive value adds one tag byte plus 1 to 9 varint
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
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
            PointID = input.ReadInt32();
            break;
          }
          case 16: {
            LordLayer = input.ReadInt32();
            break;
          }
          case 24: {
            LordIndex = input.ReadInt32();
            break;
          }
          case 32: {
            // The last tag 32 read wins; values written as negative longs round-trip through the
            // 10-byte varint form.
            TickTime = input.ReadInt64();
            break;
          }
        }
      }
    }
  }

}

#endregion
