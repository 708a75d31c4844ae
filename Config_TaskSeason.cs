/*
 * Holds a fixed table of season task configuration rows keyed by integer id, and shares it through
 * one lazily created instance. Callers read Instance, which builds the object and fills its
 * dictionary on first access, then look up a row with Get. Get returns null for any id that has no
 * row. The whole table comes from a collection initializer that runs when the instance is
 * constructed.
 */
using System.Collections.Generic;
/// <summary>
/// Declares no constructor, so the default public one is available. Each instance created directly
/// gets its own copy of the table, and only callers that go through Instance share one object.
/// </summary>
public class Config_TaskSeason {
	//*******************************************************懒汉单例模式***********************************************************
	//实例化
	private static Config_TaskSeason m_kInstance = null;
	//全局访问点
	public static Config_TaskSeason Instance {
		// Reading this property is the intended way in, because it both creates and reuses the
		// shared instance.
		get {
			// The null test and the assignment inside the conditional make the first read
			// construct and store the instance. Every later read finds m_kInstance already set and
			// returns that same object, so the table is built once for the stored instance rather
			// than on each access.
			return m_kInstance != null ? m_kInstance : (m_kInstance = new Config_TaskSeason());
		}
	}
	
	/// <summary>
	/// Maps each task id to its row, and every key equals the first constructor argument of its
	/// row: 43 rows, from 1001 to 1043 without gaps. The initializer calls Add for each entry, so a
	/// repeated key would throw ArgumentException the first time the instance is built. Several
	/// rows pass null instead of a list, so code reading that argument has to handle null. readonly
	/// only stops the field being reassigned; the dictionary is public and its entries can still be
	/// changed by other code.
	/// </summary>
	public readonly Dictionary<int, Config_TaskSeason_Object> m_kAllObject = new Dictionary<int, Config_TaskSeason_Object>{
		{1001, new Config_TaskSeason_Object( 1001 ,"UITask_pic_renwu_tubiao1" ,"武林大会I" ,"进行1局游戏" , 11 , 2 , 1 ,new List<int>{100,0}	, new Dictionary<int, int>(){ { 101, 2000 } }	, 1)}  ,
		{1002, new Config_TaskSeason_Object( 1002 ,"UITask_pic_renwu_tubiao1" ,"中级武学" ,"累计对局中合成5次中级（铁人）武学" , 12 , 2 , 5 ,new List<int>{100,0,2}	, new Dictionary<int, int>(){ { 101, 3500 } }	, 1)}  ,
		{1003, new Config_TaskSeason_Object( 1003 ,"UITask_pic_renwu_tubiao1" ,"高级武学I" ,"累计对局中合成1次高级（金人）武学" , 12 , 2 , 1 ,new List<int>{100,0,3}	, new Dictionary<int, int>(){ { 101, 4000 } }	, 1)}  ,
		{1004, new Config_TaskSeason_Object( 1004 ,"UITask_pic_renwu_tubiao2" ,"初次参悟" ,"进行1次高级武学卡参悟" , 101 , 2 , 1 ,new List<int>{120001,120002,120003,120004,120005,120006,120007,1001}	, new Dictionary<int, int>(){ { 101, 4000 } }	, 1)}  ,
		{1005, new Config_TaskSeason_Object( 1005 ,"UITask_pic_renwu_tubiao2" ,"参悟武学I" ,"参悟并获得1本武学" , 103 , 2 , 1 ,null	, new Dictionary<int, int>(){ { 101, 4000 }, { 103, 550 } }	, 1)}  ,
		{1006, new Config_TaskSeason_Object( 1006 ,"UITask_pic_renwu_tubiao2" ,"研习武学I" ,"将1张武学卡升级到5级" , 102 , 2 , 1 ,new List<int>{0,5}	, new Dictionary<int, int>(){ { 101, 3500 } }	, 1)}  ,
		{1007, new Config_TaskSeason_Object( 1007 ,"UITask_pic_renwu_tubiao2" ,"武学分解I" ,"进行1次木人桩转化经验" , 104 , 2 , 1 ,null	, new Dictionary<int, int>(){ { 101, 1000 } }	, 1)}  ,
		{1008, new Config_TaskSeason_Object( 1008 ,"UITask_pic_renwu_tubiao2" ,"武林大会II" ,"累计进行5局游戏" , 11 , 2 , 5 ,new List<int>{100,0}	, new Dictionary<int, int>(){ { 101, 5000 } }	, 1)}  ,
		{1009, new Config_TaskSeason_Object( 1009 ,"UITask_pic_renwu_tubiao3" ,"闯荡准备" ,"配置1队能闯荡江湖的阵容（红玉价值12以上）" , 201 , 2 , 1 ,new List<int>{1,12}	, new Dictionary<int, int>(){ { 101, 2000 } }	, 1)}  ,
		{1010, new Config_TaskSeason_Object( 1010 ,"UITask_pic_renwu_tubiao3" ,"江湖初战" ,"首次占领1座初级门派" , 202 , 2 , 1 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 3000 } }	, 1)}  ,
		{1011, new Config_TaskSeason_Object( 1011 ,"UITask_pic_renwu_tubiao3" ,"乘胜追击" ,"累计首次挑战胜利4个初级门派" , 202 , 2 , 4 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 4000 } }	, 1)}  ,
		{1012, new Config_TaskSeason_Object( 1012 ,"UITask_pic_renwu_tubiao3" ,"江湖职位I" ,"挑战并获得1个初级门派的职位" , 213 , 2 , 1 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 3000 } }	, 1)}  ,
		{1013, new Config_TaskSeason_Object( 1013 ,"UITask_pic_renwu_tubiao3" ,"粮草先行" ,"获得1个药瓶产量的职位" , 211 , 2 , 1 ,new List<int>{104}	, new Dictionary<int, int>(){ { 101, 2000 } }	, 1)}  ,
		{1014, new Config_TaskSeason_Object( 1014 ,"UITask_pic_renwu_tubiao3" ,"不断磨练" ,"累计成功完成5次一般挑战" , 204 , 2 , 5 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 6000 } }	, 1)}  ,
		{1015, new Config_TaskSeason_Object( 1015 ,"UITask_pic_renwu_tubiao3" ,"购买体力I" ,"进行1次体力购买" , 214 , 3 , 1 ,null	, new Dictionary<int, int>(){ { 102, 100 } }	, 1)}  ,
		{1016, new Config_TaskSeason_Object( 1016 ,"UITask_pic_renwu_tubiao3" ,"中级挑战" ,"初次占领中级门派1个" , 202 , 2 , 1 ,new List<int>{2}	, new Dictionary<int, int>(){ { 101, 8000 } }	, 1)}  ,
		{1017, new Config_TaskSeason_Object( 1017 ,"UITask_pic_renwu_tubiao3" ,"使用血瓶" ,"使用血瓶回复侠客血量" , 210 , 2 , 1 ,null	, new Dictionary<int, int>(){ { 101, 4000 } }	, 1)}  ,
		{1018, new Config_TaskSeason_Object( 1018 ,"UITask_pic_renwu_tubiao3" ,"江湖奇遇I" ,"进行1次江湖奇遇" , 215 , 3 , 1 ,null	, new Dictionary<int, int>(){ { 101, 3000 } }	, 1)}  ,
		{1019, new Config_TaskSeason_Object( 1019 ,"UITask_pic_renwu_tubiao2" ,"组队匹配I" ,"累计和好友进行1局游戏" , 15 , 2 , 1 ,new List<int>{100,0}	, new Dictionary<int, int>(){ { 101, 4000 } }	, 1)}  ,
		{1020, new Config_TaskSeason_Object( 1020 ,"UITask_pic_renwu_tubiao3" ,"江湖好友" ,"借用好友的武学卡进行1次江湖战斗" , 217 , 2 , 1 ,null	, new Dictionary<int, int>(){ { 101, 5000 } }	, 1)}  ,
		{1021, new Config_TaskSeason_Object( 1021 ,"UITask_pic_renwu_tubiao1" ,"再识分解" ,"累计分解获得6000武学经验" , 104 , 3 , 6000 , null	, new Dictionary<int, int>(){ { 101, 6000 } }	, 1)}  ,
		{1022, new Config_TaskSeason_Object( 1022 ,"UITask_pic_renwu_tubiao3" ,"好友助力" ,"借用好友的武学卡进行5次江湖战斗" , 217 , 3 , 5 , null	, new Dictionary<int, int>(){ { 101, 6000 } }	, 1)}  ,
		{1023, new Config_TaskSeason_Object( 1023 ,"UITask_pic_renwu_tubiao3" ,"中级门派" ,"累计成功占领10个中级门派" , 202 , 3 , 10 ,new List<int>{2}	, new Dictionary<int, int>(){ { 101, 10000 } }	, 1)}  ,
		{1024, new Config_TaskSeason_Object( 1024 ,"UITask_pic_renwu_tubiao3" ,"屡败屡战" ,"累计使用血瓶回复侠客800血量" , 210 , 3 , 800 , null	, new Dictionary<int, int>(){ { 101, 12000 } }	, 1)}  ,
		{1025, new Config_TaskSeason_Object( 1025 ,"UITask_pic_renwu_tubiao2" ,"组队匹配II" ,"累计和好友进行15局游戏" , 15 , 2 , 15 ,new List<int>{100,0}	, new Dictionary<int, int>(){ { 101, 10000 } }	, 1)}  ,
		{1026, new Config_TaskSeason_Object( 1026 ,"UITask_pic_renwu_tubiao2" ,"任有余力" ,"累计30局排位模式获得前两名" , 16 , 3 , 30 ,new List<int>{100,0,2}	, new Dictionary<int, int>(){ { 101, 18000 } }	, 1)}  ,
		{1027, new Config_TaskSeason_Object( 1027 ,"UITask_pic_renwu_tubiao2" ,"锋芒初露" ,"段位等级达到融会贯通1以上并进行5局排位" , 11 , 2 , 5 ,new List<int>{2,11}	, new Dictionary<int, int>(){ { 101, 15000 } }	, 1)}  ,
		{1028, new Config_TaskSeason_Object( 1028 ,"UITask_pic_renwu_tubiao2" ,"中级连携" ,"累计对局结算时激活100次中级连携" , 13 , 3 , 100 , new List<int>{100,0,2}	, new Dictionary<int, int>(){ { 101, 18000 } }	, 1)}  ,
		{1029, new Config_TaskSeason_Object( 1029 ,"UITask_pic_renwu_tubiao2" ,"参透北冥" ,"累计对局结算时上阵5次北冥功法" , 17 , 3 , 5 , new List<int>{100,0,2001}	, new Dictionary<int, int>(){ { 101, 18000 } }	, 1)}  ,
		{1030, new Config_TaskSeason_Object( 1030 ,"UITask_pic_renwu_tubiao2" ,"参透枯荣" ,"累计对局结算时上阵5次枯荣功法" , 17 , 3 , 5 , new List<int>{100,0,5006}	, new Dictionary<int, int>(){ { 101, 18000 } }	, 1)}  ,
		{1031, new Config_TaskSeason_Object( 1031 ,"UITask_pic_renwu_tubiao2" ,"参透城字" ,"累计对局结算时上阵5次城字决" , 17 , 3 , 5 , new List<int>{100,0,1006}	, new Dictionary<int, int>(){ { 101, 18000 } }	, 1)}  ,
		{1032, new Config_TaskSeason_Object( 1032 ,"UITask_pic_renwu_tubiao2" ,"中级致胜" ,"累计对局中合成150次中级（铁人）武学" , 12 , 3 , 150 , new List<int>{100,0,2}	, new Dictionary<int, int>(){ { 101, 20000 } }	, 1)}  ,
		{1033, new Config_TaskSeason_Object( 1033 ,"UITask_pic_renwu_tubiao2" ,"高级致胜" ,"累计对局中合成50次高级（金人）武学" , 12 , 3 , 50 , new List<int>{100,0,3}	, new Dictionary<int, int>(){ { 101, 20000 } }	, 1)}  ,
		{1034, new Config_TaskSeason_Object( 1034 ,"UITask_pic_renwu_tubiao2" ,"大赛常客" ,"累计进行150局游戏" , 11 , 3 , 150 , new List<int>{100,0,2}	, new Dictionary<int, int>(){ { 101, 22000 } }	, 1)}  ,
		{1035, new Config_TaskSeason_Object( 1035 ,"UITask_pic_renwu_tubiao3" ,"精英挑战I" ,"进行1次初级门派精英挑战" , 205 , 2 , 1 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 10000 } }	, 1)}  ,
		{1036, new Config_TaskSeason_Object( 1036 ,"UITask_pic_renwu_tubiao3" ,"攻占青城" ,"首次占领1座宗师门派" , 203 , 3 , 1 ,new List<int>{58,8,18,31,37,50}	, new Dictionary<int, int>(){ { 101, 30000 } }	, 1)}  ,
		{1037, new Config_TaskSeason_Object( 1037 ,"UITask_pic_renwu_tubiao3" ,"精英历练" ,"累计50次初级门派精英挑战胜利" , 207 , 3 , 50 ,new List<int>{1}	, new Dictionary<int, int>(){ { 101, 20000 } }	, 1)}  ,
		{1038, new Config_TaskSeason_Object( 1038 ,"UITask_pic_renwu_tubiao3" ,"职位总管" ,"职位铜钱产量达到2000每小时" , 212 , 3 , 2000 ,new List<int>{101}	, new Dictionary<int, int>(){ { 101, 22000 } }	, 1)}  ,
		{1039, new Config_TaskSeason_Object( 1039 ,"UITask_pic_renwu_tubiao3" ,"购买体力II" ,"累计50次体力购买" , 214 , 3 , 50 , null	, new Dictionary<int, int>(){ { 102, 500 } }	, 1)}  ,
		{1040, new Config_TaskSeason_Object( 1040 ,"UITask_pic_renwu_tubiao3" ,"江湖奇遇II" ,"累计完成50次江湖奇遇" , 215 , 3 , 50 , null	, new Dictionary<int, int>(){ { 101, 22000 } }	, 1)}  ,
		{1041, new Config_TaskSeason_Object( 1041 ,"UITask_pic_renwu_tubiao3" ,"江湖行程" ,"江湖评分达到600分" , 216 , 3 , 600 , null	, new Dictionary<int, int>(){ { 101, 30000 } }	, 1)}  ,
		{1042, new Config_TaskSeason_Object( 1042 ,"UITask_pic_renwu_tubiao3" ,"使用北冥" ,"江湖阵容配置北冥功法" , 218 , 3 , 1 ,new List<int>{2001}	, new Dictionary<int, int>(){ { 101, 10000 } }	, 1)}  ,
		{1043, new Config_TaskSeason_Object( 1043 ,"UITask_pic_renwu_tubiao3" ,"华山精英" ,"首次挑战华山精英" , 206 , 3 , 1 ,new List<int>{85}	, new Dictionary<int, int>(){ { 101, 40000 } }	, 1)}  
	};

	//*******************************************************public***********************************************************
	
	//Return 对应配置
	public Config_TaskSeason_Object Get(int  kID)
	{
		// Starts as null. TryGetValue also writes null here when the key is absent, so the value
		// is null on the miss path either way.
		Config_TaskSeason_Object kValue = null;
		// One hash lookup both tests for the key and fetches the row, with no separate ContainsKey
		// call. For example, Get(1010) finds its row, while Get(2000) misses because keys stop at
		// 1043.
		if(!m_kAllObject.TryGetValue(kID, out kValue))
		{
			// An unknown id gives null rather than an exception, so every caller must check the
			// result before using it.
			return null;
		}
		// Returns the row object held in the dictionary itself, the same reference each caller
		// gets for that id. Any change made through it is therefore seen by every later Get of the
		// same id.
		return kValue;
	}
}
