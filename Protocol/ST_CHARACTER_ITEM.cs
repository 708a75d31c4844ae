/*
 * Holds one record of three scalar fields and an int list, and converts it to and from the
 * protobuf binary wire format. WriteTo emits fields in field-number order and skips scalars still
 * at their defaults. CalculateSize counts the same bytes with the same checks, so callers can size
 * a buffer before writing. MergeFrom reads tags until the input ends, overwriting scalars and
 * appending to the list.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// 武将信息
  /// </summary>
  public sealed class ST_CHARACTER_ITEM : pb::IMessage {
    /// <summary>
    /// The factory gives each parse a fresh instance, so parsed objects share no state.
    /// </summary>
    private static readonly pb::MessageParser<ST_CHARACTER_ITEM> _parser = new pb::MessageParser<ST_CHARACTER_ITEM>(() => new ST_CHARACTER_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_CHARACTER_ITEM> Parser { get { return _parser; } }

    public const int CharIDFieldNumber = 1;
    private int charID_;

    public const int IsUnLockFieldNumber = 2;
    private bool isUnLock_;

    public const int UseSkinIDFieldNumber = 3;
    private int useSkinID_;

    public const int SkinListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2), so the list is written packed: one
    /// tag, one length, then every value as a varint. An empty list writes nothing.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_skinList_codec
        = pb::FieldCodec.ForInt32(34);
    private readonly pbc::RepeatedField<int> skinList_ = new pbc::RepeatedField<int>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharID {
      get { return charID_; }
      set {
        charID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsUnLock {
      get { return isUnLock_; }
      set {
        isUnLock_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UseSkinID {
      get { return useSkinID_; }
      set {
        useSkinID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> SkinList {
      get { return skinList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CharID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharID);
      }
      if (IsUnLock != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsUnLock);
      }
      if (UseSkinID != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(UseSkinID);
      }
      skinList_.WriteTo(output, _repeated_skinList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharID != 0) {
        // The size is one tag byte plus the varint. For example, CharID 300 takes 2 bytes, for a
        // total of 3. A negative value takes 10 bytes because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharID);
      }
      if (IsUnLock != false) {
        size += 1 + 1;
      }
      if (UseSkinID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(UseSkinID);
      }
      size += skinList_.CalculateSize(_repeated_skinList_codec);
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
            IsUnLock = input.ReadBool();
            break;
          }
          case 24: {
            UseSkinID = input.ReadInt32();
            break;
          }
          // Both the packed form (tag 34) and single varints (tag 32, field 4 with wire type 0)
          // are accepted and appended, so either encoding reads back as the same list.
          case 34: case 32: {
            skinList_.AddEntriesFrom(input, _repeated_skinList_codec);
            break;
          }
        }
      }
    }

  }

}
