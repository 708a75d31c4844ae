/*
 * Holds a 64-bit role ID and a name and converts them to and from the protobuf wire format.
 * WriteTo emits each field only when it differs from its default, and CalculateSize must count
 * exactly the same bytes. MergeFrom reads tags until the input ends, overwriting the fields it
 * recognises and skipping the rest. Parser makes a fresh instance through the factory lambda and
 * fills it through MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_NOTIFY_ENTER_WATCH_FIGHT : pb::IMessage  {
    public const int RoleIDFieldNumber = 1;
    private long roleID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RoleID {
      get {
        return roleID_;
      }
      set {
        roleID_ = value;
      }
    }

    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, so the Name.Length checks in WriteTo and CalculateSize never
    /// meet null.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get {
        return name_;
      }
      set {
        // Throws on null, which also covers values assigned while reading in MergeFrom.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private static readonly pb::MessageParser<MG_CG_NOTIFY_ENTER_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_NOTIFY_ENTER_WATCH_FIGHT>(() => new MG_CG_NOTIFY_ENTER_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_ENTER_WATCH_FIGHT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0); a zero ID is not written, and a
      // reader sees it as the default.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (Name.Length != 0) {
        // Tag 18 is field 2 with length-delimited wire type (2 << 3 | 2).
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        // The 1 counts the one-byte tag; for example RoleID 300 is a two-byte varint, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (Name.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "abc" adds 1 + 1 + 3
        // = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised fields are dropped, so they are absent if this message is written out
            // again.
            input.SkipLastField();
            break;
          case 8: {
            // If field 1 appears more than once, the last value read wins.
            RoleID = input.ReadInt64();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
