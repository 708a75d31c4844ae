/// <summary>
/// Task goal kinds are grouped by hundreds. 1 is login, 11 onward is match fights, 101 onward is
/// skill cards and 201 onward is JiangHu. Param0, Param1 and Param2 in the summaries are per-task
/// parameters whose meaning depends on the member.
/// </summary>
public enum TaskType
{
	/// <summary>
	/// Members after 11 and 101 are numbered implicitly. MatchFight_ComposeStarSkill is 12 and the
	/// group runs to MatchFight_UseTargetSkill at 17. SkillCardLevel is 102 and the group runs to
	/// SkillCardListUnlockGet at 109. Inserting a member in the middle of a group renumbers every
	/// member after it in that group. Members from 201 onward are all given explicit numbers.
	/// </summary>
	None = 0,
	///<summary>登录游戏</summary>
	LoginGame = 1,
	///<summary>开始战斗</summary>
	MatchFight_StartFight = 11,
	///<summary>合成命星技</summary>
	MatchFight_ComposeStarSkill,
	///<summary>使用目标命运技Level（等阶）</summary>
	MatchFight_UseTargetFate_Level,
	///<summary>使用目标命运技FateId（命运技id）</summary>
	MatchFight_UseTargetFate_FateId,
	///<summary>组队战斗</summary>
	MatchFight_TeamFight,
	///<summary>在比武中获得排名                      </summary>
	MatchFight_WinTargetRank,
	///<summary>使用目标技能                              </summary>
	MatchFight_UseTargetSkill,
	///<summary>卡池抽卡（免费）Param0为卡池Id</summary>
	SkillCardDrawLottery = 101,
	///<summary>武学提升等阶（指定武学Param0）</summary>
	SkillCardLevel,
	///<summary>获得武学（指定武学Param0）</summary>
	SkillCardGet,
	///<summary>获得残章（指定武学Param0）</summary>
	SkillCardResolveGet,
	///<summary>残章分解（指定武学Param0，残章还是武学卡）</summary>
	SkillCardResolve,
	///<summary>武学升级（低阶升级，任意等阶武学）</summary>
	SkillCardUpdate,
	///<summary>已解锁某武学Param0</summary>
	SkillCardUnlockGet,
	///<summary>累计获得指定阶数的武学（任意武学，满足这些阶数）Param0等阶（C+=1）、Param1等阶（C+=2）、P2等阶(C+=3）</summary>
	SkillCardStage,
	///<summary>已解锁X个武学（任意武学）Param0数量 </summary>
	SkillCardListUnlockGet,
	///<summary>闯荡时灵气Value</summary>
	JiangHuAura = 201,
	///<summary>首次无阻碍占领faultLevel等阶的据点 </summary>
	JianghuOccupyFirst_Level = 202,
	///<summary>首次无阻碍占领pointId据点 </summary>
	JianghuOccupyFirst_Point = 203,
	///<summary>无阻碍占领faultLevel等阶的据点 </summary>
	JianghuOccupy_Level = 204,
	///<summary>首次困难挑战faultLevel等阶的据点 </summary>
	JianghuChallengeFirst_Level = 205,
	///<summary>首次困难挑战pointId据点 </summary>
	JianghuChallengeFirst_Point = 206,
	///<summary>困难挑战faultLevel等阶的据点 </summary>
	JianghuChallenge_Level = 207,
	///<summary>无阻碍占领pointId据点 </summary>
	JianghuOccupy_Point = 208,
	///<summary>困难挑战pointId据点 </summary>
	JianghuChallenge_Point = 209,
	///<summary>累计使用续命丹 </summary>
	JianghuUseJiTui = 210,
	///<summary>非日常领取势力产物（一次点领取）</summary>
	JianghuLordRewardGetSpeed = 211,
	///<summary>非日常领取势力产物（跳过时间领取）</summary>
	JianghuLordRewardGet = 212,
	///<summary>放弃据点并成功占领势力 </summary>
	JianghuLordGet = 213,
	///<summary>使用攻坚令累计 </summary>
	JianghuBugStrength = 214,
	///<summary>完成江湖际遇（主线或者支线） </summary>
	CompleteJiangHuAdventure = 215,
	///<summary>累计占领亩数 </summary>
	JianghuOccupyScores = 216,
	///<summary>占领据点时，将任务型借鉴武学Work加入TaskCore（带有1的任意武学） </summary>
	JianghuBorrowSkillFight = 217,
	///<summary>累计展示技能数量（占领据点时的展示技能100、连续闯荡时每次300；） </summary>
	JianghuShowJiangHuSkill = 218,
}
