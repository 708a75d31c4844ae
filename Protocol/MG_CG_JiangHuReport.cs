/*
 * Defines six protobuf wire messages for JiangHu reports and adventures, each with a shared static
 * parser and three codec methods that must stay in step. WriteTo emits each non-default field as a
 * one-byte tag followed by its value, and CalculateSize counts exactly those bytes. MergeFrom
 * reads tags until the input ends, assigning known fields and skipping the rest. Two messages hold
 * a nested ST_JIANGHU_REPORT_ITEM, which is written length-prefixed and merged into any item
 * already present. The read and receive request and result messages all encode an int index under
 * the same tag, so their bytes are identical and the caller must know which type to parse.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT</summary>
  public sealed partial class MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT : pb::IMessage {
    /// <summary>
    /// One parser instance serves every parse of this type, and its factory hands a fresh empty
    /// message to MergeFrom, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT> _parser = new pb::MessageParser<MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT>(() => new MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT> Parser { get { return _parser; } }

    /// <summary>Field number for the "JiangHuReportItem" field.</summary>
    public const int JiangHuReportItemFieldNumber = 1;
    /// <summary>
    /// Stays null until it is set or read from input; null means the field is absent, so it is
    /// neither written nor counted in the size.
    /// </summary>
    private global::Protocol.ST_JIANGHU_REPORT_ITEM jiangHuReportItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_REPORT_ITEM JiangHuReportItem {
      get { return jiangHuReportItem_; }
      set {
        jiangHuReportItem_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // This null check matches the one in CalculateSize; a non-null item always costs at least
      // its tag and a length prefix, even if it has nothing to write.
      if (jiangHuReportItem_ != null) {
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3)
        // | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(JiangHuReportItem);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (jiangHuReportItem_ != null) {
        // One byte for tag 10, plus what ComputeMessageSize returns, which is the item's own size
        // plus its varint length prefix; a 20-byte item gives 1 + 1 + 20 = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuReportItem);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input is exhausted, which ends the loop; an empty input leaves
      // every field at its default.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not stored, so extra fields from a sender don't break
            // parsing but are lost if the message is written back out.
            input.SkipLastField();
            break;
          case 10: {
            // If the field repeats in the input, or the caller set an item before merging, the new
            // bytes merge into that existing item instead of replacing it.
            if (jiangHuReportItem_ == null) {
              jiangHuReportItem_ = new global::Protocol.ST_JIANGHU_REPORT_ITEM();
            }
            input.ReadMessage(jiangHuReportItem_);
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_REQ_READ_JIANGHU_REPORT</summary>
  public sealed partial class MG_CG_REQ_READ_JIANGHU_REPORT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_READ_JIANGHU_REPORT> _parser = new pb::MessageParser<MG_CG_REQ_READ_JIANGHU_REPORT>(() => new MG_CG_REQ_READ_JIANGHU_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_READ_JIANGHU_REPORT> Parser { get { return _parser; } }

    /// <summary>Field number for the "JiangHuReportIndex" field.</summary>
    public const int JiangHuReportIndexFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is never written, so a reader cannot tell index 0 from an index that
    /// was never sent.
    /// </summary>
    private int jiangHuReportIndex_;
    /// <summary>
    ///江湖奇遇报告ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuReportIndex {
      get { return jiangHuReportIndex_; }
      set {
        jiangHuReportIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with wire type 0 (varint), and skipping zero here keeps the output in
      // step with CalculateSize.
      if (JiangHuReportIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(JiangHuReportIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (JiangHuReportIndex != 0) {
        // ComputeInt32Size gives 1 byte for 0–127, 2 for 128–16383 and up to 5 for larger
        // positives; a negative index is sign-extended and costs 10, so -1 totals 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuReportIndex);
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
            // If tag 8 appears more than once, each read overwrites the last, so the final value
            // wins.
            JiangHuReportIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_RLT_READ_JIANGHU_REPORT</summary>
  public sealed partial class MG_CG_RLT_READ_JIANGHU_REPORT : pb::IMessage {
    /// <summary>
    /// Separate parser for the result type; parsing request bytes with it succeeds, since the
    /// layout is the same.
    /// </summary>
    private static readonly pb::MessageParser<MG_CG_RLT_READ_JIANGHU_REPORT> _parser = new pb::MessageParser<MG_CG_RLT_READ_JIANGHU_REPORT>(() => new MG_CG_RLT_READ_JIANGHU_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_READ_JIANGHU_REPORT> Parser { get { return _parser; } }

    /// <summary>Field number for the "JiangHuReportIndex" field.</summary>
    public const int JiangHuReportIndexFieldNumber = 1;
    private int jiangHuReportIndex_;
    /// <summary>
    ///江湖奇遇报告ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuReportIndex {
      get { return jiangHuReportIndex_; }
      set {
        jiangHuReportIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Any change to this zero check must be made in CalculateSize too, or the size reported for
      // this message will not match the bytes written.
      if (JiangHuReportIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(JiangHuReportIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // An index of 300 needs a two-byte varint, so the total is 1 + 2 = 3 bytes.
      if (JiangHuReportIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuReportIndex);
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
            // ReadInt32 reads a varint and keeps its low 32 bits, so a 10-byte negative encoding
            // reads back as the same negative int.
            JiangHuReportIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_REQ_RECEIVE_JIANGHU_REPORT</summary>
  public sealed partial class MG_CG_REQ_RECEIVE_JIANGHU_REPORT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_RECEIVE_JIANGHU_REPORT> _parser = new pb::MessageParser<MG_CG_REQ_RECEIVE_JIANGHU_REPORT>(() => new MG_CG_REQ_RECEIVE_JIANGHU_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_RECEIVE_JIANGHU_REPORT> Parser { get { return _parser; } }

    /// <summary>Field number for the "JiangHuReportIndex" field.</summary>
    public const int JiangHuReportIndexFieldNumber = 1;
    /// <summary>
    /// Holds the index parsed from tag 8; default 0.
    /// </summary>
    private int jiangHuReportIndex_;
    /// <summary>
    ///江湖奇遇报告ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuReportIndex {
      get { return jiangHuReportIndex_; }
      set {
        jiangHuReportIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is left out entirely, making a request for index 0 an empty byte sequence.
      if (JiangHuReportIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(JiangHuReportIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (JiangHuReportIndex != 0) {
        // With the index unset, the loop-free result is 0 and nothing is written.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuReportIndex);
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
            // Last occurrence of tag 8 wins; other tags go to the default branch.
            JiangHuReportIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_RLT_RECEIVE_JIANGHU_REPORT</summary>
  public sealed partial class MG_CG_RLT_RECEIVE_JIANGHU_REPORT : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_RECEIVE_JIANGHU_REPORT> _parser = new pb::MessageParser<MG_CG_RLT_RECEIVE_JIANGHU_REPORT>(() => new MG_CG_RLT_RECEIVE_JIANGHU_REPORT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_RECEIVE_JIANGHU_REPORT> Parser { get { return _parser; } }

    /// <summary>Field number for the "JiangHuReportIndex" field.</summary>
    public const int JiangHuReportIndexFieldNumber = 1;
    /// <summary>
    /// Zero-default int like the others; it carries no doc comment but encodes identically under
    /// tag 8.
    /// </summary>
    private int jiangHuReportIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int JiangHuReportIndex {
      get { return jiangHuReportIndex_; }
      set {
        jiangHuReportIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (JiangHuReportIndex != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(JiangHuReportIndex);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (JiangHuReportIndex != 0) {
        // Same one-byte tag plus varint length rule as the request types.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JiangHuReportIndex);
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
            // Assigning through the property has the same effect as setting the field directly,
            // since the setter only stores the value.
            JiangHuReportIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE</summary>
  public sealed partial class MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE> _parser = new pb::MessageParser<MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE>(() => new MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE> Parser { get { return _parser; } }

    /// <summary>Field number for the "PointID" field.</summary>
    public const int PointIDFieldNumber = 1;
    /// <summary>
    /// Field 1, varint; 0 is omitted when writing.
    /// </summary>
    private int pointID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PointID {
      get { return pointID_; }
      set {
        pointID_ = value;
      }
    }

    /// <summary>Field number for the "IsSuccess" field.</summary>
    public const int IsSuccessFieldNumber = 2;
    /// <summary>
    /// Only true is ever written; false is the default and is omitted, so an absent field reads
    /// back as false.
    /// </summary>
    private bool isSuccess_;
    /// <summary>
    ///是否成功（0：表示失败；1：表示成功）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuccess {
      get { return isSuccess_; }
      set {
        isSuccess_ = value;
      }
    }

    /// <summary>Field number for the "JiangHuReportItem" field.</summary>
    public const int JiangHuReportItemFieldNumber = 3;
    /// <summary>
    /// Field 3, null until set or parsed; null means no item is written.
    /// </summary>
    private global::Protocol.ST_JIANGHU_REPORT_ITEM jiangHuReportItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_REPORT_ITEM JiangHuReportItem {
      get { return jiangHuReportItem_; }
      set {
        jiangHuReportItem_ = value;
      }
    }

    /// <summary>Field number for the "AdventureId" field.</summary>
    public const int AdventureIdFieldNumber = 4;
    private int adventureId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int AdventureId {
      get { return adventureId_; }
      set {
        adventureId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order 1 to 4, while MergeFrom accepts them in any
      // order.
      if (PointID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(PointID);
      }
      if (IsSuccess != false) {
        // Tag 16 is (2 << 3) | 0; a true bool is written as the single varint byte 1.
        output.WriteRawTag(16);
        output.WriteBool(IsSuccess);
      }
      if (jiangHuReportItem_ != null) {
        // Tag 26 is (3 << 3) | 2, the length-delimited nested item.
        output.WriteRawTag(26);
        output.WriteMessage(JiangHuReportItem);
      }
      if (AdventureId != 0) {
        // Tag 32 is (4 << 3) | 0, a varint under field 4.
        output.WriteRawTag(32);
        output.WriteInt32(AdventureId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (PointID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PointID);
      }
      if (IsSuccess != false) {
        // A true bool always costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (jiangHuReportItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(JiangHuReportItem);
      }
      if (AdventureId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AdventureId);
      }
      // PointID 5, IsSuccess true, no item and AdventureId 300 give 2 + 2 + 0 + 3 = 7 bytes.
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
            // ReadBool treats any non-zero varint as true.
            IsSuccess = input.ReadBool();
            break;
          }
          case 26: {
            // An item already present, from an earlier tag 26 or set by the caller, is merged into
            // rather than replaced.
            if (jiangHuReportItem_ == null) {
              jiangHuReportItem_ = new global::Protocol.ST_JIANGHU_REPORT_ITEM();
            }
            input.ReadMessage(jiangHuReportItem_);
            break;
          }
          case 32: {
            // A repeated tag 32 overwrites, so the last AdventureId wins.
            AdventureId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion
