/*
 * Holds protobuf wire messages for fight progress and role customisation: a next-fight-state
 * notice, a user-exit notice, a fight record request and its reply, request/reply pairs for
 * renaming a role, changing the character ID and unlocking a head icon, and a request to change
 * the head icon. Each class pairs a field-number constant with a backing field and a property.
 * WriteTo writes only fields that differ from their default, and CalculateSize applies the same
 * tests so its count matches the bytes WriteTo emits. MergeFrom reads fields back by switching on
 * the raw tag until the stream reports tag 0, and a static Parser built from a
 * parameterless-constructor factory turns bytes into a new instance. The classes share no state;
 * the only link between types is the record reply, which embeds a DB_FIGHT_RECORD_INFO message.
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
  /// 通知下个状态（这个进度未知的会发这个协议）
  /// </summary>
  public sealed class MG_CG_NOTIFY_NEXT_FIGHT_STATE : pb::IMessage {
    /// <summary>
    /// Returns the shared parser stored in _parser; each parse gets its own new message from the
    /// factory, so parsed instances are not shared between callers.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE> Parser { get { return _parser; } }

    /// <summary>
    /// Field number 1 with varint wire type 0 gives the tag byte used in WriteTo and MergeFrom: (1
    /// &lt;&lt; 3) | 0 = 8.
    /// </summary>
    public const int FightRoundFieldNumber = 1;
    private int fightRound_;
    /// <summary>
    /// 当前战场回合
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FightRound {
      get { return fightRound_; }
      set {
        fightRound_ = value;
      }
    }

    /// <summary>
    /// Field 2 as a varint gives tag (2 &lt;&lt; 3) | 0 = 16; the value is int64, so it goes
    /// through WriteInt64/ReadInt64 rather than the 32-bit calls.
    /// </summary>
    public const int TickTimeFieldNumber = 2;
    private long tickTime_;
    /// <summary>
    /// 系统当前时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    /// <summary>
    /// Field 3 gives tag (3 &lt;&lt; 3) | 0 = 24. The seed is a plain int32 varint, so a negative
    /// seed is sign-extended to 64 bits and costs 10 bytes instead of at most 5.
    /// </summary>
    public const int NextRandomSeedFieldNumber = 3;
    private int nextRandomSeed_;
    /// <summary>
    /// 下一个随机种子
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NextRandomSeed {
      get { return nextRandomSeed_; }
      set {
        nextRandomSeed_ = value;
      }
    }

    /// <summary>
    /// Emits fields in ascending field-number order, each as a tag byte followed by its varint
    /// value. A zero field is left out entirely, so a reader cannot tell an explicit 0 from an
    /// absent field; both leave the property at 0. For example, FightRound = 5 with the other
    /// fields at zero yields only the two bytes 8 and 5.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (FightRound != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(FightRound);
      }
      if (TickTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TickTime);
      }
      if (NextRandomSeed != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(NextRandomSeed);
      }
    }

    /// <summary>
    /// Must use the same non-zero tests as WriteTo so the count equals the bytes written, because
    /// callers rely on it for buffer sizes and length prefixes. Each present field costs one tag
    /// byte plus its varint length: FightRound = 5 adds 1 + 1 = 2, while NextRandomSeed = -1 adds 1
    /// + 10 = 11.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightRound != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FightRound);
      }
      if (TickTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
      }
      if (NextRandomSeed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NextRandomSeed);
      }
      return size;
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, and assigns each known field as it
    /// arrives. A field that appears twice keeps the later value, and fields already set on this
    /// instance remain unless they are overwritten, which makes this a merge rather than a reset.
    /// Unlisted tags, including a known field number sent with another wire type, fall to default
    /// and are skipped.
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
            FightRound = input.ReadInt32();
            break;
          }
          case 16: {
            TickTime = input.ReadInt64();
            break;
          }
          case 24: {
            NextRandomSeed = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Leaves every field at 0; the parser factory relies on this empty state before MergeFrom
    /// fills it.
    /// </summary>
    public MG_CG_NOTIFY_NEXT_FIGHT_STATE() {
    }
    /// <summary>
    /// The factory must return a new, empty message each time, because parsed data is merged into
    /// whatever instance it produces.
    /// </summary>
    static readonly pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE> _parser = new pb::MessageParser<MG_CG_NOTIFY_NEXT_FIGHT_STATE>(() => new MG_CG_NOTIFY_NEXT_FIGHT_STATE());
  }

  /// <summary>
  /// A two-field notice: an int64 role id under tag 8 and an int64 time under tag 16, both varints
  /// following (field &lt;&lt; 3) | 0.
  /// </summary>
  public sealed class MG_CG_NOTIFY_USER_EXIT_FIGHT : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT> Parser { get { return _parser; } }

    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    /// <summary>
    /// 角色id
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get { return roleID_; }
      set {
        roleID_ = value;
      }
    }

    public const int TickTimeFieldNumber = 2;
    private long tickTime_;
    /// <summary>
    /// 系统当前时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    /// <summary>
    /// Writes RoleID before TickTime. A zero RoleID is omitted, so a reader sees RoleID 0 whenever
    /// the sender left it unset.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (TickTime != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(TickTime);
      }
    }

    /// <summary>
    /// Mirrors WriteTo: each non-zero int64 adds one tag byte plus its varint length. For example,
    /// TickTime = 1000 needs 2 varint bytes, so 3 in total.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (TickTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
      }
      return size;
    }

    /// <summary>
    /// Same tag loop as the other messages. Unknown tags are skipped, so input that carries extra
    /// fields can still be read.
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
            RoleID = input.ReadInt64();
            break;
          }
          case 16: {
            TickTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    public MG_CG_NOTIFY_USER_EXIT_FIGHT() {
    }
    /// <summary>
    /// Factory producing the empty instance that MergeFrom fills during a parse.
    /// </summary>
    static readonly pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT> _parser = new pb::MessageParser<MG_CG_NOTIFY_USER_EXIT_FIGHT>(() => new MG_CG_NOTIFY_USER_EXIT_FIGHT());
  }

  /// <summary>
  /// A request holding only the fight instance id. With FightLogicID = 0 the message serializes to
  /// zero bytes, and CalculateSize returns 0.
  /// </summary>
  public sealed class MG_CG_REQ_FIGHT_RECORD : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_FIGHT_RECORD> Parser { get { return _parser; } }

    public const int FightLogicIDFieldNumber = 1;
    private long fightLogicID_;
    /// <summary>
    /// 战斗实例 ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long FightLogicID {
      get { return fightLogicID_; }
      set {
        fightLogicID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is the default and is not written; a request meant to name a real fight therefore
      // needs a non-zero id to carry anything on the wire.
      if (FightLogicID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(FightLogicID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (FightLogicID != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(FightLogicID);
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
          // Tag 8 is field 1 as a varint; any other tag is skipped by the default branch above.
          case 8: {
            FightLogicID = input.ReadInt64();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_FIGHT_RECORD() {
    }
    static readonly pb::MessageParser<MG_CG_REQ_FIGHT_RECORD> _parser = new pb::MessageParser<MG_CG_REQ_FIGHT_RECORD>(() => new MG_CG_REQ_FIGHT_RECORD());
  }

  public sealed class MG_CG_RLT_FIGHT_RECORD : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_FIGHT_RECORD> Parser { get { return _parser; } }

    /// <summary>
    /// The record is an embedded message, so the field is length-delimited (wire type 2) and its
    /// tag is (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public const int FightRecordInfoFieldNumber = 1;
    /// <summary>
    /// Starts null, and null marks the record as absent on the wire.
    /// </summary>
    private DB_FIGHT_RECORD_INFO fightRecordInfo_;
    /// <summary>
    /// 战斗记录
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DB_FIGHT_RECORD_INFO FightRecordInfo {
      // Unlike the string properties in this file, the setter accepts null, because null is how
      // this message leaves the record out.
      get { return fightRecordInfo_; }
      set {
        fightRecordInfo_ = value;
      }
    }

    /// <summary>
    /// Tests the backing field for null rather than comparing with a default value. WriteMessage
    /// writes the inner message's byte length, then its bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (fightRecordInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(FightRecordInfo);
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the length prefix plus the embedded message's own size; the extra
    /// 1 is the tag byte 10.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (fightRecordInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FightRecordInfo);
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
          // On tag 10, a record is created only if none exists yet; otherwise the incoming bytes
          // merge into the existing record. So two tag-10 fields in one stream combine instead of
          // the second replacing the first.
          case 10: {
            if (fightRecordInfo_ == null) {
              fightRecordInfo_ = new DB_FIGHT_RECORD_INFO();
            }
            input.ReadMessage(fightRecordInfo_);
            break;
          }
        }
      }
    }

    public MG_CG_RLT_FIGHT_RECORD() {
    }
    static readonly pb::MessageParser<MG_CG_RLT_FIGHT_RECORD> _parser = new pb::MessageParser<MG_CG_RLT_FIGHT_RECORD>(() => new MG_CG_RLT_FIGHT_RECORD());
  }

  /// <summary>
  /// Rename request: the name under field 1 (length-delimited, tag 10) and a bool under field 2
  /// (varint, tag 16).
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_ROLE_NAME : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME> Parser { get { return _parser; } }

    public const int RoleNameFieldNumber = 1;
    /// <summary>
    /// Initialised to the empty string so the RoleName.Length checks in WriteTo and CalculateSize
    /// never meet null.
    /// </summary>
    private string roleName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule set up
        // by the initialiser.
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IsFreeFieldNumber = 2;
    private bool isFree_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFree {
      get { return isFree_; }
      set {
        isFree_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // An empty name is omitted, so a receiver cannot tell an empty name from one that was never
      // sent.
      if (RoleName.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RoleName);
      }
      if (IsFree != false) {
        output.WriteRawTag(16);
        output.WriteBool(IsFree);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleName.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, not the UTF-16
        // char count. For "abc" that is 1 + 3 = 4, and the tag byte makes 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (IsFree != false) {
        // A true bool always takes one tag byte and one value byte, so a constant stands in for a
        // size call.
        size += 1 + 1;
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
          case 10: {
            // ReadString decodes the length-prefixed UTF-8 bytes, and the value passes through the
            // property setter and its null check.
            RoleName = input.ReadString();
            break;
          }
          case 16: {
            IsFree = input.ReadBool();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_CHANGE_ROLE_NAME() {
    }
    static readonly pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_ROLE_NAME>(() => new MG_CG_REQ_CHANGE_ROLE_NAME());
  }

  /// <summary>
  /// Rename reply with three fields, numbered differently from the request: Success is field 1 (tag
  /// 8), the name is field 2 (tag 18) and IsFree is field 3 (tag 24).
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_ROLE_NAME : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME> Parser { get { return _parser; } }

    public const int SuccessFieldNumber = 1;
    private bool success_;
    /// <summary>
    /// 是否成功
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Success {
      get { return success_; }
      set {
        success_ = value;
      }
    }

    /// <summary>
    /// Field 2 length-delimited gives tag (2 &lt;&lt; 3) | 2 = 18. In the request class the name is
    /// field 1 with tag 10, so the two layouts are not interchangeable.
    /// </summary>
    public const int RoleNameFieldNumber = 2;
    /// <summary>
    /// The empty-string default keeps the Length checks below free of null.
    /// </summary>
    private string roleName_ = "";
    /// <summary>
    /// 修改后的名字
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RoleName {
      get { return roleName_; }
      set {
        roleName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int IsFreeFieldNumber = 3;
    private bool isFree_;
    /// <summary>
    /// 是否免费 
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFree {
      get { return isFree_; }
      set {
        isFree_ = value;
      }
    }

    /// <summary>
    /// A false Success is omitted. A failure reply with an empty name and IsFree false therefore
    /// serializes to zero bytes and reads back with every property at its default.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Success != false) {
        output.WriteRawTag(8);
        output.WriteBool(Success);
      }
      if (RoleName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RoleName);
      }
      if (IsFree != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsFree);
      }
    }

    /// <summary>
    /// Worked total for Success true, RoleName "abc" and IsFree true: 2 + 5 + 2 = 9 bytes, the same
    /// count WriteTo produces.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Success != false) {
        size += 1 + 1;
      }
      if (RoleName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RoleName);
      }
      if (IsFree != false) {
        size += 1 + 1;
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
            Success = input.ReadBool();
            break;
          }
          // Tag 18 carries the name here; a tag 10 sent by request-style code would fall to
          // default and be skipped.
          case 18: {
            RoleName = input.ReadString();
            break;
          }
          case 24: {
            IsFree = input.ReadBool();
            break;
          }
        }
      }
    }

    public MG_CG_RLT_CHANGE_ROLE_NAME() {
    }
    static readonly pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_ROLE_NAME>(() => new MG_CG_RLT_CHANGE_ROLE_NAME());
  }

  /// <summary>
  /// Carries one int32 under field 1 (tag 8). When CharacterID is 0, nothing is written.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_CHARACTER_ID : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID> Parser { get { return _parser; } }

    public const int CharacterIDFieldNumber = 1;
    private int characterID_;
    /// <summary>
    /// 角色主ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        // A negative id is sign-extended to a 10-byte varint, so it costs 11 bytes with the tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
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
            CharacterID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_CHANGE_CHARACTER_ID() {
    }
    static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_ID());
  }

  /// <summary>
  /// Same single-field layout as the change request (field 1, tag 8), so both produce identical
  /// bytes for the same CharacterID; only the class used to parse them tells them apart.
  /// </summary>
  public sealed class MG_CG_RLT_CHANGE_CHARACTER_ID : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID> Parser { get { return _parser; } }

    public const int CharacterIDFieldNumber = 1;
    private int characterID_;
    /// <summary>
    /// 现角色主ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterID {
      get { return characterID_; }
      set {
        characterID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Zero is omitted, so a reply carrying 0 arrives as an empty message.
      if (CharacterID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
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
            CharacterID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_RLT_CHANGE_CHARACTER_ID() {
    }
    static readonly pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID> _parser = new pb::MessageParser<MG_CG_RLT_CHANGE_CHARACTER_ID>(() => new MG_CG_RLT_CHANGE_CHARACTER_ID());
  }

  /// <summary>
  /// Carries a head-icon id under field 1 (tag 8) and an asset id under field 2 (tag 16), both
  /// int32 varints.
  /// </summary>
  public sealed class MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID> Parser { get { return _parser; } }

    public const int CharacterHeadIconIDFieldNumber = 1;
    private int characterHeadIconID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterHeadIconID {
      get { return characterHeadIconID_; }
      set {
        characterHeadIconID_ = value;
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
      // Fields are written in field-number order, and each is skipped when zero, independently of
      // the other.
      if (CharacterHeadIconID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterHeadIconID);
      }
      if (AssetID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AssetID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterHeadIconID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
      }
      // With both ids set to small positive values under 128, the total is 2 + 2 = 4 bytes.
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
            input.SkipLastField();
            break;
          case 8: {
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
          // Tag 16 is field 2 as a varint. If it arrives before tag 8, it is still read correctly,
          // because each case assigns only its own property.
          case 16: {
            AssetID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID() {
    }
    static readonly pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID>(() => new MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID());
  }

  /// <summary>
  /// Uses the same two-field layout as the unlock request, so bytes written by either class parse
  /// into the other with the same values.
  /// </summary>
  public sealed class MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID> Parser { get { return _parser; } }

    public const int CharacterHeadIconIDFieldNumber = 1;
    private int characterHeadIconID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterHeadIconID {
      get { return characterHeadIconID_; }
      set {
        characterHeadIconID_ = value;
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
      // Same omission rule as the request: zero ids are not written and read back as 0.
      if (CharacterHeadIconID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterHeadIconID);
      }
      if (AssetID != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(AssetID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterHeadIconID != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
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
            input.SkipLastField();
            break;
          case 8: {
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
          case 16: {
            AssetID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID() {
    }
    static readonly pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID>(() => new MG_CG_RLT_UNLOCK_CHARACTER_HEADICON_ID());
  }

  /// <summary>
  /// A single-field request: the head-icon id under field 1 (tag 8), written only when non-zero.
  /// </summary>
  public sealed class MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID : pb::IMessage {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID> Parser { get { return _parser; } }

    public const int CharacterHeadIconIDFieldNumber = 1;
    private int characterHeadIconID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CharacterHeadIconID {
      get { return characterHeadIconID_; }
      set {
        characterHeadIconID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A CharacterHeadIconID of 0 produces an empty message, which a reader cannot tell apart
      // from one that carries no id.
      if (CharacterHeadIconID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(CharacterHeadIconID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (CharacterHeadIconID != 0) {
        // One tag byte plus the varint length; an id of 300, for example, needs 2 varint bytes,
        // giving 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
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
            // Reads the id as an int32; any later tag 8 in the same stream overwrites it.
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
        }
      }
    }

    public MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID() {
    }
    static readonly pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID> _parser = new pb::MessageParser<MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID>(() => new MG_CG_REQ_CHANGE_CHARACTER_HEADICON_ID());
  }

  #endregion

}

#endregion Designer generated code
