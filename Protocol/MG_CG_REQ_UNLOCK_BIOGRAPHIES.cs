/*
 * Holds a client request to unlock a biography entry, naming its config ID and the asset ID to
 * spend, and converts it to and from the protobuf wire format. Both fields are int32 varints:
 * ConfigID under tag 8 (field 1) and AssetID under tag 16 ((2 << 3) | 0, field 2). WriteTo and
 * CalculateSize skip a zero field the same way, so the computed size matches the bytes written.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求解锁传记
  /// </summary>
  public sealed class MG_CG_REQ_UNLOCK_BIOGRAPHIES : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_BIOGRAPHIES> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_BIOGRAPHIES>(() => new MG_CG_REQ_UNLOCK_BIOGRAPHIES());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_UNLOCK_BIOGRAPHIES> Parser { get { return _parser; } }
    
    /// <summary>
    ///传记配置ID
    /// </summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }
    
    /// <summary>
    ///消耗的资产ID
    /// </summary>
    public const int AssetIDFieldNumber = 2;
    private int assetID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AssetID {
      get { return assetID_; }
      set {
        assetID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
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

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // Example: ConfigID 300 encodes as the varint bytes AC 02, giving 1 tag byte + 2 = 3. A
        // negative ID is sign-extended and takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (AssetID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reads until ReadTag returns 0; a later copy of a tag overwrites the earlier value and
      // unknown tags are skipped.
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

}
