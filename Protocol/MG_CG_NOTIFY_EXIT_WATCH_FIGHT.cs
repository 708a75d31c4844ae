/*
 * Holds a 64-bit role ID and a name and serializes them as protobuf fields 1 and 2. Its layout and
 * logic match the enter notification's field for field. Defaults are omitted on write,
 * CalculateSize mirrors WriteTo byte for byte, and MergeFrom overwrites known fields while
 * skipping unknown ones until the input ends. Parser creates an empty instance and fills it with
 * MergeFrom.
 */
using pb = global::Google.Protobuf;
namespace Protocol {
  public sealed class MG_CG_NOTIFY_EXIT_WATCH_FIGHT : pb::IMessage  {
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
    /// The empty default keeps Name non-null, which the Length checks below depend on.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get {
        return name_;
      }
      set {
        // Throws on null, both for callers and for values read in MergeFrom.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    private static readonly pb::MessageParser<MG_CG_NOTIFY_EXIT_WATCH_FIGHT> _parser = new pb::MessageParser<MG_CG_NOTIFY_EXIT_WATCH_FIGHT>(() => new MG_CG_NOTIFY_EXIT_WATCH_FIGHT());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_EXIT_WATCH_FIGHT> Parser { get { return _parser; } }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 encodes field 1 as a varint; an ID of 0 produces no bytes at all.
      if (RoleID != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(RoleID);
      }
      if (Name.Length != 0) {
        // Tag 18 encodes field 2 as length-delimited, so the string is prefixed with its byte
        // length.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (RoleID != 0L) {
        // One byte for the tag plus the varint length; for example RoleID 1 gives 1 + 1 = 2.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RoleID);
      }
      if (Name.Length != 0) {
        // A name of 200 ASCII characters needs a two-byte length prefix, adding 1 + 2 + 200 = 203.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      return size;
    }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends only when ReadTag reports end of input with 0.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this class does not know are skipped, not kept.
            input.SkipLastField();
            break;
          case 8: {
            RoleID = input.ReadInt64();
            break;
          }
          case 18: {
            // ReadString yields a non-null string, so the setter's null check passes.
            Name = input.ReadString();
            break;
          }
        }
      }
    }
  }
}
