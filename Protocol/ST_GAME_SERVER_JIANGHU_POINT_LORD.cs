/*
 * Holds the state of one lord point as a protobuf message: the current and previous occupying
 * roles as nested ST_JIANGHU_ROLE_ITEM messages, an int RandomSeed and three long time values.
 * WriteTo and CalculateSize walk the fields in ascending field number, skipping null roles and
 * zero numbers by the same rules, so the computed size equals the bytes written. MergeFrom creates
 * each role on first sight and merges repeats into it, while numeric fields take the last value
 * read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protocol {

  public sealed class ST_GAME_SERVER_JIANGHU_POINT_LORD : pb::IMessage {
    private static readonly pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORD> _parser = new pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORD>(() => new ST_GAME_SERVER_JIANGHU_POINT_LORD());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ST_GAME_SERVER_JIANGHU_POINT_LORD> Parser { get { return _parser; } }

    public ST_GAME_SERVER_JIANGHU_POINT_LORD() {
    }
    
    public const int OccupyRoleItemFieldNumber = 1;
    /// <summary>
    /// Null means no role is stored; only a non-null role is written and counted.
    /// </summary>
    private global::Protocol.ST_JIANGHU_ROLE_ITEM occupyRoleItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ROLE_ITEM OccupyRoleItem {
      get { return occupyRoleItem_; }
      set {
        occupyRoleItem_ = value;
      }
    }
    
    public const int PreOccupyRoleItemFieldNumber = 2;
    /// <summary>
    /// Same type as OccupyRoleItem but held separately; assigning one object to both fields makes a
    /// later merge into either change both.
    /// </summary>
    private global::Protocol.ST_JIANGHU_ROLE_ITEM preOccupyRoleItem_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Protocol.ST_JIANGHU_ROLE_ITEM PreOccupyRoleItem {
      get { return preOccupyRoleItem_; }
      set {
        preOccupyRoleItem_ = value;
      }
    }
    
    public const int RandomSeedFieldNumber = 3;
    /// <summary>
    /// Any int value is accepted; zero is simply not serialized.
    /// </summary>
    private int randomSeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RandomSeed {
      get { return randomSeed_; }
      set {
        randomSeed_ = value;
      }
    }
    
    public const int AttackTimeFieldNumber = 4;
    /// <summary>
    /// The three time fields are plain longs with no unit or range enforced here; zero means not
    /// written.
    /// </summary>
    private long attackTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AttackTime {
      get { return attackTime_; }
      set {
        attackTime_ = value;
      }
    }
    
    public const int RewardTimeFieldNumber = 5;
    private long rewardTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RewardTime {
      get { return rewardTime_; }
      set {
        rewardTime_ = value;
      }
    }
    
    public const int ProtectAttackTimeFieldNumber = 6;
    private long protectAttackTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long ProtectAttackTime {
      get { return protectAttackTime_; }
      set {
        protectAttackTime_ = value;
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (occupyRoleItem_ != null) {
        // Tag 10 is field 1 with the length-delimited wire type (1 << 3 | 2); the roles come first
        // because fields are emitted in field-number order.
        output.WriteRawTag(10);
        output.WriteMessage(OccupyRoleItem);
      }
      if (preOccupyRoleItem_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(PreOccupyRoleItem);
      }
      if (RandomSeed != 0) {
        // From here tags are the field number times 8 with the varint type: 24, 32, 40 and 48 for
        // fields 3 to 6.
        output.WriteRawTag(24);
        output.WriteInt32(RandomSeed);
      }
      if (AttackTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(AttackTime);
      }
      if (RewardTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(RewardTime);
      }
      if (ProtectAttackTime != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(ProtectAttackTime);
      }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (occupyRoleItem_ != null) {
        // ComputeMessageSize calls the role's own CalculateSize and adds its length prefix, so a
        // non-null role with nothing set still costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OccupyRoleItem);
      }
      if (preOccupyRoleItem_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PreOccupyRoleItem);
      }
      if (RandomSeed != 0) {
        // A negative RandomSeed is sign-extended and takes ten varint bytes, adding 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RandomSeed);
      }
      if (AttackTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AttackTime);
      }
      if (RewardTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RewardTime);
      }
      if (ProtectAttackTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(ProtectAttackTime);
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
            // Building the role only when null lets a second tag-10 entry merge into the role
            // already read, which is how protobuf merges nested messages.
            if (occupyRoleItem_ == null) {
              OccupyRoleItem = new global::Protocol.ST_JIANGHU_ROLE_ITEM();
            }
            input.ReadMessage(OccupyRoleItem);
            break;
          }
          case 18: {
            if (preOccupyRoleItem_ == null) {
              PreOccupyRoleItem = new global::Protocol.ST_JIANGHU_ROLE_ITEM();
            }
            input.ReadMessage(PreOccupyRoleItem);
            break;
          }
          case 24: {
            RandomSeed = input.ReadInt32();
            break;
          }
          case 32: {
            // Long scalars overwrite on each read, so the last field-4 value in the input wins.
            AttackTime = input.ReadInt64();
            break;
          }
          case 40: {
            RewardTime = input.ReadInt64();
            break;
          }
          case 48: {
            ProtectAttackTime = input.ReadInt64();
            break;
          }
        }
      }
    }

  }
  
}

#endregion Designer generated code
