/*
 * Declares four message classes that carry small sets of int32 identifiers and convert them to and
 * from the protocol buffers wire format through Google.Protobuf streams. Each class keeps its
 * values in private fields behind plain properties. WriteTo emits each nonzero field as a one-byte
 * tag followed by a varint, and CalculateSize predicts exactly how many bytes WriteTo will
 * produce. MergeFrom reads tags until the stream ends and copies matching values back in. The
 * static Parser builds an empty instance through its factory for MergeFrom to fill, so field
 * numbers and tag values must stay in step across all three methods.
 */
using Google.Protobuf.Collections;
using Google.Protobuf;
using UnityEngine;
using pb = global::Google.Protobuf;

namespace Protocol
{     
  #region Messages

  /// <summary>
  /// Carries CharID, SkinID and AssetID as fields 1, 2 and 3; on the wire, a zero in any of them
  /// looks the same as the field being absent.
  /// </summary>
  public sealed class MG_CG_RLT_UNLOCK_CHARACTER_SKIN : pb::IMessage
  {
    /// <summary>
    /// Shared by all callers; the lambda supplies a fresh instance for each parse, so parsed
    /// messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_SKIN>(() => new MG_CG_RLT_UNLOCK_CHARACTER_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_SKIN> Parser { get { return _parser; } }

    /// <summary>
    /// Field numbers are fixed by the wire format. Changing one breaks compatibility with any peer
    /// still using the old number, and WriteTo, CalculateSize and MergeFrom hard-code the matching
    /// tags.
    /// </summary>
    public const int CharIDFieldNumber = 1;
    private int charID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharID {
      get { return charID_; }
      set {
        charID_ = value;
      }
    }

    public const int SkinIDFieldNumber = 2;
    private int skinID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SkinID {
      get { return skinID_; }
      set {
        skinID_ = value;
      }
    }

    public const int AssetIDFieldNumber = 3;
    private int assetID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AssetID {
      get { return assetID_; }
      set {
        assetID_ = value;
      }
    }

    /// <summary>
    /// Fields are written in ascending field-number order and zero values are skipped, so a message
    /// with all three fields at zero writes no bytes at all.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CharID != 0) {
        // Tag 8 is field 1 shifted left three bits with wire type 0 (varint): (1 << 3) | 0 = 8;
        // likewise 16 for field 2 and 24 for field 3.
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
    /// Must mirror WriteTo field for field, since callers rely on it to size buffers or length
    /// prefixes. Example: CharID = 5, SkinID = 300, AssetID = 0 gives (1 + 1) + (1 + 2) = 5 bytes,
    /// because 300 needs two varint bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharID != 0) {
        // The leading 1 is the tag byte, which fits in one byte for any field number below 16. A
        // negative value costs ten varint bytes because int32 is sign-extended to 64 bits.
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
    /// Overwrites only the fields whose tags appear, and fields missing from the input keep
    /// whatever value the instance already held. If a tag repeats, the last value read wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 when the input is exhausted, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped rather than rejected, including a known field number sent
            // with an unexpected wire type, so input carrying extra fields can still be read.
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
          case 24: {
            AssetID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Carries CharID and SkinID as fields 1 and 2; there is no AssetID, so a tag 24 from a sender
  /// falls to the default branch and is skipped.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_CHARACTER_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_SKIN>(() => new MG_CG_REQ_CHANGE_CHARACTER_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_SKIN> Parser { get { return _parser; } }

    public const int CharIDFieldNumber = 1;
    private int charID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharID {
      get { return charID_; }
      set {
        charID_ = value;
      }
    }

    public const int SkinIDFieldNumber = 2;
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
      if (CharID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharID);
      }
      if (SkinID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkinID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharID);
      }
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
            CharID = input.ReadInt32();
            break;
          }
          case 16: {
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Same layout and tags as the class above, CharID at tag 8 and SkinID at tag 16, so the bytes of
  /// one parse into the other.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_CHARACTER_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_SKIN> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_SKIN>(() => new MG_CG_RLT_CHANGE_CHARACTER_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_SKIN> Parser { get { return _parser; } }

    public const int CharIDFieldNumber = 1;
    private int charID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharID {
      get { return charID_; }
      set {
        charID_ = value;
      }
    }

    public const int SkinIDFieldNumber = 2;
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
      if (CharID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharID);
      }
      if (SkinID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(SkinID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharID);
      }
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
            CharID = input.ReadInt32();
            break;
          }
          case 16: {
            SkinID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
  /// <summary>
  /// Numbers SkinID as field 1 and AssetID as field 2, so tags 8 and 16 map to different properties
  /// than in the character-skin classes. The same bytes parsed here and there would land in
  /// different fields.
  /// </summary>
  public sealed class MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN : pb::IMessage
  {
    private static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN>(() => new MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_UNLOCK_BATTLEFIELD_SKIN> Parser { get { return _parser; } }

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
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AssetID);
      }
      return size;
    }

    /// <summary>
    /// Tag 8 fills SkinID here, not CharID.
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

#endregion

}
