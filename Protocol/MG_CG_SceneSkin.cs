/*
 * Declares seven message classes that each hold either SkinID alone or SkinID with AssetID as
 * int32 fields and move them through the protocol buffers wire format. In every class SkinID is
 * field 1 (tag 8) and AssetID, where present, is field 2 (tag 16), so the two-field classes share
 * one byte layout and the one-field classes share another. WriteTo skips zero values, and
 * CalculateSize must count exactly the bytes WriteTo emits. MergeFrom loops over tags until
 * ReadTag returns 0, so a fresh instance from the static Parser ends up with zero in any field the
 * input omitted.
 */
using Google.Protobuf.Collections;
using Google.Protobuf;
using UnityEngine;
using pb = global::Google.Protobuf;

namespace Protocol
{     
  /// <summary>
  /// Same field numbers as MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN, so bytes written by either class
  /// parse into the other.
  /// </summary>
  public sealed class MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN : pb::IMessage
  {
    /// <summary>
    /// The lambda runs once per parse, handing MergeFrom a new zeroed instance.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN>(() => new MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_UNLOCK_BATTLEFIELD_SKIN> Parser { get { return _parser; } }

    /// <summary>
    /// SkinID owns field 1; renumbering it would misroute values from peers that still send tag 8.
    /// </summary>
    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        // The setter accepts any int, including zero and negatives; once written, zero cannot be
        // told apart from unset.
        skinID_ = value;
      }
    }

    public const int AssetIDFieldNumber = 2;
    private int assetID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AssetID {
      get { return assetID_; }
      set {
        assetID_ = value;
      }
    }

    /// <summary>
    /// Example: SkinID = 7, AssetID = 0 writes only the two bytes 0x08 0x07, and the zero AssetID
    /// produces nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
      if (AssetID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AssetID);
      }
    }

    /// <summary>
    /// For SkinID = 7 and AssetID = 200 this returns (1 + 1) + (1 + 2) = 5, since 200 exceeds 127
    /// and needs a second varint byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
      }
      if (AssetID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Skipping keeps parsing going when the input includes fields this class does not
            // define.
            input.SkipLastField();
            break;
          case 8: {
            SkinID = input.ReadInt32();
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
  /// Holds SkinID only; an AssetID sent under tag 16 would be discarded by the default branch of
  /// MergeFrom.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN>(() => new MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_BATTLEFIELD_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An unset or zero SkinID makes the whole message zero bytes long, which CalculateSize
      // reports as 0.
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
      }
      return size;
    }

    /// <summary>
    /// If tag 8 appears twice, the second ReadInt32 overwrites the first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Shares its single-field layout with the class above, so the two are interchangeable on the
  /// wire.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN>(() => new MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_BATTLEFIELD_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // A negative SkinID costs 1 + 10 = 11 bytes, because ComputeInt32Size sign-extends negative
      // int32 values to a ten-byte varint.
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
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
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Two-field layout identical to the battlefield unlock classes: SkinID at tag 8, AssetID at tag
  /// 16.
  /// </summary>
  public sealed class MG_CG_REQ_UNLOCK_MAINSCENE_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_MAINSCENE_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_MAINSCENE_SKIN>(() => new MG_CG_REQ_UNLOCK_MAINSCENE_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_UNLOCK_MAINSCENE_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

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
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
      // AssetID is written after SkinID so fields appear in field-number order; MergeFrom itself
      // accepts either order.
      if (AssetID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AssetID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
      }
      if (AssetID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
      }
      return size;
    }

    /// <summary>
    /// Calling MergeFrom on an instance that already holds values replaces only the fields present
    /// in the input.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SkinID = input.ReadInt32();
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
  /// Field for field the same as the class above; parsing one's bytes as the other yields the same
  /// SkinID and AssetID.
  /// </summary>
  public sealed class MG_CG_RLT_UNLOCK_MAINSCENE_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_MAINSCENE_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_MAINSCENE_SKIN>(() => new MG_CG_RLT_UNLOCK_MAINSCENE_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_UNLOCK_MAINSCENE_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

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
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
      if (AssetID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AssetID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
      }
      if (AssetID != 0) {
        // The tag byte for field 2 plus the varint of AssetID; the tag stays one byte because 2 is
        // below 16.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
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
            SkinID = input.ReadInt32();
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
  /// Single SkinID field under tag 8, matching the other one-field classes in this file.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_MAINSCENE_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_MAINSCENE_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_MAINSCENE_SKIN>(() => new MG_CG_REQ_CHANGE_MAINSCENE_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_MAINSCENE_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
    }

    /// <summary>
    /// Returns 0, or for a nonzero non-negative SkinID one tag byte plus one to five varint bytes
    /// depending on the value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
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
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Same wire layout as the class above; only the type name tells the two apart to a caller.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_MAINSCENE_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_MAINSCENE_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_MAINSCENE_SKIN>(() => new MG_CG_RLT_CHANGE_MAINSCENE_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_MAINSCENE_SKIN> Parser { get { return _parser; } }

    public const int SkinIDFieldNumber = 1;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (SkinID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(SkinID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (SkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SkinID);
      }
      return size;
    }

    /// <summary>
    /// The loop ends at end of input because ReadTag then returns 0; tags other than 8 are skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
