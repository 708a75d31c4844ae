/*
 * A protobuf message carrying a config id, a lord layer and index, an optional defense role item
 * and a list of fight char items. WriteTo writes each int only when it is nonzero and the role
 * item only when it is set, then writes the list. CalculateSize applies the same conditions, so
 * its count matches the bytes WriteTo produces. MergeFrom reads tags until the input ends,
 * overwriting the ints, merging into the role item and appending list entries.
 */
using pb = global::Google.Protobuf;
using System.Diagnostics;
using pbc = global::Google.Protobuf.Collections;
namespace Protocol {
  public sealed class MG_CG_REQ_ATTACK_POINT_LORD : pb::IMessage {
    /// <summary>
    /// Parser makes each message through this factory and then fills it from input.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_REQ_ATTACK_POINT_LORD> _parser = new pb::MessageParser<MG_CG_REQ_ATTACK_POINT_LORD>(() => new MG_CG_REQ_ATTACK_POINT_LORD());
    /// <summary>
    /// The list is readonly and has no setter, so callers change its contents through
    /// FightCharItemList and never replace the list itself.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> fightCharItemList_ = new pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ATTACK_POINT_LORD> Parser { get { return _parser; } }

    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    public const int LordLayerFieldNumber = 2;
    private int lordLayer_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordLayer {
      get { return lordLayer_; }
      set {
        lordLayer_ = value;
      }
    }

    public const int LordIndexFieldNumber = 3;
    private int lordIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LordIndex {
      get { return lordIndex_; }
      set {
        lordIndex_ = value;
      }
    }

    public const int DefenseRoleItemFieldNumber = 4;
    private global::Protocol.ST_JIANGHU_ROLE_ITEM defenseRoleItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ROLE_ITEM DefenseRoleItem {
      get { return defenseRoleItem_; }
      set {
        defenseRoleItem_ = value;
      }
    }

    public const int FightCharItemListFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 shifted left by three, ORed with wire type 2 (length-delimited). MergeFrom
    /// matches this same tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protocol.ST_JIANGHU_CHAR_ITEM> _repeated_fightCharItemList_codec
        = pb::FieldCodec.ForMessage(42, global::Protocol.ST_JIANGHU_CHAR_ITEM.Parser);
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Protocol.ST_JIANGHU_CHAR_ITEM> FightCharItemList {
      get { return fightCharItemList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        // Tag 8 is field 1 with wire type 0 (varint). Tags 16 and 24 encode fields 2 and 3 the
        // same way.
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
      // A null role item means the field is absent, so no tag is written for it.
      if (defenseRoleItem_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(DefenseRoleItem);
      }
      fightCharItemList_.WriteTo(output, _repeated_fightCharItemList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // The 1 counts the one-byte tag. For example, ConfigID 300 is a two-byte varint, so this
        // adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (LordLayer != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordLayer);
      }
      if (LordIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LordIndex);
      }
      if (defenseRoleItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DefenseRoleItem);
      }
      // The codec counts each item's tag and length prefix.
      size += fightCharItemList_.CalculateSize(_repeated_fightCharItemList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown fields are skipped and not stored, so WriteTo does not write them back.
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
          case 34: {
            // Reusing an existing instance lets repeated occurrences of field 4 merge into one
            // item.
            if (defenseRoleItem_ == null) {
              defenseRoleItem_ = new global::Protocol.ST_JIANGHU_ROLE_ITEM();
            }
            input.ReadMessage(defenseRoleItem_);
            break;
          }
          case 42: {
            // Entries are appended and never cleared, so merging the same data twice duplicates
            // them.
            fightCharItemList_.AddEntriesFrom(input, _repeated_fightCharItemList_codec);
            break;
          }
        }
      }
    }

  }

}
