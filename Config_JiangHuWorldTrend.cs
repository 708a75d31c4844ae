/*
 * Holds a fixed table of trend entries built in code. The second class's constructor creates eight
 * Config_JiangHuWorldTrend_Object records, each from a positional argument list, and stores them
 * in a dictionary keyed by ID, which Get reads. The table is reached through a lazily created
 * static Instance, so all records are built the first time Instance is read. The dictionary field
 * is readonly, but its contents and every record's public fields can still be changed by callers.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;
[System.Serializable]
public class Config_JiangHuWorldTrend_Object
{
	public int iID;
	public int iType;
	public string kTitle = string.Empty;
	public string kEasyDesc = string.Empty;
	public string kDesc = string.Empty;
	/// <summary>
	/// Length varies by entry: 1101 gives two values, 1102 one, 1104 nine and 1106 eight. The text
	/// fields carry {0} and {1} placeholders.
	/// </summary>
	public List<int> kPrams;
	/// <summary>
	/// 4320 for entries 1101 to 1106 and 8640, exactly double, for 1107 and 1108.
	/// </summary>
	public int iMaxTime;
	/// <summary>
	/// Entries 1106 to 1108 pass null here, while 1101 to 1105 pass null for kSpecialAssetReward,
	/// so readers of either list must check for null.
	/// </summary>
	public List<int> kAssetReward;
	public List<int> kSpecialAssetReward;
	public List<int> kBaseLotterySkillPool;
	/// <summary>
	/// Entries 1107 and 1108 pass null here.
	/// </summary>
	public List<int> kUnLockLotterySkillPool;
	public int iUnLockDiffcultNpc;
	public int iUnLockConfigTeamCount;
	public int iUnLockLordCount;
	public string iUnLockStory = string.Empty;

	public Config_JiangHuWorldTrend_Object()
	{
	}

	/// <summary>
	/// Maps arguments by position, from index 0 for iID to index 14 for iUnLockStory, so each
	/// caller must keep exactly this field order. A null list argument is cast without error and
	/// leaves that field null.
	/// </summary>
	public Config_JiangHuWorldTrend_Object(params object[] kList)
	{
		// A failed cast or a missing index stops the assignments at that point. Earlier fields
		// keep their values and later ones keep their defaults. For example, with only 10
		// arguments, iID through kBaseLotterySkillPool are set, then reading kList[10] throws and
		// the error is logged.
		try
		{
			// The (int) cast unboxes, so a boxed long or short in an int position throws
			// InvalidCastException instead of converting.
			iID = (int)kList[0];
			iType = (int)kList[1];
			// as yields null for a non-string argument instead of throwing, so string fields can
			// end up null despite their empty-string initializers.
			kTitle = kList[2] as string;
			kEasyDesc = kList[3] as string;
			kDesc = kList[4] as string;
			kPrams = (List<int>)kList[5];
			iMaxTime = (int)kList[6];
			kAssetReward = (List<int>)kList[7];
			kSpecialAssetReward = (List<int>)kList[8];
			kBaseLotterySkillPool = (List<int>)kList[9];
			kUnLockLotterySkillPool = (List<int>)kList[10];
			iUnLockDiffcultNpc = (int)kList[11];
			iUnLockConfigTeamCount = (int)kList[12];
			iUnLockLordCount = (int)kList[13];
			iUnLockStory = kList[14] as string;
		}
		catch (Exception e)
		{
			// The exception is not rethrown, so the caller still receives a partly filled object
			// and no sign of failure.
			Common.LoggerLib.Error("Logic Error:" + e);
		}
	}
}

#region CONFIG
public class Config_JiangHuWorldTrend
{
	private static Config_JiangHuWorldTrend m_kInstance;
	/// <summary>
	/// The first read runs the whole table constructor, and later reads return that same object.
	/// </summary>
	public static Config_JiangHuWorldTrend Instance { get { return m_kInstance ?? (m_kInstance = new Config_JiangHuWorldTrend()); } }
	/// <summary>
	/// Each key matches the iID of its record, because every Add passes the same number as the key
	/// and as the first constructor argument.
	/// </summary>
	public readonly Dictionary<int, Config_JiangHuWorldTrend_Object> m_kAllObject = new Dictionary<int, Config_JiangHuWorldTrend_Object>();

	public Config_JiangHuWorldTrend()
	{
		// Dictionary.Add throws ArgumentException on a repeated key, so a new entry needs an ID
		// not used by any other entry. Its key and first argument must match so that lookups by
		// key agree with iID.
		m_kAllObject.Add(1101, new Config_JiangHuWorldTrend_Object(1101,1,"夜袭青城","白雪覆坟，武林蒙难\n英雄帖出，八方来援","全服累积占领{1}级门派{0}次",new List<int>{1000,1},4320,new List<int>{102,200},null,new List<int>{120001},new List<int>{100001,110001},0,1,1,"第一章\n\n白雪覆坟，武林蒙难\n英雄帖出，八方来援\n\n　　年初，青城派遭神秘人一夜侵入，百年牌匾上遭人以剑刺字，写道：青城之辈，毁不足兮，三月之后，再无武林！\n　　武林为之震惊，五大门派连夜发出英雄帖，欲办武林大会，号令群雄，除此莠民！\n　　追火扇陆星驰，玲珑仙陆烟烟，惊鸿剑穆云真，鹤公子段拂衣……一时间多少英雄豪杰接下英雄帖，群星汇聚，辉光冲天。\n　　然光芒之下，阴影横生，一些江湖中人未见神秘人面，便先失了胆，转而号召众人放下武器，奉那神秘人为主，由他一统江湖。\n　　五大门派得知此事，再发一帖，告知天下英雄：“青城一役，武林蒙难，却有人堕落为伥，助纣为虐。各大门派，欲做英雄，挽天倾者，当速来参加武林大会。路途遥远，途中若遇伥鬼变节者，当以剑破之！”\n　　署名：五大门派"));
		m_kAllObject.Add(1102, new Config_JiangHuWorldTrend_Object(1102,3,"豪侠云集","大厦将倾，草木皆兵\n锄强扶弱，护我武林","累积战胜职位守军{0}次",new List<int>{1500},4320,new List<int>{102,200},null,new List<int>{120002},new List<int>{100002,110002},0,1,1,"第二章\n\n大厦将倾，草木皆兵\n锄强扶弱，护我武林。\n\n　　豪杰从四面八方奔赴，一路艰难险阻，追火扇夜宿山村，睡至半酣，扮作村人的变节者夜袭之；惊鸿剑泊舟西来，岂料泊至江心，舟底被人凿穿；银蛇姬被人挂了悬赏，赏金千两；如意棍沿途乞讨，岂料乞来的水食内皆被人做了手脚，只需一口，就能让人浑身无力。\n　　有人识破诡计，更多人不幸中计。\n　　玲珑仙扬起一片纸钱，送路边英雄一程，叹侠士陨落宵小之手，豪杰为人所害。\n　　前途渺茫，不知多少人知难而退。但宝剑锋从磨砺出，真英雄很快脱颖而出。\n　　追火扇策马入林，专走荒郊野外，凡拦劫他者，皆留下一臂；惊鸿剑一苇渡江，将追兵远远抛在身后；义士榜一夜换人，再无人敢接银蛇姬悬赏；如意棍大笑饮茶，水中东西竟被他以内力逼出，将碗一摔，喊一声再来，豪迈之气惊退那些人，只道青山人未老，英雄气概比天高。\n　　此九人仿佛帅旗，身旁很快云集诸多江湖人士，一呼百应，齐向前行。"));
		m_kAllObject.Add(1103, new Config_JiangHuWorldTrend_Object(1103,4,"莠民投敌","两面三刀，暗中投靠\n振臂高呼，重整声威","累积占领{0}个门派中级职位",new List<int>{400,2},4320,new List<int>{102,200},null,new List<int>{120003},new List<int>{100003,110003},0,1,2,"第三章\n\n两面三刀，暗中投靠\n振臂高呼，重整声威\n\n　　武林大会如火如荼，台上见招拆招，台下暗潮涌动。\n　　比试在即，惊鸿剑竟被对手拜访，对方竟是神秘人说客，狐假虎威，一面以神秘人之名恐吓，一面以神功相诱，迫使惊鸿剑投降。\n　　惊鸿剑深感羞辱，断然拒绝，比试时不留余力，将对方狠狠击败！\n　　无独有偶，追火扇击败一名对手，质问他为何要用神秘武功，为虎作伥？答案竟是畏于神秘人之威，不愿步青城派后尘，故举派投降，击未降之武林人士于台上，以换重赏。\n　　如意棍于台上号召群雄，振臂高呼，重整声威，当尽快展现实力，重创对手，以震墙头之草。\n　　群雄响应，且此次不再是单打独斗，玲珑仙结识银蛇姬，惊鸿剑邀约怒金刚，九侠一路相识，一路配合，共战那帮屈从于神秘人的武林人士，此等人士一除，其余人肩头一松，不再苦于暗算。\n　　有这九根定海神针，之后果如如意棍等人所料，墙头草迎风一倒，重新倒向了同盟这边。"));
		m_kAllObject.Add(1104, new Config_JiangHuWorldTrend_Object(1104,5,"名宿倒戈","名宿倒戈，危机四起\n群雄联手，天下无双","累积占领{1}门派职位{0}个",new List<int>{200,5,6,21,25,30,35,54,59},4320,new List<int>{102,200},null,new List<int>{120004},new List<int>{100004,110004},1,1,2,"第四章\n\n名宿倒戈，危机四起\n群雄联手，天下无双\n\n　　惊鸿剑几人以武会友，众人感情日增，今日聚会，如意棍命盖世大王去沏几壶好茶，路遇清河剑派弟子与人争斗，为取胜，竟使出了神秘功法。\n　　盖世大王心存疑惑，尾随其后，竟见惊人一幕。\n　　清河剑派驻地内，十几名参赛者，竟人人都在习练神秘功法！\n　　盖世大王欲回去通风报信，却不料泄露踪迹，对方追击出来，盖世大王寡不敌众，眼看就要败下阵来，危急之时，一招松月无影横空出世，定住敌人。\n　　原来是见他久久不归，众英雄出来寻他，盖世大王见强援已至，立即掉头反击，打狗八绝横扫八荒，将眼前被定住的敌人重伤。\n　　群雄聚首，反攻回去，大门前有守卫望风，银蛇姬抬手一放，两条小蛇飞袖而出，守卫齐齐倒地，众豪侠冲进大门，众生大力金刚指，大理易阳指齐头并进，指上虹光闪闪，乃逍遥白虹掌加持，使其拳拳到位，一指一人。\n　　见豪侠势不可挡，清河剑派弟子分成两股，一股阻拦，一股逃命，却被凌波微步追至，清河剑派掌门本欲以一招纷纷剑雨恢复众弟子伤势，再行围攻，却不料青面无常出手，震虎棍瞬息而至，震其心脉，阻其筋脉，而后如意棍赶来，一招降龙掌法，清河剑派掌门一击击中。\n　　见大势已去，其余人不得不吐露实情，原来不仅清河剑派，五虎断刀门，苍云阁，长枪帮，弄花派...一个个百年名门被神秘人说服，道武功无好坏之别，仅有强弱之分，于是纷纷数祖忘典，改习神秘人武功。\n　　如意棍为众人满杯，今朝痛饮美茶，明日共讨强敌。"));
		m_kAllObject.Add(1105, new Config_JiangHuWorldTrend_Object(1105,2,"百口莫辩","百年众生，星辰陨落\n侠盟奋起，艰难何惧","累积战胜精英守军{0}次",new List<int>{2000},4320,new List<int>{102,200},null,new List<int>{120005},new List<int>{100005,110005},0,0,1,"第五章\n\n百年众生，星辰陨落\n侠盟奋起，艰难何惧\n\n　　群星汇聚之处，必有星光闪耀，更有星辰陨落。\n　　但谁也没料到，武林圣地，嵩山众生，竟也有陨落之日，赛场上，胜负难分，赛场外，神秘人突然到来，众目睽睽之下，如同怒雷闪电，瞬间制服各派掌门，而后践踏之，一边嗤笑各派五行绝学，一边叫众人俯首称臣，随他学习混沌大法！\n　　威势赫赫，竟有高门弟子扑通一声跪下，之后此起彼伏，人群中接连有人趋炎附势，拜倒在神秘人脚下。\n　　然真英雄无惧艰难，盖世大王首当其冲，不顾有伤在身，壮士断腕般冲过去，被如意棍救下，接着双拳一击，化作龙形击过去，其风萧萧兮易水寒之姿，激励了其余人，怒金刚，追魄扇，鹤公子，玲珑仙，青面无常，银蛇姬，一个又一个英雄化作璀璨星辰，不畏陨落之险，接连朝神秘人袭去。\n　　直至最后，惊鸿剑出鞘，如聚星成河，聚光成海，化作一道汹涌星河，呼啸如海浪往神秘人袭去！面对惊鸿剑只攻不守，近乎同归于尽的打法，神秘人竟一时之间拿她没办法，二人瞬息之间过了百招，神秘人忽然退去。\n　　见众英雄击退此神秘，其余人忍不住欢呼雀跃，然他虽走，间隙却生，陆烟烟指出惊鸿剑之所以能全身而退，是因为神秘人三次收手，对她手下留情，惊鸿剑百口莫辩。"));
		m_kAllObject.Add(1106, new Config_JiangHuWorldTrend_Object(1106,6,"分崩离析","侠盟分裂，前途不明\n黑袍现身，避不相见","江湖积分排行 第1名:1000 2-3名:500 4-10名:300 11-50名:200",new List<int>{1,100,3,50,10,30,50,20},4320,null,new List<int>{102,1000},new List<int>{120006},new List<int>{100006,110006},0,0,0,"第六章\n\n侠盟分裂，前途不明\n黑袍现身，避不相见\n\n　　神秘人走后，各门派趁机肃清风气，门人空前团结，与之相反，九人同盟不再同气连枝，玲珑仙认定惊鸿剑身份可疑，双方争执间动了真火，索性手上见真章。\n　　玲珑仙先发制人，以凌波微步快速欺近，惊鸿剑不变应万变，待对方逼近，立刻一招松月无影定住对方，原以为胜负已定，却不料银蛇姬突然发难，驱使银蛇偷袭惊鸿剑，却被易阳指击退，追火扇急忙劝架，不让惊鸿剑伤师妹分毫，却也不许旁人伤了惊鸿剑，此举落在旁人眼中，当即质疑他与惊鸿剑之间的关系。\n　　所幸如意棍及时赶到，打狗棒重重击打地面，逼停众人，劝止内讧，免伤元气，纵有恩怨，留待决战之后再说。众人暂时休战，却彻底分成两派，除鹤公子外，其余人皆与惊鸿剑划清界限。\n　　双方各自为战，最后纷纷入围二十强，名单传于江湖人之口，茶肆客栈之间， 名单上惊现一黑袍无名者，此人从不以真面目示人，亦不爱说话，若非曾有人见之与身旁仆从说话，恐以为他是哑巴，且有一怪癖，入夜之后，不见外客。\n　　双方原想引他为援，几次闭门羹之后，终发现不可为，但好在对方不搭理他们，却也不搭理神秘人，非敌非友，一心向武，除比武之外，不屑于做任何事，反倒是名单上其他人，名门正派，武林泰斗，台上一交手，狠辣非常，一招一式竟都源自神秘人。\n　　只叹人心两面，一面唾弃神秘人专横，一面垂涎于他神功盖世，正义只挂嘴上，为利益自断脊梁。\n　　倘若由这群人夺得第一，武林岂不悲哉？\n　　“长夜漫漫，这武林或已被黑夜笼罩，再也等不来黎明。”惊鸿剑叹了一声，然后目光坚定道，“若真如此，我等当化火炬，照亮这夜空！”"));
		// Entries 1107 and 1108 both use 120007 as their base lottery pool.
		m_kAllObject.Add(1107, new Config_JiangHuWorldTrend_Object(1107,7,"融汇群技","文无第一，武无第二\n黑袍胜出，侠盟拭目","首次占领{1}。",new List<int>{8,18,31,37,50,58},8640,null,new List<int>{102,400},new List<int>{120007},null,0,0,0,"第七章\n\n文无第一，武无第二\n黑袍胜出，侠盟拭目\n\n　　如意棍与盖世大王同天比试，盖世大王原以为师傅能轻易胜出，结果等他战胜了玲珑仙，另一边还未分胜负，如意棍名满江湖，却拿不下一无名之辈，但见黑袍招式平平，却每每料敌先机，硬生生拖了三日，最后寻了一处破绽，将如意棍逼下台。\n　　盖世大王前来相扶，如意棍趁机与他耳语几句，要其弃赛，避战黑袍，盖世王问缘由，如意棍只道对手有问题。\n　　翌日对阵逍遥扇，盖世大王虽弃赛，但心有不甘，于台下观战，又是一番大战，逍遥扇竟也败在黑袍手下，台上台下，二人都觉出不对，逍遥扇受伤落地时，目光看向惊鸿剑，意味深长。\n　　惊鸿剑却无暇他顾，其对阵怒金刚，江湖凶险，导致怒金刚心中蒙尘，起了以武止戈之念，惊鸿剑劝说未果，只得先行击败对方，待赛后再作开解。下场歇息时，惊鸿剑见逍遥扇重伤，鹤公子劝其珍惜内力，以备战黑袍，然惊鸿剑依旧选择将珍贵的内力用在救助逍遥扇上。\n　　后惊鸿剑决战黑袍，果如其他几人，发现蹊跷，黑袍竟极为熟悉自己的招数，关键时刻，见招拆招。惊鸿剑越打越心惊，知久战不利，索性使出城字决，打算一招定胜负，岂料对方目光一飘，竟落在她身后，不等她看清身后是什么，黑袍已经伸手破她绝招，将她击败在地。\n　　迷雾重重，萦绕其身，但苦无证据，众人只得将黑袍送入阁中研读五派绝学。\n　　这人如饥似渴，不眠不休，滴水不进，乃至于其仆从不得不捧人参于窗口，其一把抓入，生嚼人参以续命，眼见此幕，惊鸿剑心中怀疑渐消，与众人一道，盼其读遍群书后，能融各家所长，击败神秘人。"));
		m_kAllObject.Add(1108, new Config_JiangHuWorldTrend_Object(1108,7,"华山决战","决战之日，华山之巅\n峰回路转，尘埃落定","首次占领{1}。",new List<int>{82,83,84,85},8640,null,new List<int>{102,500},new List<int>{120007},null,0,0,0,"第八章\n\n决战之日，华山之巅\n峰回路转，尘埃落定\n\n　　山峰为白雾环绕，黑袍与神秘人出白雾，一跃山巅，原以为见面既是一场大战，岂料俩人竟如故友见面，分说起来，然而话不投机，愈吵愈烈，至最后，黑袍忽然转身，面朝众英雄豪杰，欲揭露什么。\n　　此举为神秘人所不容，他立即抬手一掌，贯穿黑袍胸膛！待众人反应过来，黑袍已坠下山巅，遥望华山之巅，神秘人仰天长啸，如笑如哭，如胜利者的宣言，又似击败者事后的狂歌。\n　　败了！武林第一败于神秘人之手，从此以后再无江湖！人群中一阵悲鸣，而惊鸿剑轻身一起，接住了黑袍的遗体，身体未冷，人濒危，弥留之际，他竟使尽浑身力气，朝人群中某人缓缓举起右拳，用力握紧。\n　　拳落气断，某人排众而出，竟是黑袍的仆从，悲愤之情溢于言表，他忽然拔足狂奔，如河水汹涌，瀑布倒流，携逆转乾坤之势，冲上华山之巅，学先前黑袍，缓缓举起右拳，用力握紧，朝神秘人击了出去！\n　　一拳仿佛百拳，隐有天下拳法之影，又似百拳化作一拳，天下拳法尽融于此，如日当空，大放光芒。神秘人瞬间打出五招，五行之力变化无常，却敌不过这堂皇一拳，当即栽下山巅，阴差阳错，竟落于惊鸿剑脚下。\n　　众目睽睽下，惊鸿剑伸手摘下神秘人面具，映入眼帘，竟是青城掌门穆剑一的脸，师徒二人四目相接，惊鸿剑面色渐渐如雪苍白，摇摇欲坠间，被鹤公子扶住肩膀。此刻穆剑一同样震惊地看向仆从，转视穆云真，目光变得柔和，缓缓低下了头，终卒。\n　　众人震惊之余，不约而同望向仆从：小兄弟贵姓？\n　　“姓赵。”“使得什么拳法，如此厉害？”“本家拳。”\n　　众武林豪杰，当即拜此赵姓青年为武林第一，拜其武功——赵氏拳法，为武林第一神功。"));
	}

	public Config_JiangHuWorldTrend_Object Get(int kID)
	{
		Config_JiangHuWorldTrend_Object kData = null;
		// TryGetValue lets an unknown ID return null where the indexer would throw, so callers
		// must null-check the result.
		if (!m_kAllObject.TryGetValue(kID, out kData))
			return null;

		return kData;
	}
}
#endregion
