/*
 * Holds a role's full saved state as a Protocol Buffers message and converts it to and from the
 * binary wire format. Values live in private fields reached through properties. Scalar and
 * sub-message properties have setters, while every list and map is a readonly collection created
 * with the object and changed in place. WriteTo emits the fields in ascending field-number order,
 * skipping zero scalars and null sub-messages, and CalculateSize must add up exactly the bytes
 * WriteTo produces, because an enclosing writer uses that figure as the length prefix. MergeFrom
 * reads tags back until the input ends, and Parser builds a fresh instance and merges the input
 * into it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;

namespace Protocol {

  /// <summary>
  /// Sealed, so no subclass can change the layout fixed by the hard-coded tags and codecs below.
  /// Every scalar follows proto3 rules, so a scalar left at zero and a scalar never set look the
  /// same on the wire.
  /// </summary>
  public sealed class ST_ROLE_DETAILED_DATA : pb::IMessage {

      /// <summary>
      /// The serialization code never reads these FieldNumber constants; it uses literal tags equal
      /// to (field number &lt;&lt; 3) | wire type. Changing a number here therefore changes nothing
      /// unless every matching tag in WriteTo, MergeFrom and the codecs is changed with it. Level's
      /// tag is 1 &lt;&lt; 3 | 0 = 8.
      /// </summary>
      public const int LevelFieldNumber = 1;
      private int level_;

      /// <summary>
      /// Tag 2 &lt;&lt; 3 | 0 = 16, a varint.
      /// </summary>
      public const int ExpFieldNumber = 2;
      private int exp_;

      /// <summary>
      /// Tag 10 &lt;&lt; 3 = 80. Fields 1 to 15 all give tags below 128, so their tag takes one
      /// byte, which is why CalculateSize adds 1 for them.
      /// </summary>
      public const int CharacterIDFieldNumber = 10;
      private int characterID_;
      /// <summary>
      ///拥有的角色， kv = <characterID, ST_CHARACTER_ITEM>
      /// </summary>
      public const int CharacterItemMapFieldNumber = 11;
      /// <summary>
      /// Field 11 travels as repeated entry sub-messages, each tagged 90 (11 &lt;&lt; 3 | 2) and
      /// holding an int key and an ST_CHARACTER_ITEM value. The field is readonly and initialised
      /// here, so CharacterItemMap never returns null.
      /// </summary>
      private readonly pbc::MapField<int, global::Protocol.ST_CHARACTER_ITEM> characterItemMap_ = new pbc::MapField<int, global::Protocol.ST_CHARACTER_ITEM>();

      /// <summary>
      ///头像
      /// </summary>
      public const int CharacterHeadIconIDFieldNumber = 20;
      /// <summary>
      /// Field 20 is the first whose tag needs two bytes: 20 &lt;&lt; 3 = 160 is at least 128, so
      /// the varint bytes are 160 &amp; 127 | 128 = 160 and 160 &gt;&gt; 7 = 1, the pair WriteTo
      /// passes to WriteRawTag.
      /// </summary>
      private int characterHeadIconID_;
      public const int CharacterHeadIconListFieldNumber = 21;
      /// <summary>
      /// Field 21 uses codec tag 170 (21 &lt;&lt; 3 | 2), so the whole list is written as one
      /// packed, length-delimited block. MergeFrom also accepts tag 168 for elements that arrive
      /// one by one.
      /// </summary>
      private readonly pbc::RepeatedField<int> characterHeadIconList_ = new pbc::RepeatedField<int>();

      /// <summary>
      ///头像框
      /// </summary>
      public const int CharacterFrameIDFieldNumber = 30;
      /// <summary>
      /// Tag 30 &lt;&lt; 3 = 240, written as 240 | 128 &amp; 255 = 240 and 240 &gt;&gt; 7 = 1.
      /// </summary>
      private int characterFrameID_;
      public const int CharacterFrameListFieldNumber = 31;
      /// <summary>
      /// Packed under tag 250; unpacked elements arrive under tag 248.
      /// </summary>
      private readonly pbc::RepeatedField<int> characterFrameList_ = new pbc::RepeatedField<int>();

      /// <summary>
      ///对战界面皮肤
      /// </summary>
      public const int BattleFieldSkinIDFieldNumber = 40;
      /// <summary>
      /// Tag 320: the low seven bits are 64, plus the continuation bit gives 192, and 320 &gt;&gt;
      /// 7 = 2, hence bytes 192, 2.
      /// </summary>
      private int battleFieldSkinID_;
      public const int BattleFieldSkinListFieldNumber = 41;
      /// <summary>
      /// Packed under tag 330, with 328 accepted for unpacked elements.
      /// </summary>
      private readonly pbc::RepeatedField<int> battleFieldSkinList_ = new pbc::RepeatedField<int>();

      /// <summary>
      ///主要场景界面皮肤  
      /// </summary>
      public const int MainSceneSkinIDFieldNumber = 42;
      /// <summary>
      /// Tag 336 is written as 208, 2 (80 + 128, then 336 &gt;&gt; 7).
      /// </summary>
      private int mainSceneSkinID_;
      public const int MainSceneSkinListFieldNumber = 43;
      /// <summary>
      /// Packed under tag 346, with 344 accepted for unpacked elements.
      /// </summary>
      private readonly pbc::RepeatedField<int> mainSceneSkinList_ = new pbc::RepeatedField<int>();

      /// <summary>
      ///游戏设置
      /// </summary>
      public const int UserSettingFieldNumber = 50;
      /// <summary>
      /// Sub-message field 50, null until assigned or read. Its tag 402 (50 &lt;&lt; 3 | 2) is
      /// written as 146, 3.
      /// </summary>
      private global::Protocol.ST_USER_SETTING userSetting_;

      /// <summary>
      ///技能伤害ID生成器
      /// </summary>
      public const int SkillLogicIDGeneraterFieldNumber = 51;
      /// <summary>
      /// Int64 field 51 with tag 408, written as 152, 3. WriteTo compares it with 0L, so a counter
      /// of zero is not sent at all.
      /// </summary>
      private long skillLogicIDGenerater_;

      public const int SkillItemMapFieldNumber = 52;
      /// <summary>
      /// Map with long keys (key codec ForInt64(8)) and entry tag 418.
      /// </summary>
      private readonly pbc::MapField<long, global::Protocol.ST_ROLE_SKILL_ITEM> skillItemMap_ = new pbc::MapField<long, global::Protocol.ST_ROLE_SKILL_ITEM>();

      /// <summary>
      ///虚拟资产
      /// </summary>
      public const int AssetItemMapFieldNumber = 53;
      /// <summary>
      /// Map of int keys to plain long values. The value codec is ForInt64(16), a varint at field 2
      /// of each entry rather than a nested message.
      /// </summary>
      private readonly pbc::MapField<int, long> assetItemMap_ = new pbc::MapField<int, long>();

      /// <summary>
      ///邮件系统
      /// </summary>
      public const int EmailItemListFieldNumber = 54;
      /// <summary>
      /// Repeated messages under tag 434. Message lists are never packed, so each element carries
      /// its own tag and length.
      /// </summary>
      private readonly pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM> emailItemList_ = new pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM>();

      /// <summary>
      ///关系系统
      /// </summary>
      public const int RelationShipItemMapFieldNumber = 55;
      /// <summary>
      /// Long-keyed map with entry tag 442.
      /// </summary>
      private readonly pbc::MapField<long, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM> relationShipItemMap_ = new pbc::MapField<long, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM>();

      /// <summary>
      ///卡池系统
      /// </summary>
      public const int LotterySkillItemMapFieldNumber = 60;
      /// <summary>
      /// Field 60, entry tag 482.
      /// </summary>
      private readonly pbc::MapField<int, global::Protocol.ST_LOTTERY_SKILL_ITEM> lotterySkillItemMap_ = new pbc::MapField<int, global::Protocol.ST_LOTTERY_SKILL_ITEM>();

      /// <summary>
      ///任务系统
      /// </summary>
      public const int DailyTaskInfoFieldNumber = 61;
      /// <summary>
      /// Sub-message field 61 with tag 490, written as 234, 3.
      /// </summary>
      private global::Protocol.ST_DAILY_TASK_INFO dailyTaskInfo_;
      public const int TodayAccumulateLoginTimeFieldNumber = 62;
      /// <summary>
      /// Field 62 with tag 496, written as 240, 3.
      /// </summary>
      private int todayAccumulateLoginTime_;
      public const int RoleTaskItemListFieldNumber = 63;
      /// <summary>
      /// Repeated messages under tag 506.
      /// </summary>
      private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_TASK_ITEM> roleTaskItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_TASK_ITEM>();

      /// <summary>
      ///登录系统
      /// </summary>
      public const int LoginDateListFieldNumber = 70;
      /// <summary>
      /// Packed ints under tag 562, with 560 accepted for unpacked elements.
      /// </summary>
      private readonly pbc::RepeatedField<int> loginDateList_ = new pbc::RepeatedField<int>();

      /// <summary>
      ///新手引导
      /// </summary>
      public const int GuideListFieldNumber = 71;
      /// <summary>
      /// Repeated messages under tag 570.
      /// </summary>
      private readonly pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM> guideList_ = new pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM>();

      public const int RoleAchievementItemDictFieldNumber = 72;
      /// <summary>
      /// Int-keyed map with entry tag 578.
      /// </summary>
      private readonly pbc::MapField<int, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM> roleAchievementItemDict_ = new pbc::MapField<int, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM>();

      public const int CareerInfoFieldNumber = 73;
      /// <summary>
      /// Sub-message field 73 with tag 586, written as 202, 4.
      /// </summary>
      private global::Protocol.ST_CAREER_INFO careerInfo_;
      public const int ShowAchieveListFieldNumber = 74;
      /// <summary>
      /// Packed ints under tag 594, with 592 accepted for unpacked elements.
      /// </summary>
      private readonly pbc::RepeatedField<int> showAchieveList_ = new pbc::RepeatedField<int>();

      public const int AccumulateLoginTimeFieldNumber = 75;
      /// <summary>
      /// Tag 600 is written as 216, 4 (600 - 512 = 88, plus 128).
      /// </summary>
      private int accumulateLoginTime_;
      /// <summary>
      ///匹配系统
      /// </summary>
      public const int ScoreRaceRankScoreFieldNumber = 80;
      /// <summary>
      /// Tag 640 is exactly 5 × 128, so the low seven bits are 0 and the first byte is only the
      /// continuation bit: 128, 5.
      /// </summary>
      private int scoreRaceRankScore_;
      public const int ScoreRaceEloScroeFieldNumber = 81;
      /// <summary>
      /// Tag 648 is written as 136, 5.
      /// </summary>
      private int scoreRaceEloScroe_;
      public const int ScoreRaceRecordItemListFieldNumber = 82;
      /// <summary>
      /// This list and the next hold the same item type but use separate tags (658 and 666), so
      /// their entries never mix when read back.
      /// </summary>
      private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> scoreRaceRecordItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM>();

      /// <summary>
      ///娱乐赛系统
      /// </summary>
      public const int RecreationRecordItemListFieldNumber = 83;
      private readonly pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> recreationRecordItemList_ = new pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM>();

      public const int JiangHuInfoFieldNumber = 90;
      /// <summary>
      /// Sub-message field 90 with tag 722, written as 210, 5.
      /// </summary>
      private global::Protocol.ST_ROLE_DETAILED_DATA_JIANGHU_INFO jiangHuInfo_;
      public const int JiangHuSeasonIndexFieldNumber = 91;
      /// <summary>
      /// Tag 728 is written as 216, 5.
      /// </summary>
      private int jiangHuSeasonIndex_;
      public const int JiangHuSeasonStartTickTimeFieldNumber = 92;
      /// <summary>
      /// Tag 736 is written as 224, 5. This is an int32, so a negative value still costs ten bytes
      /// on the wire.
      /// </summary>
      private int jiangHuSeasonStartTickTime_;
      public const int SeasonTaskInfoFieldNumber = 93;
      /// <summary>
      /// Tag 746 is written as 234, 5.
      /// </summary>
      private global::Protocol.ST_SEASON_TASK_INFO seasonTaskInfo_;
      public const int SeasonPassPermitInfoFieldNumber = 94;
      /// <summary>
      /// Tag 754 is written as 242, 5.
      /// </summary>
      private global::Protocol.ST_SEASON_PASSPERMIT_INFO seasonPassPermitInfo_;
      public const int PartyInfoFieldNumber = 100;
      /// <summary>
      /// Field 100 with tag 802: 802 - 768 = 34, plus 128 gives 162, and 802 &gt;&gt; 7 = 6.
      /// </summary>
      private global::Protocol.ST_ROLE_DETAILED_DATA_PARTY_INFO partyInfo_;
      public const int UnLockBiographiesListFieldNumber = 110;
      /// <summary>
      /// Packed under tag 882, with 880 accepted for unpacked elements.
      /// </summary>
      private readonly pbc::RepeatedField<int> unLockBiographiesList_ = new pbc::RepeatedField<int>();

      public const int RechargeRecordListFieldNumber = 120;
      /// <summary>
      /// Repeated messages under tag 962, the highest tag in this message.
      /// </summary>
      private readonly pbc::RepeatedField<global::Protocol.ST_PAY_RECEIPT> rechargeRecordList_ = new pbc::RepeatedField<global::Protocol.ST_PAY_RECEIPT>();

      /// <summary>
      /// The shared parser calls the factory in _parser for each parse, so every parsed message
      /// starts with empty collections and null sub-messages before MergeFrom fills it.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public static pb::MessageParser<ST_ROLE_DETAILED_DATA> Parser { get { return _parser; } }

      /// <summary>
      /// The setter stores any value, including 0. A value of 0 makes WriteTo omit the field, and a
      /// reader then sees the default 0 again.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Level {
          get { return level_; }
          set {
              level_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int Exp {
          get { return exp_; }
          set {
              exp_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CharacterID {
          get { return characterID_; }
          set {
              characterID_ = value;
          }
      }

      /// <summary>
      /// Getter only: callers add and remove entries on the returned instance, which stays the same
      /// object for the life of this message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, global::Protocol.ST_CHARACTER_ITEM> CharacterItemMap {
          get { return characterItemMap_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CharacterHeadIconID {
          get { return characterHeadIconID_; }
          set {
              characterHeadIconID_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> CharacterHeadIconList {
          get { return characterHeadIconList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CharacterFrameID {
          get { return characterFrameID_; }
          set {
              characterFrameID_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> CharacterFrameList {
          get { return characterFrameList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int BattleFieldSkinID {
          get { return battleFieldSkinID_; }
          set {
              battleFieldSkinID_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> BattleFieldSkinList {
          get { return battleFieldSkinList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int MainSceneSkinID {
          get { return mainSceneSkinID_; }
          set {
              mainSceneSkinID_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> MainSceneSkinList {
          get { return mainSceneSkinList_; }
      }

      /// <summary>
      /// Assignment stores the reference and accepts null. Null makes WriteTo skip field 50, and a
      /// later MergeFrom merges into whichever instance is stored here, so an object shared with
      /// another owner is changed too.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_USER_SETTING UserSetting {
          get { return userSetting_; }
          set {
              userSetting_ = value;
          }
      }

      /// <summary>
      /// A long, so CalculateSize uses ComputeInt64Size and WriteTo uses WriteInt64 for it. A
      /// negative value takes ten bytes.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public long SkillLogicIDGenerater {
          get { return skillLogicIDGenerater_; }
          set {
              skillLogicIDGenerater_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<long, global::Protocol.ST_ROLE_SKILL_ITEM> SkillItemMap {
          get { return skillItemMap_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, long> AssetItemMap {
          get { return assetItemMap_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_EMAIL_ITEM> EmailItemList {
          get { return emailItemList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<long, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM> RelationShipItemMap {
          get { return relationShipItemMap_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, global::Protocol.ST_LOTTERY_SKILL_ITEM> LotterySkillItemMap {
          get { return lotterySkillItemMap_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_DAILY_TASK_INFO DailyTaskInfo {
          get { return dailyTaskInfo_; }
          set {
              dailyTaskInfo_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int TodayAccumulateLoginTime {
          get { return todayAccumulateLoginTime_; }
          set {
              todayAccumulateLoginTime_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_ROLE_TASK_ITEM> RoleTaskItemList {
          get { return roleTaskItemList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> LoginDateList {
          get { return loginDateList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_GUIDE_ITEM> GuideList {
          get { return guideList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::MapField<int, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM> RoleAchievementItemDict {
          get { return roleAchievementItemDict_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_CAREER_INFO CareerInfo {
          get { return careerInfo_; }
          set {
              careerInfo_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> ShowAchieveList {
          get { return showAchieveList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int AccumulateLoginTime {
          get { return accumulateLoginTime_; }
          set {
              accumulateLoginTime_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int ScoreRaceRankScore {
          get { return scoreRaceRankScore_; }
          set {
              scoreRaceRankScore_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int ScoreRaceEloScroe {
          get { return scoreRaceEloScroe_; }
          set {
              scoreRaceEloScroe_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> ScoreRaceRecordItemList {
          get { return scoreRaceRecordItemList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> RecreationRecordItemList {
          get { return recreationRecordItemList_; }
      }

      /// <summary>
      ///江湖历练匹配系统
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_ROLE_DETAILED_DATA_JIANGHU_INFO JiangHuInfo {
          get { return jiangHuInfo_; }
          set {
              jiangHuInfo_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int JiangHuSeasonIndex {
          get { return jiangHuSeasonIndex_; }
          set {
              jiangHuSeasonIndex_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int JiangHuSeasonStartTickTime {
          get { return jiangHuSeasonStartTickTime_; }
          set {
              jiangHuSeasonStartTickTime_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_SEASON_TASK_INFO SeasonTaskInfo {
          get { return seasonTaskInfo_; }
          set {
              seasonTaskInfo_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_SEASON_PASSPERMIT_INFO SeasonPassPermitInfo {
          get { return seasonPassPermitInfo_; }
          set {
              seasonPassPermitInfo_ = value;
          }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Protocol.ST_ROLE_DETAILED_DATA_PARTY_INFO PartyInfo {
          get { return partyInfo_; }
          set {
              partyInfo_ = value;
          }
      }

      /// <summary>
      ///  其他
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<int> UnLockBiographiesList {
          get { return unLockBiographiesList_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public pbc::RepeatedField<global::Protocol.ST_PAY_RECEIPT> RechargeRecordList {
          get { return rechargeRecordList_; }
      }

      /// <summary>
      /// Writes only this message's fields, with no length prefix of its own; an enclosing
      /// WriteMessage adds that from CalculateSize. Any field added here must be added to
      /// CalculateSize in the same way, or the prefix will not match the bytes written.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void WriteTo(pb::CodedOutputStream output) {
        // Zero scalars are skipped, matching the `!= 0` checks in CalculateSize byte for byte.
        if (Level != 0) {
          output.WriteRawTag(8);
          output.WriteInt32(Level);
        }
        if (Exp != 0) {
          output.WriteRawTag(16);
          output.WriteInt32(Exp);
        }
        if (CharacterID != 0) {
          output.WriteRawTag(80);
          output.WriteInt32(CharacterID);
        }
        // Maps and lists are handed to their codecs without a check; an empty collection writes
        // nothing.
        characterItemMap_.WriteTo(output, _map_characterItemMap_codec);
        if (CharacterHeadIconID != 0) {
          // The two-byte varint form of tag 160, worked out at the field declaration.
          output.WriteRawTag(160, 1);
          output.WriteInt32(CharacterHeadIconID);
        }
        // The codec's tag 170 has wire type 2, so this writes one tag, one length and then all the
        // values back to back.
        characterHeadIconList_.WriteTo(output, _repeated_characterHeadIconList_codec);
        if (CharacterFrameID != 0) {
          output.WriteRawTag(240, 1);
          output.WriteInt32(CharacterFrameID);
        }
        characterFrameList_.WriteTo(output, _repeated_characterFrameList_codec);
        if (BattleFieldSkinID != 0) {
          output.WriteRawTag(192, 2);
          output.WriteInt32(BattleFieldSkinID);
        }
        battleFieldSkinList_.WriteTo(output, _repeated_battleFieldSkinList_codec);
        if (MainSceneSkinID != 0) {
          output.WriteRawTag(208, 2);
          output.WriteInt32(MainSceneSkinID);
        }
        mainSceneSkinList_.WriteTo(output, _repeated_mainSceneSkinList_codec);
        // Tests the backing field rather than the property; both hold the same reference here.
        if (userSetting_ != null) {
          output.WriteRawTag(146, 3);
          // WriteMessage writes the nested size as a varint and then the nested bytes.
          output.WriteMessage(UserSetting);
        }
        if (SkillLogicIDGenerater != 0L) {
          output.WriteRawTag(152, 3);
          output.WriteInt64(SkillLogicIDGenerater);
        }
        skillItemMap_.WriteTo(output, _map_skillItemMap_codec);
        assetItemMap_.WriteTo(output, _map_assetItemMap_codec);
        emailItemList_.WriteTo(output, _repeated_emailItemList_codec);
        relationShipItemMap_.WriteTo(output, _map_relationShipItemMap_codec);
        lotterySkillItemMap_.WriteTo(output, _map_lotterySkillItemMap_codec);
        if (dailyTaskInfo_ != null) {
          output.WriteRawTag(234, 3);
          output.WriteMessage(DailyTaskInfo);
        }
        if (TodayAccumulateLoginTime != 0) {
          output.WriteRawTag(240, 3);
          output.WriteInt32(TodayAccumulateLoginTime);
        }
        roleTaskItemList_.WriteTo(output, _repeated_roleTaskItemList_codec);
        loginDateList_.WriteTo(output, _repeated_loginDateList_codec);
        guideList_.WriteTo(output, _repeated_guideList_codec);
        roleAchievementItemDict_.WriteTo(output, _map_roleAchievementItemDict_codec);
        if (careerInfo_ != null) {
          output.WriteRawTag(202, 4);
          output.WriteMessage(CareerInfo);
        }
        showAchieveList_.WriteTo(output, _repeated_showAchieveList_codec);
        if (AccumulateLoginTime != 0) {
          output.WriteRawTag(216, 4);
          output.WriteInt32(AccumulateLoginTime);
        }
        if (ScoreRaceRankScore != 0) {
          output.WriteRawTag(128, 5);
          output.WriteInt32(ScoreRaceRankScore);
        }
        if (ScoreRaceEloScroe != 0) {
          output.WriteRawTag(136, 5);
          output.WriteInt32(ScoreRaceEloScroe);
        }
        scoreRaceRecordItemList_.WriteTo(output, _repeated_scoreRaceRecordItemList_codec);
        recreationRecordItemList_.WriteTo(output, _repeated_recreationRecordItemList_codec);
        if (jiangHuInfo_ != null) {
          output.WriteRawTag(210, 5);
          output.WriteMessage(JiangHuInfo);
        }
        if (JiangHuSeasonIndex != 0) {
          output.WriteRawTag(216, 5);
          output.WriteInt32(JiangHuSeasonIndex);
        }
        if (JiangHuSeasonStartTickTime != 0) {
          output.WriteRawTag(224, 5);
          output.WriteInt32(JiangHuSeasonStartTickTime);
        }
        if (seasonTaskInfo_ != null) {
          output.WriteRawTag(234, 5);
          output.WriteMessage(SeasonTaskInfo);
        }
        if (seasonPassPermitInfo_ != null) {
          output.WriteRawTag(242, 5);
          output.WriteMessage(SeasonPassPermitInfo);
        }
        if (partyInfo_ != null) {
          output.WriteRawTag(162, 6);
          output.WriteMessage(PartyInfo);
        }
        unLockBiographiesList_.WriteTo(output, _repeated_unLockBiographiesList_codec);
        rechargeRecordList_.WriteTo(output, _repeated_rechargeRecordList_codec);
      }

      /// <summary>
      /// Mirrors WriteTo branch for branch. The tag cost is 1 for fields 1 to 15 and 2 for the
      /// higher fields used here. For example, Level = 300 gives 1 + 2 = 3 bytes, because 300 needs
      /// two varint bytes, while Level = -1 gives 1 + 10 = 11.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int CalculateSize() {
        int size = 0;
        if (Level != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Level);
        }
        if (Exp != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exp);
        }
        if (CharacterID != 0) {
          size += 1 + pb::CodedOutputStream.ComputeInt32Size(CharacterID);
        }
        // The map codec's size includes every entry's own tag, length prefix, key and value.
        size += characterItemMap_.CalculateSize(_map_characterItemMap_codec);
        if (CharacterHeadIconID != 0) {
          // Two bytes for the tag because the field number is above 15.
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(CharacterHeadIconID);
        }
        size += characterHeadIconList_.CalculateSize(_repeated_characterHeadIconList_codec);
        if (CharacterFrameID != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(CharacterFrameID);
        }
        size += characterFrameList_.CalculateSize(_repeated_characterFrameList_codec);
        if (BattleFieldSkinID != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(BattleFieldSkinID);
        }
        size += battleFieldSkinList_.CalculateSize(_repeated_battleFieldSkinList_codec);
        if (MainSceneSkinID != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(MainSceneSkinID);
        }
        size += mainSceneSkinList_.CalculateSize(_repeated_mainSceneSkinList_codec);
        if (userSetting_ != null) {
          // ComputeMessageSize already includes the nested length prefix, so a 5-byte UserSetting
          // costs 2 + 1 + 5 = 8.
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(UserSetting);
        }
        if (SkillLogicIDGenerater != 0L) {
          // Must test 0L just as WriteTo does, or the size and the written bytes disagree.
          size += 2 + pb::CodedOutputStream.ComputeInt64Size(SkillLogicIDGenerater);
        }
        size += skillItemMap_.CalculateSize(_map_skillItemMap_codec);
        size += assetItemMap_.CalculateSize(_map_assetItemMap_codec);
        size += emailItemList_.CalculateSize(_repeated_emailItemList_codec);
        size += relationShipItemMap_.CalculateSize(_map_relationShipItemMap_codec);
        size += lotterySkillItemMap_.CalculateSize(_map_lotterySkillItemMap_codec);
        if (dailyTaskInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(DailyTaskInfo);
        }
        if (TodayAccumulateLoginTime != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(TodayAccumulateLoginTime);
        }
        size += roleTaskItemList_.CalculateSize(_repeated_roleTaskItemList_codec);
        size += loginDateList_.CalculateSize(_repeated_loginDateList_codec);
        size += guideList_.CalculateSize(_repeated_guideList_codec);
        // The size of an empty map or list comes out as 0, matching WriteTo writing nothing for
        // it.
        size += roleAchievementItemDict_.CalculateSize(_map_roleAchievementItemDict_codec);
        if (careerInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(CareerInfo);
        }
        size += showAchieveList_.CalculateSize(_repeated_showAchieveList_codec);
        if (AccumulateLoginTime != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(AccumulateLoginTime);
        }
        if (ScoreRaceRankScore != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceRankScore);
        }
        if (ScoreRaceEloScroe != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(ScoreRaceEloScroe);
        }
        size += scoreRaceRecordItemList_.CalculateSize(_repeated_scoreRaceRecordItemList_codec);
        size += recreationRecordItemList_.CalculateSize(_repeated_recreationRecordItemList_codec);
        if (jiangHuInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(JiangHuInfo);
        }
        if (JiangHuSeasonIndex != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(JiangHuSeasonIndex);
        }
        if (JiangHuSeasonStartTickTime != 0) {
          size += 2 + pb::CodedOutputStream.ComputeInt32Size(JiangHuSeasonStartTickTime);
        }
        if (seasonTaskInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(SeasonTaskInfo);
        }
        if (seasonPassPermitInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(SeasonPassPermitInfo);
        }
        if (partyInfo_ != null) {
          size += 2 + pb::CodedOutputStream.ComputeMessageSize(PartyInfo);
        }
        size += unLockBiographiesList_.CalculateSize(_repeated_unLockBiographiesList_codec);
        size += rechargeRecordList_.CalculateSize(_repeated_rechargeRecordList_codec);
        // Nothing is cached, so each call walks every field and nested message again. A writer
        // that calls this once per nested level repeats that walk.
        return size;
      }

      /// <summary>
      /// Adds input to the current state and clears nothing first. Scalars are overwritten only
      /// when their tag appears, lists are appended to, maps take the read entries, and existing
      /// sub-messages are merged into rather than replaced.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, or at the end of the current limit when this
        // message is nested, which ends the loop.
        while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
            default:
                // Fields this class has no case for are skipped and not kept, so reading and then
                // writing again through this class drops them.
                input.SkipLastField();
                break;
            // Each case label is the full tag, so the same field number with an unexpected wire
            // type falls to default and is skipped.
            case 8: {
            Level = input.ReadInt32();
            break;
          }
            case 16: {
            Exp = input.ReadInt32();
            break;
          }
            case 80: {
            CharacterID = input.ReadInt32();
            break;
          }
            case 90: {
            // Reads this entry and any directly following entries with the same tag.
            characterItemMap_.AddEntriesFrom(input, _map_characterItemMap_codec);
            break;
          }
            case 160: {
            CharacterHeadIconID = input.ReadInt32();
            break;
          }
            // 168 is an unpacked element and 170 a packed block; the codec handles both, so data
            // from either writer style reads back the same.
            case 168:
            case 170: {
            characterHeadIconList_.AddEntriesFrom(input, _repeated_characterHeadIconList_codec);
            break;
          }
            case 240: {
            CharacterFrameID = input.ReadInt32();
            break;
          }
            case 248:
            case 250: {
            characterFrameList_.AddEntriesFrom(input, _repeated_characterFrameList_codec);
            break;
          }
            case 320: {
            BattleFieldSkinID = input.ReadInt32();
            break;
          }
            case 328:
            case 330: {
            battleFieldSkinList_.AddEntriesFrom(input, _repeated_battleFieldSkinList_codec);
            break;
          }
            case 336: {
            MainSceneSkinID = input.ReadInt32();
            break;
          }
            case 344:
            case 346: {
            mainSceneSkinList_.AddEntriesFrom(input, _repeated_mainSceneSkinList_codec);
            break;
          }
            // The sub-message is created lazily and then merged, so several occurrences of field
            // 50 in one input combine into one object.
            case 402: {
            if (userSetting_ == null) {
              userSetting_ = new global::Protocol.ST_USER_SETTING();
            }
            input.ReadMessage(userSetting_);
            break;
          }
            case 408: {
            // Reads a full 64-bit varint to match WriteInt64 in WriteTo.
            SkillLogicIDGenerater = input.ReadInt64();
            break;
          }
            case 418: {
            skillItemMap_.AddEntriesFrom(input, _map_skillItemMap_codec);
            break;
          }
            case 426: {
            assetItemMap_.AddEntriesFrom(input, _map_assetItemMap_codec);
            break;
          }
            case 434: {
            emailItemList_.AddEntriesFrom(input, _repeated_emailItemList_codec);
            break;
          }
            case 442: {
            relationShipItemMap_.AddEntriesFrom(input, _map_relationShipItemMap_codec);
            break;
          }
            case 482: {
            lotterySkillItemMap_.AddEntriesFrom(input, _map_lotterySkillItemMap_codec);
            break;
          }
            case 490: {
            if (dailyTaskInfo_ == null) {
              dailyTaskInfo_ = new global::Protocol.ST_DAILY_TASK_INFO();
            }
            input.ReadMessage(dailyTaskInfo_);
            break;
          }
            case 496: {
            TodayAccumulateLoginTime = input.ReadInt32();
            break;
          }
            case 506: {
            roleTaskItemList_.AddEntriesFrom(input, _repeated_roleTaskItemList_codec);
            break;
          }
            // Same packed and unpacked pair as the other int lists: 560 for one element, 562 for a
            // block.
            case 560:
            case 562: {
            loginDateList_.AddEntriesFrom(input, _repeated_loginDateList_codec);
            break;
          }
            case 570: {
            guideList_.AddEntriesFrom(input, _repeated_guideList_codec);
            break;
          }
            case 578: {
            roleAchievementItemDict_.AddEntriesFrom(input, _map_roleAchievementItemDict_codec);
            break;
          }
            case 586: {
            if (careerInfo_ == null) {
              careerInfo_ = new global::Protocol.ST_CAREER_INFO();
            }
            input.ReadMessage(careerInfo_);
            break;
          }
            // The order of the two labels does not matter; both route to the same codec.
            case 594:
            case 592: {
            showAchieveList_.AddEntriesFrom(input, _repeated_showAchieveList_codec);
            break;
          }
            case 600: {
            AccumulateLoginTime = input.ReadInt32();
            break;
          }
            case 640: {
            ScoreRaceRankScore = input.ReadInt32();
            break;
          }
            case 648: {
            ScoreRaceEloScroe = input.ReadInt32();
            break;
          }
            case 658: {
            scoreRaceRecordItemList_.AddEntriesFrom(input, _repeated_scoreRaceRecordItemList_codec);
            break;
          }
            case 666: {
            recreationRecordItemList_.AddEntriesFrom(input, _repeated_recreationRecordItemList_codec);
            break;
          }
            // Field 90 has the same lazy-create-then-merge rule as the other sub-messages.
            case 722: {
            if (jiangHuInfo_ == null) {
              jiangHuInfo_ = new global::Protocol.ST_ROLE_DETAILED_DATA_JIANGHU_INFO();
            }
            input.ReadMessage(jiangHuInfo_);
            break;
          }
            case 728: {
            JiangHuSeasonIndex = input.ReadInt32();
            break;
          }
            case 736: {
            JiangHuSeasonStartTickTime = input.ReadInt32();
            break;
          }
            case 746: {
            if (seasonTaskInfo_ == null) {
              seasonTaskInfo_ = new global::Protocol.ST_SEASON_TASK_INFO();
            }
            input.ReadMessage(seasonTaskInfo_);
            break;
          }
            case 754: {
            if (seasonPassPermitInfo_ == null) {
              seasonPassPermitInfo_ = new global::Protocol.ST_SEASON_PASSPERMIT_INFO();
            }
            input.ReadMessage(seasonPassPermitInfo_);
            break;
          }
            // Tag 802 belongs to field 100.
            case 802: {
            if (partyInfo_ == null) {
              partyInfo_ = new global::Protocol.ST_ROLE_DETAILED_DATA_PARTY_INFO();
            }
            input.ReadMessage(partyInfo_);
            break;
          }
            // Tag 880 is an unpacked element and 882 a packed block.
            case 882:
            case 880: {
            unLockBiographiesList_.AddEntriesFrom(input, _repeated_unLockBiographiesList_codec);
            break;
          }
            // Tag 962 belongs to field 120, the last case.
            case 962: {
            rechargeRecordList_.AddEntriesFrom(input, _repeated_rechargeRecordList_codec);
            break;
          }
        }
        }
      }

        /// <summary>
        /// The factory lambda makes a new instance for each parse, so parsed messages share no
        /// collections.
        /// </summary>
        private static readonly pb::MessageParser<ST_ROLE_DETAILED_DATA> _parser = new pb::MessageParser<ST_ROLE_DETAILED_DATA>(() => new ST_ROLE_DETAILED_DATA());
        /// <summary>
        /// Each map entry is itself a small message: the key is field 1 (tag 8, varint), the value
        /// is field 2 (tag 18, length-delimited), and entries sit under tag 90. The same key and
        /// value tags are used by every map codec below.
        /// </summary>
        private static readonly pbc::MapField<int, global::Protocol.ST_CHARACTER_ITEM>.Codec _map_characterItemMap_codec
            = new pbc::MapField<int, global::Protocol.ST_CHARACTER_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_CHARACTER_ITEM.Parser), 90);
        /// <summary>
        /// Tag 170 has wire type 2, which makes WriteTo pack this int list; the same holds for the
        /// codecs tagged 250, 330, 346, 562, 594 and 882.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_characterHeadIconList_codec
            = pb::FieldCodec.ForInt32(170);
        private static readonly pb::FieldCodec<int> _repeated_characterFrameList_codec
            = pb::FieldCodec.ForInt32(250);
        private static readonly pb::FieldCodec<int> _repeated_battleFieldSkinList_codec
            = pb::FieldCodec.ForInt32(330);
        private static readonly pb::FieldCodec<int> _repeated_mainSceneSkinList_codec
            = pb::FieldCodec.ForInt32(346);
        /// <summary>
        /// Keys use ForInt64(8), so they are read and written as 64-bit varints.
        /// </summary>
        private static readonly pbc::MapField<long, global::Protocol.ST_ROLE_SKILL_ITEM>.Codec _map_skillItemMap_codec
            = new pbc::MapField<long, global::Protocol.ST_ROLE_SKILL_ITEM>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_SKILL_ITEM.Parser), 418);
        /// <summary>
        /// The value is ForInt64(16): field 2 with wire type 0, a plain varint instead of a nested
        /// message.
        /// </summary>
        private static readonly pbc::MapField<int, long>.Codec _map_assetItemMap_codec
            = new pbc::MapField<int, long>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForInt64(16), 426);
        /// <summary>
        /// Message codecs are never packed: each element is written as tag 434, its length and its
        /// bytes.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_EMAIL_ITEM> _repeated_emailItemList_codec
            = pb::FieldCodec.ForMessage(434, global::Protocol.ST_EMAIL_ITEM.Parser);
        private static readonly pbc::MapField<long, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM>.Codec _map_relationShipItemMap_codec
            = new pbc::MapField<long, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM>.Codec(pb::FieldCodec.ForInt64(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_RELATIONSHIP_ITEM.Parser), 442);
        private static readonly pbc::MapField<int, global::Protocol.ST_LOTTERY_SKILL_ITEM>.Codec _map_lotterySkillItemMap_codec
            = new pbc::MapField<int, global::Protocol.ST_LOTTERY_SKILL_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_LOTTERY_SKILL_ITEM.Parser), 482);
        private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_TASK_ITEM> _repeated_roleTaskItemList_codec
            = pb::FieldCodec.ForMessage(506, global::Protocol.ST_ROLE_TASK_ITEM.Parser);
        private static readonly pb::FieldCodec<int> _repeated_loginDateList_codec
            = pb::FieldCodec.ForInt32(562);
        private static readonly pb::FieldCodec<global::Protocol.ST_GUIDE_ITEM> _repeated_guideList_codec
            = pb::FieldCodec.ForMessage(570, global::Protocol.ST_GUIDE_ITEM.Parser);
        private static readonly pbc::MapField<int, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM>.Codec _map_roleAchievementItemDict_codec
            = new pbc::MapField<int, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM>.Codec(pb::FieldCodec.ForInt32(8), pb::FieldCodec.ForMessage(18, global::Protocol.ST_ROLE_ACHIEVEMENT_ITEM.Parser), 578);
        /// <summary>
        /// Writes packed under 594, while MergeFrom also routes 592 here for unpacked input.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_showAchieveList_codec
            = pb::FieldCodec.ForInt32(594);
        private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> _repeated_scoreRaceRecordItemList_codec
            = pb::FieldCodec.ForMessage(658, global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM.Parser);
        private static readonly pb::FieldCodec<global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM> _repeated_recreationRecordItemList_codec
            = pb::FieldCodec.ForMessage(666, global::Protocol.ST_ROLE_FIGHT_RECORD_ITEM.Parser);
        /// <summary>
        /// Writes packed under 882, while MergeFrom also accepts 880.
        /// </summary>
        private static readonly pb::FieldCodec<int> _repeated_unLockBiographiesList_codec
            = pb::FieldCodec.ForInt32(882);
        /// <summary>
        /// Tag 962 = 120 &lt;&lt; 3 | 2; each receipt is length-delimited and parsed with
        /// ST_PAY_RECEIPT.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Protocol.ST_PAY_RECEIPT> _repeated_rechargeRecordList_codec
            = pb::FieldCodec.ForMessage(962, global::Protocol.ST_PAY_RECEIPT.Parser);
    }

}
