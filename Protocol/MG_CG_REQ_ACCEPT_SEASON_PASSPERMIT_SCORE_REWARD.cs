/*
 * Encodes one int32 config ID as protobuf field 1 and decodes it again. WriteTo and CalculateSize
 * share the rule that 0 is left out, and MergeFrom restores the value from tag 8. Parser creates
 * the instance that MergeFrom fills.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  /// <summary>
  ///客户端请求领取通行证等级奖励
  /// </summary>
  public sealed class MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD : pb::IMessage {
    private static readonly pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD> _parser = new pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD>(() => new MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MG_CG_REQ_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD> Parser { get { return _parser; } }
    
    /// <summary>
    ///奖励配置ID, 0表示全部领取
    /// </summary>
    public const int ConfigIDFieldNumber = 1;
    private int configID_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ConfigID {
      get { return configID_; }
      set {
        configID_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // With ConfigID 0 nothing is written and the message is empty; the receiver still reads 0,
      // since that is the field's default.
      if (ConfigID != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(ConfigID);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (ConfigID != 0) {
        // Tag byte plus varint: ConfigID 1 gives 2 bytes, and 20000 gives 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ConfigID);
      }
      return size;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Other tags are skipped and discarded; the loop ends when ReadTag returns 0.
          default:
            input.SkipLastField();
            break;
          case 8: {
            ConfigID = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}
