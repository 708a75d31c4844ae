/// <summary>
/// Fixed, code-built table of fight-skill presentation rows keyed by skill ID. Nothing is loaded
/// from a file, so any change to a row means editing the constructor and rebuilding.
/// </summary>
public class Config_FightAnim
{
	#region 单例类

	private static Config_FightAnim m_kInstance;

	public static Config_FightAnim Instance
	{
		get
		{
			// The table is created on first access and then reused for every later lookup. If the
			// constructor throws, for example on a duplicate key, the field stays null and the
			// next access runs the whole constructor again.
			return m_kInstance ?? (m_kInstance = new Config_FightAnim());
		}
	}

	#endregion
	
	/// <summary>
	/// The readonly modifier only pins the dictionary reference; entries can still be added or
	/// removed through this public field, and that changes what every caller of Instance sees.
	/// </summary>
	public readonly System.Collections.Generic.Dictionary<int, Config_FightAnim_Object> m_kAllObject =
		new System.Collections.Generic.Dictionary<int, Config_FightAnim_Object>();

	/// <summary>
	/// The constructor is public, so a separately constructed instance gets its own full copy of
	/// the table, apart from the one behind Instance. Every row is a positional object array, and
	/// each value's meaning comes only from its slot, in the order shown by the trailing comments:
	/// ID, name, portrait, description, icon, passive flag, type, action reference, normal-attack
	/// sound, effects, hit action, hit interval, close-up effect, hit-sound intervals. Inserting or
	/// dropping a slot shifts every later field for every row.
	/// </summary>
	public Config_FightAnim()
	{
		// The dictionary key is repeated as the first array element, and the two must be kept
		// equal by hand. Dictionary.Add throws ArgumentException on a repeated key, which aborts
		// the whole constructor, so a duplicated ID makes the table unusable rather than letting
		// the later row win. This is the only row whose passive flag is 1; every other row has 0.
		m_kAllObject.Add(
			1,
			new Config_FightAnim_Object(new object[]
			{
				1,	// 技能ID
				"青城",	// 技能名称
				"pic_hanzhao_qingcheng",	// 状态立绘
				"11被点穴|11技能伤害↓",	// 技能描述
				"FateIcon_qingcheng",	// 技能icon
				1,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// Every row gives 500 as the hit interval and a single 500 in the hit-sound interval list.
		// Any code reading the list by index beyond 0 will find nothing in the current data.
		m_kAllObject.Add(
			2,
			new Config_FightAnim_Object(new object[]
			{
				2,	// 技能ID
				"逍遥",	// 技能名称
				"pic_hanzhao_xiaoyao",	// 状态立绘
				"00内功伤害提高",	// 技能描述
				"FateIcon_xiaoyao",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3,
			new Config_FightAnim_Object(new object[]
			{
				3,	// 技能ID
				"禅宗",	// 技能名称
				"pic_hanzhao_shaolin",	// 状态立绘
				"00受伤回复",	// 技能描述
				"FateIcon_shaolin",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4,
			new Config_FightAnim_Object(new object[]
			{
				4,	// 技能ID
				"丐帮",	// 技能名称
				"pic_hanzhao_gaibang",	// 状态立绘
				"11招式伤害↓",	// 技能描述
				"FateIcon_gaibang",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5,
			new Config_FightAnim_Object(new object[]
			{
				5,	// 技能ID
				"大理",	// 技能名称
				"pic_hanzhao_dali",	// 状态立绘
				"00受伤回复|00普攻追伤",	// 技能描述
				"FateIcon_dali",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			6,
			new Config_FightAnim_Object(new object[]
			{
				6,	// 技能ID
				"散人",	// 技能名称
				"pic_hanzhao_sanren",	// 状态立绘
				"00丹田伤害↑|00大周天免控",	// 技能描述
				"FateIcon_sanren",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// IDs 101 to 106 form a separate block from 1 to 6. This row's icon name does not follow
		// its portrait suffix, so icon and portrait names cannot be derived from each other.
		m_kAllObject.Add(
			101,
			new Config_FightAnim_Object(new object[]
			{
				101,	// 技能ID
				"护",	// 技能名称
				"pic_hanzhao_hu",	// 状态立绘
				"11概率击空大周天",	// 技能描述
				"FateIcon_shou",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			102,
			new Config_FightAnim_Object(new object[]
			{
				102,	// 技能ID
				"撩",	// 技能名称
				"pic_hanzhao_liao",	// 状态立绘
				"00概率连击",	// 技能描述
				"FateIcon_liao",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			103,
			new Config_FightAnim_Object(new object[]
			{
				103,	// 技能ID
				"荡",	// 技能名称
				"pic_hanzhao_dang",	// 状态立绘
				"11受伤↑",	// 技能描述
				"FateIcon_dang",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			104,
			new Config_FightAnim_Object(new object[]
			{
				104,	// 技能ID
				"辅",	// 技能名称
				"pic_hanzhao_fu",	// 状态立绘
				"00伤害↑",	// 技能描述
				"FateIcon_fu",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			105,
			new Config_FightAnim_Object(new object[]
			{
				105,	// 技能ID
				"平",	// 技能名称
				"pic_hanzhao_ping",	// 状态立绘
				"00技能概率↑",	// 技能描述
				"FateIcon_ping",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			106,
			new Config_FightAnim_Object(new object[]
			{
				106,	// 技能ID
				"离",	// 技能名称
				"pic_hanzhao_li",	// 状态立绘
				"00伤害↑",	// 技能描述
				"FateIcon_li",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// Rows with type 2 carry an action reference such as attack5, a normal-attack sound, a
		// pipe-separated effect list and a close-up effect. Rows with type 0 instead use the
		// reference "1500" and leave sound, effect and close-up as null, so readers of those slots
		// must accept null. The effect string lists three names in descending suffix order,
		// _3|_2|_1. Splitting on '|' gives three entries here, and a single-name string such as
		// Fx_skill_attack_zhang gives one.
		m_kAllObject.Add(
			1001,
			new Config_FightAnim_Object(new object[]
			{
				1001,	// 技能ID
				"青风剑法",	// 技能名称
				"pic_hanzhao_songfengjianfa",	// 状态立绘
				null,	// 技能描述
				"SongFengJianFa",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			1002,
			new Config_FightAnim_Object(new object[]
			{
				1002,	// 技能ID
				"青涛剑法",	// 技能名称
				"pic_hanzhao_songtaojianfa",	// 状态立绘
				null,	// 技能描述
				"SongTaoJianFa",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			1003,
			new Config_FightAnim_Object(new object[]
			{
				1003,	// 技能ID
				"松月无影",	// 技能名称
				"pic_hanzhao_songyuewuying",	// 状态立绘
				"11被点穴|11被封穴",	// 技能描述
				"SongYueWuYing",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			1004,
			new Config_FightAnim_Object(new object[]
			{
				1004,	// 技能ID
				"碎心掌",	// 技能名称
				"pic_hanzhao_cuixinzhang",	// 状态立绘
				null,	// 技能描述
				"CuiXinZhang",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			1005,
			new Config_FightAnim_Object(new object[]
			{
				1005,	// 技能ID
				"青字诀",	// 技能名称
				"pic_hanzhao_qingzijue",	// 状态立绘
				"11被点穴",	// 技能描述
				"QingZiJue",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			1006,
			new Config_FightAnim_Object(new object[]
			{
				1006,	// 技能ID
				"城字诀",	// 技能名称
				"pic_hanzhao_chengzijue",	// 状态立绘
				"11穴位受损",	// 技能描述
				"ChengZiJue",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// The description slot may be null, as in this row, while others hold one or more
		// '|'-separated entries. For example, "11伤害↓|11防御↓|00免疫控制|00防御↑" splits into four. Each
		// entry keeps a two-character prefix ahead of its text, so code showing these strings has
		// to handle both the null case and the prefixes.
		m_kAllObject.Add(
			2001,
			new Config_FightAnim_Object(new object[]
			{
				2001,	// 技能ID
				"北冥功法",	// 技能名称
				"pic_hanzhao_beimingshengong",	// 状态立绘
				null,	// 技能描述
				"BeiMingShenGong",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2002,
			new Config_FightAnim_Object(new object[]
			{
				2002,	// 技能ID
				"雪山六阳掌",	// 技能名称
				"pic_hanzhao_tianshanliuyangzhang",	// 状态立绘
				null,	// 技能描述
				"TianShanLiuYangZhang",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2003,
			new Config_FightAnim_Object(new object[]
			{
				2003,	// 技能ID
				"凌波微步",	// 技能名称
				"pic_hanzhao_lingboweibu",	// 状态立绘
				"01封穴|00普攻伤害↑",	// 技能描述
				"LingBoWeiBu",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2004,
			new Config_FightAnim_Object(new object[]
			{
				2004,	// 技能ID
				"雪山折梅手",	// 技能名称
				"pic_hanzhao_tianshanzhemeishou",	// 状态立绘
				"11被封穴",	// 技能描述
				"TianShanZheMeiShou",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack2",	// 主动技能引用
				"Yinxiao_ZhuaFaHeShouFa",	// 技能普攻音效
				"Fx_skill_attack2_3|Fx_skill_attack2_2|Fx_skill_attack2_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2005,
			new Config_FightAnim_Object(new object[]
			{
				2005,	// 技能ID
				"无相功法",	// 技能名称
				"pic_hanzhao_xiaowuxianggong",	// 状态立绘
				"11攻击力↓",	// 技能描述
				"XiaoWuXiangGong",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2006,
			new Config_FightAnim_Object(new object[]
			{
				2006,	// 技能ID
				"龟息功",	// 技能名称
				"pic_hanzhao_guixigong",	// 状态立绘
				"00援护全区",	// 技能描述
				"GuiXiGong",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			2007,
			new Config_FightAnim_Object(new object[]
			{
				2007,	// 技能ID
				"百虹掌",	// 技能名称
				"pic_hanzhao_baihongzhang",	// 状态立绘
				"00伤害↑",	// 技能描述
				"BaiHongZhang",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3001,
			new Config_FightAnim_Object(new object[]
			{
				3001,	// 技能ID
				"罗汉拳",	// 技能名称
				"pic_hanzhao_luohanquan",	// 状态立绘
				"01伤害↓",	// 技能描述
				"LuoHanQuan",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_QuanFa",	// 技能普攻音效
				"Fx_skill_attack_quan",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3002,
			new Config_FightAnim_Object(new object[]
			{
				3002,	// 技能ID
				"金刚掌",	// 技能名称
				"pic_hanzhao_jingangzhang",	// 状态立绘
				"00获得反击",	// 技能描述
				"JinGangZhang",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3003,
			new Config_FightAnim_Object(new object[]
			{
				3003,	// 技能ID
				"龙爪手",	// 技能名称
				"pic_hanzhao_longzhuashou",	// 状态立绘
				"11敌我不分",	// 技能描述
				"LongZhuaShou",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack2",	// 主动技能引用
				"Yinxiao_ZhuaFaHeShouFa",	// 技能普攻音效
				"Fx_skill_attack2_3|Fx_skill_attack2_2|Fx_skill_attack2_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3004,
			new Config_FightAnim_Object(new object[]
			{
				3004,	// 技能ID
				"多罗叶指",	// 技能名称
				"pic_hanzhao_duoluoyezhi",	// 状态立绘
				null,	// 技能描述
				"DuoLuoYeZhi",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack3",	// 主动技能引用
				"Yinxiao_ZhiFa",	// 技能普攻音效
				"Fx_skill_attack3_3|Fx_skill_attack3_2|Fx_skill_attack3_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3005,
			new Config_FightAnim_Object(new object[]
			{
				3005,	// 技能ID
				"洗髓经",	// 技能名称
				"pic_hanzhao_xisuijin",	// 状态立绘
				"00伤害↑",	// 技能描述
				"XiSuiJing",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3006,
			new Config_FightAnim_Object(new object[]
			{
				3006,	// 技能ID
				"金刚不坏",	// 技能名称
				"pic_hanzhao_jingangbuhuai",	// 状态立绘
				"00减伤↑",	// 技能描述
				"JinGangBuHuai",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			3007,
			new Config_FightAnim_Object(new object[]
			{
				3007,	// 技能ID
				"大力金刚指",	// 技能名称
				"pic_hanzhao_dalijingangzhi",	// 状态立绘
				"11受伤↑",	// 技能描述
				"DaLiJinGangZhi",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack3",	// 主动技能引用
				"Yinxiao_ZhiFa",	// 技能普攻音效
				"Fx_skill_attack3_3|Fx_skill_attack3_2|Fx_skill_attack3_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4001,
			new Config_FightAnim_Object(new object[]
			{
				4001,	// 技能ID
				"赵氏长拳",	// 技能名称
				"pic_hanzhao_zhaoshichangquan",	// 状态立绘
				"11技能伤害↓",	// 技能描述
				"ZhaoShiChangQuan",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_QuanFa",	// 技能普攻音效
				"Fx_skill_attack_quan",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4002,
			new Config_FightAnim_Object(new object[]
			{
				4002,	// 技能ID
				"莲花掌",	// 技能名称
				"pic_hanzhao_lianhuazhang",	// 状态立绘
				null,	// 技能描述
				"LianHuaZhang",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4003,
			new Config_FightAnim_Object(new object[]
			{
				4003,	// 技能ID
				"擒龙功",	// 技能名称
				"pic_hanzhao_qinlonggong",	// 状态立绘
				"11被点穴",	// 技能描述
				"QinLongGong",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4004,
			new Config_FightAnim_Object(new object[]
			{
				4004,	// 技能ID
				"逍遥游",	// 技能名称
				"pic_hanzhao_xiaoyaoyou",	// 状态立绘
				"11伤害↓|11防御↓|00免疫控制|00防御↑",	// 技能描述
				"XiaoYaoYou",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4005,
			new Config_FightAnim_Object(new object[]
			{
				4005,	// 技能ID
				"打狗八绝",	// 技能名称
				"pic_hanzhao_dagoubajue",	// 状态立绘
				"11伤害↓",	// 技能描述
				"DaGouBaJue",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack4",	// 主动技能引用
				"Yinxiao_GunFa",	// 技能普攻音效
				"Fx_skill_attack4_3|Fx_skill_attack4_2|Fx_skill_attack4_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4006,
			new Config_FightAnim_Object(new object[]
			{
				4006,	// 技能ID
				"降龙掌法",	// 技能名称
				"pic_hanzhao_xianglongzhangfa",	// 状态立绘
				null,	// 技能描述
				"XiangLongZhangFa",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			4007,
			new Config_FightAnim_Object(new object[]
			{
				4007,	// 技能ID
				"驱蛇棍法",	// 技能名称
				"pic_hanzhao_qushegunfa",	// 状态立绘
				"00驱散",	// 技能描述
				"QuSheGunFa",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack4",	// 主动技能引用
				"Yinxiao_GunFa",	// 技能普攻音效
				"Fx_skill_attack4_3|Fx_skill_attack4_2|Fx_skill_attack4_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5001,
			new Config_FightAnim_Object(new object[]
			{
				5001,	// 技能ID
				"段氏剑法",	// 技能名称
				"pic_hanzhao_duanshijianfa",	// 状态立绘
				"11普攻伤害↓",	// 技能描述
				"DuanShiJianFa",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack5",	// 主动技能引用
				"Yinxiao_Jianfa",	// 技能普攻音效
				"Fx_skill_attack5_3|Fx_skill_attack5_2|Fx_skill_attack5_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// This row pairs the fist sound Yinxiao_QuanFa with the palm effect Fx_skill_attack_zhang,
		// so sound and effect do not always come from the same family. They have to be set per
		// row.
		m_kAllObject.Add(
			5002,
			new Config_FightAnim_Object(new object[]
			{
				5002,	// 技能ID
				"段氏五步拳",	// 技能名称
				"pic_hanzhao_duanshiwubuquan",	// 状态立绘
				"11束缚",	// 技能描述
				"DuanShiWuBuQuan",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_QuanFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5003,
			new Config_FightAnim_Object(new object[]
			{
				5003,	// 技能ID
				"纯阳护体",	// 技能名称
				"pic_hanzhao_chunyanghuti",	// 状态立绘
				null,	// 技能描述
				"ChunYangHuTi",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5004,
			new Config_FightAnim_Object(new object[]
			{
				5004,	// 技能ID
				"易阳指",	// 技能名称
				"pic_hanzhao_yiyangzhi",	// 状态立绘
				null,	// 技能描述
				"YiYangZhi",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack3",	// 主动技能引用
				"Yinxiao_ZhiFa",	// 技能普攻音效
				"Fx_skill_attack3_3|Fx_skill_attack3_2|Fx_skill_attack3_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5005,
			new Config_FightAnim_Object(new object[]
			{
				5005,	// 技能ID
				"六脉剑法",	// 技能名称
				"pic_hanzhao_liumaishenjian",	// 状态立绘
				null,	// 技能描述
				"LiuMaiShenJian",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			5006,
			new Config_FightAnim_Object(new object[]
			{
				5006,	// 技能ID
				"枯荣功法",	// 技能名称
				"pic_hanzhao_kurongchangong",	// 状态立绘
				"01禁疗|00连击",	// 技能描述
				"KuRongChanGong",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			6001,
			new Config_FightAnim_Object(new object[]
			{
				6001,	// 技能ID
				"御魂回春手",	// 技能名称
				"pic_hanzhao_yuhunhuichunshou",	// 状态立绘
				"00回复",	// 技能描述
				"YuHunHuiChunShou",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack2",	// 主动技能引用
				"Yinxiao_ZhuaFaHeShouFa",	// 技能普攻音效
				"Fx_skill_attack2_3|Fx_skill_attack2_2|Fx_skill_attack2_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		m_kAllObject.Add(
			6002,
			new Config_FightAnim_Object(new object[]
			{
				6002,	// 技能ID
				"震虎棍",	// 技能名称
				"pic_hanzhao_zhenhungun",	// 状态立绘
				"11禁疗",	// 技能描述
				"ZhenHunGun",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack4",	// 主动技能引用
				"Yinxiao_GunFa",	// 技能普攻音效
				"Fx_skill_attack4_3|Fx_skill_attack4_2|Fx_skill_attack4_1",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// The portrait name here does not match the icon name. Each asset slot is looked up
		// independently, and there is no naming rule linking them.
		m_kAllObject.Add(
			6003,
			new Config_FightAnim_Object(new object[]
			{
				6003,	// 技能ID
				"不动如山",	// 技能名称
				"pic_hanzhao_baidubuqin",	// 状态立绘
				"00净化|00防御↑",	// 技能描述
				"BuDongRuShan",	// 技能icon
				0,	// 是否被动
				0,	// 技能类型
				"1500",	// 主动技能引用
				null,	// 技能普攻音效
				null,	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				null,	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
		// This ID sits far outside the per-group ranges, 1001 to 6003, used above. It reuses
		// LuoHanQuan as its icon, the same asset as ID 3001, so one icon may back more than one
		// skill.
		m_kAllObject.Add(
			100001,
			new Config_FightAnim_Object(new object[]
			{
				100001,	// 技能ID
				"如来神掌",	// 技能名称
				"pic_hanzhao_rulaishenzhang",	// 状态立绘
				"10禁疗|10连击",	// 技能描述
				"LuoHanQuan",	// 技能icon
				0,	// 是否被动
				2,	// 技能类型
				"attack1",	// 主动技能引用
				"Yinxiao_ZhangFa",	// 技能普攻音效
				"Fx_skill_attack_zhang",	// 技能特效
				"hit_anim",	// 受击动作
				500,	// 受击间隔
				"Fx_tongyong_shouji",	// 特写缩放特效
				new System.Collections.Generic.List<int>()	// 受击音效间隔
				{
					500,
				},

			}));
	}
	
	/// <summary>
	///     得到某个 属性。
	/// </summary>
	public Config_FightAnim_Object Get(int kID)
	{
		// Returns the row for kID, or null when the ID is not in the table, so callers must check
		// for null before reading fields. The shown code never throws for an unknown ID.
		Config_FightAnim_Object kConfig = null;
		// TryGetValue leaves kConfig at its default, null, on a miss, so the early return gives
		// the same value as falling through would.
		if (!m_kAllObject.TryGetValue(kID, out kConfig))
		{
			return null;
		}
		
		return kConfig;
	}
}
