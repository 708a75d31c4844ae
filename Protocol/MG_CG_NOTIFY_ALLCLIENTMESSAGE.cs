/*
 * Protocol-buffer announcement carrying a card config ID, a player name and a tick time as fields
 * 1 to 3. WriteTo leaves out every field still at its default (0 or empty), and CalculateSize
 * counts the same bytes. MergeFrom reads the fields back in any order, with later values
 * overwriting earlier ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  /// Announcement sent to every client: a player won the card ConfigID at TickTime.
  /// </summary>
  public sealed class MG_CG_NOTIFY_ALLCLIENTMESSAGE : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_NOTIFY_ALLCLIENTMESSAGE> _parser = new pb::MessageParser<MG_CG_NOTIFY_ALLCLIENTMESSAGE>(() => new MG_CG_NOTIFY_ALLCLIENTMESSAGE());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_NOTIFY_ALLCLIENTMESSAGE> Parser { get { return _parser; } }

    public MG_CG_NOTIFY_ALLCLIENTMESSAGE() {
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

    /// <summary>Field number for the "PlayerName" field.</summary>
    public const int PlayerNameFieldNumber = 2;
    private string playerName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string PlayerName {
      get { return playerName_; }
      set {
        // Null is refused here, so PlayerName is never null and WriteTo and CalculateSize can read
        // its Length without a null check.
        playerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TickTime" field.</summary>
    public const int TickTimeFieldNumber = 3;
    private long tickTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long TickTime {
      get { return tickTime_; }
      set {
        tickTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ConfigID != 0) {
        // Tag 8 is field 1 as a varint: (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
      if (PlayerName.Length != 0) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteString(PlayerName);
      }
      if (TickTime != 0L) {
        // Tag 24 is field 3 as a varint: (3 << 3) | 0.
        output.WriteRawTag(24);
        output.WriteInt64(TickTime);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // A negative ConfigID is sign-extended to ten varint bytes, so its share of the size is 1
        // + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      if (PlayerName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PlayerName);
      }
      if (TickTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TickTime);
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
            // Tags of unknown fields are skipped, so messages with extra fields still parse.
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
          case 18: {
            PlayerName = input.ReadString();
            break;
          }
          case 24: {
            TickTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
