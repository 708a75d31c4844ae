/*
 * Numeric codes under the Protocol namespace: account kinds, login and game error codes, server
 * and room states, fight message and role kinds, chat channels, social operations and small
 * category lists. Only enums are declared; some members have explicit values, while others take
 * the previous member's value plus one, so inserting a member mid-list renumbers every implicit
 * member after it.
 */
namespace Protocol
{
    public enum ACCOUNT_TYPE
    {
        AtNone = 0,
        AtUsername = 1, //区分大小写的字母数字
        AtGuest = 2, //匿名账号
        AtPhone = 3, //手机账号,还没实现
        AtSdk = 4, //usyskit账号
        /// <summary>
        /// AtRobot is 99, far from the other values 0 to 4, so new kinds numbered 5 to 98 would not
        /// collide with it.
        /// </summary>
        AtRobot = 99, //机器人
    }

    // 登陆错误码
    public enum LoginError
    {
        LeNone = 0,
        LeUnknown = 1,
        LeUsernameExist = 2, //用户名已存在
        LeUsernameNotFound = 3, //用户名（账号）不存在
        LePasswordWrong = 4, //密码错误
        LeGameServerNotStart = 5, //服务器没有启动
        LeGameServerFull = 6, //服务器人数达上限
        LeOpearRepeat = 7, //操作过于频繁
        LeOpearTimeout = 8, //操作超时
        LeOtherLogin = 9, //账号被其他人登录
    }

    // 游戏错误码
    public enum GameError
    {
        GeNone = 0,
        GeUnknown = 1,
        GeOpearTimeout = 2, //操作超时
        GeOtherLogin = 3,
        GeRoleNameExist = 4,
        /// <summary>
        /// Numbering jumps from 4 to 10 here, so no member holds 5 to 9; note GeOtherLogin is 3
        /// while LeOtherLogin in LoginError is 9.
        /// </summary>
        GeMatchingRepeat = 10,
        GeFightRepeat = 11,
        GeRecordInFight = 12,
        GeRecordMiss = 13,
        GeRoomMiss = 14,
        GeRoomFull = 15,
        GeRoomFighting = 16,
        GeRoomConflict = 17,
        GeFightHadExited = 18,
        GeFightwatchRoleconflict = 19,
        GeFightPreparing = 20,
        GeJianghuRewardNotMatch = 21,
        GeJianghuLordConflict = 22,
    }

    //用户画像阅览类型
    public enum READ_USER_TYPE
    {
        RutNone = 0,
        RutRank,
        RutLogin,
        RutLook,
        RutSearch,
    }

    //服务器状态
    public enum GAME_SERVER_STATE
    {
        GssNone = 0,
        GssFluent,
        GssCrowding,
        GssQueue,
        GssShutdown,
    }

    // 战斗消息
    public enum FIGHT_MESSAGE_TYPE
    {
        /// <summary>
        /// FmyNone has a different prefix from the other members but still holds 0; the message
        /// kinds run 1 to 14 with no gaps.
        /// </summary>
        FmyNone = 0,
        FmtFightStart = 1, //竞技开始
        FmtNextFightState = 2, //战斗进入下一个状态
        FmtUpdateShopList = 3, //商品列表更新,商店进入自动刷新
        FmtEnhanceRoleExp = 4, //增加角色经验
        FmtPaySkillItem = 5, //购买技能
        FmtUpdateSkillPos = 6, //更新技能在装备区的位置
        FmtSellSkill = 7, //出售技能
        FmtSwitchLockShop = 8, //切换锁定商店状态
        FmtSwitchWuxing = 9, //切换五行属性
        FmtUserExitFight = 10, //终止战斗
        FmtUserPauseFight = 11, //暂停当前战斗
        FmtEnterWatchRole = 12, //进入观察角色
        FmtExitWatchRole = 13, //退出观察角色
        FmtFightQuiz = 14, //比赛过程问答
    }

    //战斗角色类型
    public enum FIGHT_ROLE_TYPE
    {
        FrtNone = 0, //无效角色
        FrtFighter = 1, //竞技者
        FrtWatcher = 2, //观察者
        FrtRobot = 3, //野怪角色
        FrtNpc = 4, //NPC角色
        FrtCache = 5, //匹配中的玩家
    }

    //聊天讯息频道
    public enum CHAT_CHANNEL
    {
        CcNone = 0,
        /// <summary>
        /// These channels are implicitly numbered, CcCorss as 1 through CcBattle as 6, so the line
        /// order fixes each code.
        /// </summary>
        CcCorss, //一区传播(跨服大频道)
        CcWorld, //二区传播(逻辑服大频道)
        CcFriend, //好友传播(小频道/反向单点更新群组缓冲数据)
        CcParty, //俱乐部传播(小频道/反向单点更新群组缓冲数据)
        CcTeam, //不定成员(小频道)
        CcBattle, //不定大小
    }

    public enum PRIVATE_CHAT_OPEAR_TYPE
    {
        PcotNone = 0,
        PcotChat = 1, //私聊
        PcotAddFriend = 2, //添加好友
        PcotAgreeFriend = 3, //同意好友
        PcotDelFriend = 4, //删除好友
        PcotRequestTeam = 5, //请求合队
    }

    public enum EMAIL_TYPE
    {
        EtSystem = 0, //系统邮件
        /// <summary>
        /// EtSystem is explicitly 0 and EtFriend implicitly 1; with no None member, a default value
        /// reads as a system mail.
        /// </summary>
        EtFriend, //朋友邮件
    }

    //关系数据类型
    public enum RELATIONSHIP_TYPE
    {
        RtNone = 0,
        RtStranger,
        RtFriend,
    }

    // 平台类型
    public enum PLATFORM_TYPE
    {
        PtNone = 0,
        PtIos,
        PtAndroid,
        PtOther,

        /// <summary>
        /// PtMaxcount follows the platforms and so equals 4, the number of members before it
        /// including PtNone.
        /// </summary>
        PtMaxcount,
    }

    // 房间状态
    public enum ROOM_STATE
    {
        RsNone = 0,
        RsIdle = 1,
        RsMatching = 2,
        RsFighting = 3,
    }

    //引导类型
    public enum USER_GUIDE_TYPE
    {
        UgtNone = 0,
        UgtFirstEnterMainmenu = 1,
        UgtFirstFight = 2,
        UgtFirstChangename = 3,
    }

    public enum BACKSTAGE_CMD
    {
        BcNone = 0,
        BcGetRoleExp,
        BcGetSkillCard,
        BcGetScoreExp,
        BcGetAchievement,
    }

    public enum JIANGHU_FIGHT_REPORT
    {
        JfrNone = 0,
        JfrOccupy,
        JfrChallengediffcult,
        JfrLord,
        JfrAdventure,
    }
}
