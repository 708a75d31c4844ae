/*
 * Stores a skill in a fight record as four integer fields, numbered 1 to 4 and all varint-encoded,
 * and converts it to and from protobuf wire form. Each field is written only when it is non-zero,
 * and CalculateSize counts the same fields with one tag byte each. MergeFrom sets fields in
 * whatever order their tags arrive and ignores tags it does not know. Because zeros are left out,
 * a 0 read back here may mean the sender sent 0 or sent nothing for that field.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// A skill in a fight record, in the field order of ST_JIANGHU_SKILL_ITEM.
  /// </summary>
  public sealed class ST_SKILL_RECORD_ITEM : pb::IMessage {
    private static readonly pb::MessageParser<ST_SKILL_RECORD_ITEM> _parser = new pb::MessageParser<ST_SKILL_RECORD_ITEM>(() => new ST_SKILL_RECORD_ITEM());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_SKILL_RECORD_ITEM> Parser { get { return _parser; } }

    public ST_SKILL_RECORD_ITEM() {
    }

    /// <summary>Field number for the "ConfigID" field.</summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    /// <summary>Field number for the "StarLevel" field.</summary>
    public const int StarLevelFieldNumber = 2;
    private int starLevel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StarLevel {
      get { return starLevel_; }
      set {
        starLevel_ = value;
      }
    }

    /// <summary>Field number for the "Stage" field.</summary>
    public const int StageFieldNumber = 3;
    private int stage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Stage {
      get { return stage_; }
      set {
        stage_ = value;
      }
    }

    /// <summary>Field number for the "Level" field.</summary>
    public const int LevelFieldNumber = 4;
    private int level_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Level {
      get { return level_; }
      set {
        level_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        // Each tag is the field number times 8 with wire type 0, giving 8, 16, 24 and 32 for
        // fields 1 to 4, which match the cases in MergeFrom.
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (StarLevel != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(StarLevel);
      }
      if (Stage != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Stage);
      }
      if (Level != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Level);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // For example, ConfigID 1001, StarLevel 3, Stage 0 and Level 60 give (1 + 2) + (1 + 1) + 0
        // + (1 + 1) = 7 bytes, since 1001 needs a two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (StarLevel != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StarLevel);
      }
      if (Stage != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Stage);
      }
      if (Level != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped by wire type, so input with extra fields still parses here,
            // without those fields.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 16: {
            StarLevel = input.ReadInt32();
            break;
          }
          case 24: {
            Stage = input.ReadInt32();
            break;
          }
          case 32: {
            // A repeated tag overwrites the value read earlier.
            Level = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
