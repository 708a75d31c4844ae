/*
 * Carries the request message's protobuf map of int keys to int values as field 1, with the same
 * layout as the notify message, so one encoded map reads the same through either parser. Parser
 * builds fresh instances for decoding, and callers fill AssetItemMap directly since its getter
 * exposes the live map.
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
/// 使用资产道具
/// <summary>
public sealed class MG_CG_REQ_USE_ASSET_ITEM : pb::IMessage
{

  private static readonly pb::MessageParser<MG_CG_REQ_USE_ASSET_ITEM> _parser = new pb::MessageParser<MG_CG_REQ_USE_ASSET_ITEM>(() => new MG_CG_REQ_USE_ASSET_ITEM());

  // Field numbers for the fields defined in the message
  public const int AssetItemMapFieldNumber = 1;

  private readonly static pbc::MapField<int, int>.Codec _map_assetItemMap_codec
      = new pbc::MapField<int, int>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt32(16), 10);

  /// <summary>
  /// Readonly so the map instance is never replaced; merges and callers change only its contents.
  /// </summary>
  private readonly pbc::MapField<int, int> assetItemMap_ = new pbc::MapField<int, int>();

  [global::System.Diagnostics.DebuggerNonUserCode]
  public static pb::MessageParser<MG_CG_REQ_USE_ASSET_ITEM> Parser { get { return _parser; } }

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
    // With an empty map nothing is written and the size stays 0.
    size += assetItemMap_.CalculateSize(_map_assetItemMap_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCode]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Entries are added to whatever the map already holds; under protobuf map rules a
          // repeated key keeps the last value read.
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
