/*
 * Records one world-trend progress entry: its config ID, total progress, start and completion
 * times, a map from int key to long time, and a list of ranking strings. The protobuf write, size
 * and read routines must agree on tags and skip rules. Zero values, the empty map and the empty
 * list are left off the wire, so an unfinished trend whose CompleteTime is 0 sends no tag 32 at
 * all and reads back as 0.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_GAME_SERVER_JIANGHU_WORLD_TREND : pb::IMessage {
    private static readonly pb::MessageParser<ST_GAME_SERVER_JIANGHU_WORLD_TREND> _parser = new pb::MessageParser<ST_GAME_SERVER_JIANGHU_WORLD_TREND>(() => new ST_GAME_SERVER_JIANGHU_WORLD_TREND());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_SERVER_JIANGHU_WORLD_TREND> Parser { get { return _parser; } }

    /// <summary>动态ID</summary>
    public const int ConfigIdFieldNumber = 1;
    private int configId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
      }
    }

    /// <summary>进度总值</summary>
    public const int ValueFieldNumber = 2;
    private int value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    /// <summary>开始时间</summary>
    public const int StartTimeFieldNumber = 3;
    /// <summary>
    /// Stored as long and written as a varint, so the byte count grows with magnitude, up to 10
    /// bytes.
    /// </summary>
    private long startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>完成时间-进度解锁，进度为完成为0</summary>
    public const int CompleteTimeFieldNumber = 4;
    /// <summary>
    /// 0 is both the incomplete value given in the field's description and the protobuf default, so
    /// WriteTo omits it and a reader sees 0 with no tag present.
    /// </summary>
    private long completeTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long CompleteTime {
      get { return completeTime_; }
      set {
        completeTime_ = value;
      }
    }

    /// <summary>阶段奖励领取玩家记录&lt;玩家逻辑ID,领取时间&gt;</summary>
    public const int FirstPointRoleMapFieldNumber = 5;
    /// <summary>
    /// Each map entry is sent as its own nested message under tag 42, (5 &lt;&lt; 3) | 2, with the
    /// key coded as field 1 (tag 8) and the value as field 2 (tag 16).
    /// </summary>
    private static readonly pbc::MapField<int, long>.Codec _map_firstPointRoleMap_codec
        = new pbc::MapField<int, long>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt64(16), 42);
    /// <summary>
    /// Readonly map exposed for in-place edits; MergeFrom adds entries, and a key seen again
    /// replaces its earlier value.
    /// </summary>
    private readonly pbc::MapField<int, long> firstPointRoleMap_ = new pbc::MapField<int, long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<int, long> FirstPointRoleMap {
      get { return firstPointRoleMap_; }
    }

    /// <summary>排行记录</summary>
    public const int RankListFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2; each string is written as UTF-8 with its own tag and length
    /// prefix.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_rankList_codec
        = pb::FieldCodec.ForString(50);
    private readonly pbc::RepeatedField<string> rankList_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> RankList {
      get { return rankList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigId);
      }
      if (Value != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Value);
      }
      if (StartTime != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(StartTime);
      }
      if (CompleteTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(CompleteTime);
      }
      // Map entries and then list elements, in field-number order; both write nothing when empty.
      firstPointRoleMap_.WriteTo(output, _map_firstPointRoleMap_codec);
      rankList_.WriteTo(output, _repeated_rankList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigId);
      }
      if (Value != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Value);
      }
      if (StartTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTime);
      }
      if (CompleteTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(CompleteTime);
      }
      // Adds each entry's tag, length and content size, matching what firstPointRoleMap_.WriteTo
      // emits.
      size += firstPointRoleMap_.CalculateSize(_map_firstPointRoleMap_codec);
      size += rankList_.CalculateSize(_repeated_rankList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0, skipping unknown tags; scalar fields take the last value
      // seen.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigId = input.ReadInt32();
            break;
          }
          case 16: {
            Value = input.ReadInt32();
            break;
          }
          case 24: {
            StartTime = input.ReadInt64();
            break;
          }
          case 32: {
            CompleteTime = input.ReadInt64();
            break;
          }
          case 42: {
            // Each tag 42 carries one entry; a duplicate key overwrites the stored time.
            firstPointRoleMap_.AddEntriesFrom(input, _map_firstPointRoleMap_codec);
            break;
          }
          case 50: {
            // Appends, so strings from several tag 50 occurrences accumulate in arrival order.
            rankList_.AddEntriesFrom(input, _repeated_rankList_codec);
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
