/*
 * Defines four protobuf messages, two named for the show skill and two for the borrow skill, each
 * carrying one nested ST_ROLE_JIANGHU_SHOWSKILL_INFO in field 1. In each class, CalculateSize and
 * WriteTo test the same null check, so the size they compute matches the bytes written. MergeFrom
 * reads tags until the input ends and fills the field in place. A static Parser built from a
 * parameterless factory lets callers deserialize without first creating an instance. Whether the
 * field is present is shown only by a null reference.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Protocol {

  #region Messages
  public sealed class MG_CG_REQ_CHANGE_SHOWSKILL : Google.Protobuf.IMessage {
    /// <summary>
    /// One parser is shared by all callers; its factory hands it a fresh empty instance for each
    /// parse, which MergeFrom then fills.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_SHOWSKILL> _parser = new Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_SHOWSKILL>(() => new MG_CG_REQ_CHANGE_SHOWSKILL());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_SHOWSKILL> Parser { get { return _parser; } }

    /// <summary>
    /// Field number 1 combined with wire type 2 (length-delimited) gives the tag (1 &lt;&lt; 3) | 2
    /// = 10 used in WriteTo and MergeFrom.
    /// </summary>
    public const int ShowSkillFieldNumber = 1;
    private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO showSkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO ShowSkill {
      get { return showSkill_; }
      set {
        // Stores the reference as given, null included; assigning null clears the field so nothing
        // is written for it.
        showSkill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // When the field is null, neither the tag nor a length prefix is emitted, so an empty
      // message serializes to zero bytes.
      if (showSkill_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes a varint length followed by the nested body.
        output.WriteMessage(ShowSkill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (showSkill_ != null) {
        // One byte for tag 10 plus ComputeMessageSize, which counts the length prefix and the
        // body; a 5-byte body gives 1 + 1 + 5 = 7.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ShowSkill);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop, so a parse consumes the whole
      // stream or the limit set by an enclosing ReadMessage.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including field 1 sent with another wire type, are skipped and not
            // stored, so they are lost if the message is written again.
            input.SkipLastField();
            break;
          case 10: {
            // Reusing an existing instance makes repeated occurrences of field 1 merge into one
            // object rather than replace it; it also merges into any value assigned earlier
            // through the setter.
            if (showSkill_ == null) {
              showSkill_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
            }
            input.ReadMessage(showSkill_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Same field, tag and nested type as the class above, so the two are identical on the wire and
  /// only the type chosen by the caller tells them apart.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_SHOWSKILL : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_SHOWSKILL> _parser = new Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_SHOWSKILL>(() => new MG_CG_RLT_CHANGE_SHOWSKILL());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_SHOWSKILL> Parser { get { return _parser; } }

    public const int ShowSkillFieldNumber = 1;
    private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO showSkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO ShowSkill {
      get { return showSkill_; }
      set {
        showSkill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (showSkill_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ShowSkill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (showSkill_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ShowSkill);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (showSkill_ == null) {
              showSkill_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
            }
            input.ReadMessage(showSkill_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds the same nested type as the show-skill messages under the name BorrowSkill, still at
  /// field 1 with tag 10.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_BORROWSKILL : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_BORROWSKILL> _parser = new Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_BORROWSKILL>(() => new MG_CG_REQ_CHANGE_BORROWSKILL());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_REQ_CHANGE_BORROWSKILL> Parser { get { return _parser; } }

    public const int BorrowSkillFieldNumber = 1;
    private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO borrowSkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO BorrowSkill {
      get { return borrowSkill_; }
      set {
        borrowSkill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (borrowSkill_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BorrowSkill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (borrowSkill_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(BorrowSkill);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (borrowSkill_ == null) {
              borrowSkill_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes.
            input.ReadMessage(borrowSkill_);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Wire layout matches every other class in the document, so any of the four parsers accepts the
  /// bytes of the others.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_BORROWSKILL : Google.Protobuf.IMessage {
    private static readonly Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_BORROWSKILL> _parser = new Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_BORROWSKILL>(() => new MG_CG_RLT_CHANGE_BORROWSKILL());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static Google.Protobuf.MessageParser<MG_CG_RLT_CHANGE_BORROWSKILL> Parser { get { return _parser; } }

    public const int BorrowSkillFieldNumber = 1;
    private global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO borrowSkill_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO BorrowSkill {
      get { return borrowSkill_; }
      set {
        borrowSkill_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      if (borrowSkill_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(BorrowSkill);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (borrowSkill_ != null) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(BorrowSkill);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            if (borrowSkill_ == null) {
              borrowSkill_ = new global::Protocol.ST_ROLE_JIANGHU_SHOWSKILL_INFO();
            }
            // As in the other classes, a second field-1 record merges into this same instance.
            input.ReadMessage(borrowSkill_);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
