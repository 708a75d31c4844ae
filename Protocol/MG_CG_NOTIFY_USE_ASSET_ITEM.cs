/*
 * Carries the notify message's single protobuf map of int keys to int values as field 1, encoded
 * through one shared static map codec. WriteTo and CalculateSize both use that codec, so the byte
 * count CalculateSize returns matches what WriteTo emits, and MergeFrom reads entries back into
 * the same map.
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
/// 使用资产道具结果
/// <summary>
public sealed class MG_CG_NOTIFY_USE_ASSET_ITEM : pb::IMessage
{

  private static readonly pb::MessageParser<MG_CG_NOTIFY_USE_ASSET_ITEM> _parser = new pb::MessageParser<MG_CG_NOTIFY_USE_ASSET_ITEM>(() => new MG_CG_NOTIFY_USE_ASSET_ITEM());

  // Field numbers for the fields defined in the message
  public const int AssetItemMapFieldNumber = 1;

  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (1&lt;&lt;3|2); inside each entry the key uses tag 8 (field
  /// 1, varint) and the value uses tag 16 (field 2, varint).
  /// </summary>
  private readonly static pbc::MapField<int, int>.Codec _map_assetItemMap_codec
      = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 10);

  private readonly pbc::MapField<int, int> assetItemMap_ = new pbc::MapField<int, int>();

  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<MG_CG_NOTIFY_USE_ASSET_ITEM> Parser { get { return _parser; } }

  /// <summary>
  /// 字段上使用的道具
  /// <summary>
  [global::System.Diagnostics.DebuggerNonUserCode]
  public pbc::MapField<int, int> AssetItemMap {
    get { return assetItemMap_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void WriteTo(pb::CodedOutputStream output) {
    assetItemMap_.WriteTo(output, _map_assetItemMap_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public int CalculateSize() {
    int size = 0;
    size += assetItemMap_.CalculateSize(_map_assetItemMap_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at end of input, which ends the loop; tags other than 10 are skipped so
    // unknown fields don't abort parsing.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          assetItemMap_.AddEntriesFrom(input, _map_assetItemMap_codec);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
