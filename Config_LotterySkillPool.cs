public class Config_LotterySkillPool
{
    /// <summary>
    /// Holds the single instance. It stays null until Instance is first read, and the whole table
    /// is built then rather than at type load.
    /// </summary>
    static Config_LotterySkillPool m_kInstance;
    /// <summary>
    /// This is the only way other code reaches the table, because the class exposes no other static
    /// state. Every caller therefore shares one dictionary.
    /// </summary>
    public static Config_LotterySkillPool Instance
    {
        get
        {
            // The ?? assigns and returns a new instance only while the field is null. Later reads
            // return the same object and do not rebuild the table.
            return m_kInstance ?? (m_kInstance = new Config_LotterySkillPool());
        }
    }

    public readonly System.Collections.Generic.Dictionary<int, Config_LotterySkillPool_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_LotterySkillPool_Object>()
	{
		// JavaFilterName: 普通武学池
		{1, new Config_LotterySkillPool_Object(new object[20]{
			1, // id
			"普通武学", // name
			200, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_putong","pic_card_text_putong","pic_card_xiaoren_putong"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,59,1000004,169,1002,170,2002,171,2003,172,3004,173,4004,174,4005,175,5004,176,6002,177,6003,178,1000003,399,2005,400,2006,401,3001,402,3003,403,3005,404,4002,405,4003,406,5002,407,5003,408,1000002,851,1001,853,1004,855,2007,856,3002,857,4001,859,4007,861,5001,863,6001,865,1000001,1752,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 新手卡包
		{1001, new Config_LotterySkillPool_Object(new object[20]{
			1001, // id
			"新手卡包", // name
			1, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_xinshou","pic_card_text_xinshou","pic_card_xinshou"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,0}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1006,4,2001,8,5006,12,1000005,192,1003,200,1005,208,2004,216,3006,224,3007,232,4006,240,5005,248,1000004,608,1002,624,2002,640,2003,656,3004,672,4004,688,4005,704,5004,720,6002,736,6003,752,1000003,1472,2005,1504,2006,1536,3001,1568,3003,1600,3005,1632,4002,1664,4003,1696,5002,1728,5003,1760,1000002,3200,1001,3264,1004,3328,2007,3392,3002,3456,4001,3520,4007,3584,5001,3648,6001,3712,1000001,6592,1000000,10000}, // weight
			null,

			//继续视频播放
			0, // playVideoPerFist
			10, // luckyValue
			1000002, // prizeId
			0, // prizeCount
			10,
			null, // effectType
		})},
		// JavaFilterName: 新手必得卡包I
		{1000002, new Config_LotterySkillPool_Object(new object[20]{
			1000002, // id
			"新手必得卡包I", // name
			1001, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,0}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1006,40,2001,80,5006,120,1003,200,1005,280,2004,360,3006,440,3007,520,4006,600,5005,680,1002,840,2002,1000,2003,1160,3004,1320,4004,1480,4005,1640,5004,1800,6002,1960,6003,2120,2005,2280,2006,2600,3001,2920,3003,3240,3005,3560,4002,3880,4003,4200,5002,4520,5003,4840,1001,5531,1004,6222,2007,6542,3002,7233,4001,7924,4007,8615,5001,9306,6001,10000}, // weight
			null,

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学II
		{1000001, new Config_LotterySkillPool_Object(new object[20]{
			1000001, // id
			"高级武学II", // name
			1002, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1006,40,2001,80,5006,120,1003,200,1005,280,2004,360,3006,440,3007,520,4006,600,5005,680,1002,840,2002,1000,2003,1160,3004,1320,4004,1480,4005,1640,5004,1800,6002,1960,6003,2120,1000003,2120,2005,2280,2006,2600,3001,2920,3003,3240,3005,3560,4002,3880,4003,4200,5002,4520,5003,4840,1000002,4840,1001,5593,1004,6346,2007,6666,3002,6986,4001,7739,4007,8492,5001,9245,6001,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包1
		{1120001, new Config_LotterySkillPool_Object(new object[20]{
			1120001, // id
			"替换卡包1", // name
			1003, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,1212,1002,1469,1003,1598,2002,1855,2003,2112,2006,2627,3001,3142,3003,3657,3005,4172,4002,4687,4003,5202,4006,5331,4007,6543,5001,7755,5002,8270,5004,8527,6001,9742,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包2
		{1120002, new Config_LotterySkillPool_Object(new object[20]{
			1120002, // id
			"替换卡包2", // name
			1004, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,1063,1004,2126,1005,2239,1006,2295,1002,2521,1003,2634,2002,2860,2003,3086,2006,3538,3001,3990,3003,4442,3005,4894,4002,5346,4003,5798,4006,5911,4007,6974,5001,8037,5002,8489,5004,8715,6001,9780,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包3
		{1120003, new Config_LotterySkillPool_Object(new object[20]{
			1120003, // id
			"替换卡包3", // name
			1005, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,980,1004,1960,1005,2064,1006,2116,1002,2324,1003,2428,2002,2636,2003,2844,2006,3260,2001,3312,2004,3416,2005,3624,2007,4040,3001,4456,3003,4872,3005,5288,4002,5704,4003,6120,4006,6224,4007,7204,5001,8184,5002,8600,5004,8808,6001,9790,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包4
		{1120004, new Config_LotterySkillPool_Object(new object[20]{
			1120004, // id
			"替换卡包4", // name
			1006, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,904,1004,1808,1005,1904,1006,1952,1002,2144,1003,2240,2002,2432,2003,2624,2006,3008,2001,3056,2004,3152,2005,3344,2007,3728,3001,4112,3003,4496,3005,4880,3002,5264,3004,5456,3006,5552,3007,5648,4002,6032,4003,6416,4006,6512,4007,7416,5001,8320,5002,8704,5004,8896,6001,9803,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包5
		{1120005, new Config_LotterySkillPool_Object(new object[20]{
			1120005, // id
			"替换卡包5", // name
			1007, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,801,1004,1602,1005,1687,1006,1730,1002,1900,1003,1985,2002,2155,2003,2325,2006,2665,2001,2708,2004,2793,2005,2963,2007,3303,3001,3643,3003,3983,3005,4323,3002,4663,3004,4833,3006,4918,3007,5003,4002,5343,4003,5683,4006,5768,4007,6569,4001,7370,4004,7540,4005,7710,5001,8511,5002,8851,5004,9021,6001,9824,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包6
		{1120006, new Config_LotterySkillPool_Object(new object[20]{
			1120006, // id
			"替换卡包6", // name
			1008, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,765,1004,1530,1005,1611,1006,1652,1002,1815,1003,1896,2002,2059,2003,2222,2006,2547,2001,2588,2004,2669,2005,2832,2007,3157,3001,3482,3003,3807,3005,4132,3002,4457,3004,4620,3006,4701,3007,4782,4002,5107,4003,5432,4006,5513,4007,6278,4001,7043,4004,7206,4005,7369,5001,8134,5002,8459,5004,8622,5003,8947,5005,9028,5006,9069,6001,9836,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 替换卡包7
		{1120007, new Config_LotterySkillPool_Object(new object[20]{
			1120007, // id
			"替换卡包7", // name
			1008, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1001,753,1004,1506,1005,1586,1006,1626,1002,1786,1003,1866,2002,2026,2003,2186,2006,2506,2001,2546,2004,2626,2005,2786,2007,3106,3001,3426,3003,3746,3005,4066,3002,4386,3004,4546,3006,4626,3007,4706,4002,5026,4003,5346,4006,5426,4007,6179,4001,6932,4004,7092,4005,7252,5001,8005,5002,8325,5004,8485,5003,8805,5005,8885,5006,8925,6003,9085,6001,9840,6002,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 青城I
		{100001, new Config_LotterySkillPool_Object(new object[20]{
			100001, // id
			"青城I", // name
			201, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_qingcheng","pic_card_text_qingcheng_1","pic_card_qingcheng_1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,1000004,338,1002,339,1000003,781,1000002,1667,1001,1671,1004,1675,1000001,3449,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 少林I
		{100002, new Config_LotterySkillPool_Object(new object[20]{
			100002, // id
			"少林I", // name
			202, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_shaolin","pic_card_text_shaolin_1","pic_card_shaolin_1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,1000004,338,3004,339,1000003,781,3001,783,3003,785,3005,787,1000002,1673,3002,1677,1000001,3451,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 逍遥I
		{100003, new Config_LotterySkillPool_Object(new object[20]{
			100003, // id
			"逍遥I", // name
			203, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_xiaoyao","pic_card_text_xiaoyao_1","pic_card_xiaoren_xiaoyao1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,1000004,338,2002,339,2003,340,1000003,782,2005,784,2006,786,1000002,1672,2007,1676,1000001,3450,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 大理I
		{100004, new Config_LotterySkillPool_Object(new object[20]{
			100004, // id
			"大理I", // name
			204, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_dali","pic_card_text_dali_1","pic_card_dali_1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,5005,118,1000004,338,5004,339,1000003,781,5002,783,5003,785,1000002,1671,5001,1675,1000001,3449,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 丐帮I
		{100005, new Config_LotterySkillPool_Object(new object[20]{
			100005, // id
			"丐帮I", // name
			205, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaibang","pic_card_text_gaibang_1","pic_card_gaibang_1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,1000004,338,4004,339,4005,340,1000003,782,4002,784,4003,786,1000002,1672,4001,1676,4007,1680,1000001,3454,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 散人I
		{100006, new Config_LotterySkillPool_Object(new object[20]{
			100006, // id
			"散人I", // name
			206, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_sanren","pic_card_text_sanren_1","pic_card_sanren_1"}, // image
			"白-蓝武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {101,1500}, // popItems

			0, // price01
			0, // price10
			500, // price500
			1000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1000005,118,1000004,338,6002,339,6003,340,1000003,782,1000002,1668,6001,1672,1000001,3446,1000000,10000}, // weight
			null,

			//继续视频播放
			720, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			0, // prizeCount
			20,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖青城
		{110001, new Config_LotterySkillPool_Object(new object[20]{
			110001, // id
			"江湖青城", // name
			8, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_qingcheng","pic_card_text_qingcheng_2","pic_card_qingcheng_2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1006,6,1000005,258,1003,270,1005,282,1000004,786,1002,810,1000003,1818,1000002,3834,1001,3930,1004,4026,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖少林
		{110002, new Config_LotterySkillPool_Object(new object[20]{
			110002, // id
			"江湖少林", // name
			7, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_shaolin","pic_card_text_shaolin_2","pic_card_shaolin_2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1000005,252,3006,264,3007,276,1000004,780,3004,804,1000003,1812,3001,1860,3003,1908,3005,1956,1000002,3972,3002,4068,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖逍遥
		{110003, new Config_LotterySkillPool_Object(new object[20]{
			110003, // id
			"江湖逍遥", // name
			6, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_xiaoyao","pic_card_text_xiaoyao_2","pic_card_xiaoren_xiaoyao2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {2001,6,1000005,258,2004,270,1000004,774,2002,798,2003,822,1000003,1830,2005,1878,2006,1926,1000002,3942,2007,4038,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖大理
		{110004, new Config_LotterySkillPool_Object(new object[20]{
			110004, // id
			"江湖大理", // name
			5, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_dali","pic_card_text_dali_2","pic_card_dali_2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {5006,6,1000005,258,5005,270,1000004,774,5004,798,1000003,1806,5002,1854,5003,1902,1000002,3918,5001,4014,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖丐帮
		{110005, new Config_LotterySkillPool_Object(new object[20]{
			110005, // id
			"江湖丐帮", // name
			4, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaibang","pic_card_text_gaibang_2","pic_card_gaibang_2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1000005,252,4006,264,1000004,768,4004,792,4005,816,1000003,1824,4002,1872,4003,1920,1000002,3936,4001,4032,4007,4128,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 江湖散人
		{110006, new Config_LotterySkillPool_Object(new object[20]{
			110006, // id
			"江湖散人", // name
			3, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_sanren","pic_card_text_sanren_2","pic_card_sanren_2"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"00101c", // popPicurl
			new System.Collections.Generic.List<int> {102,400}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			10000, // price1000
			0, // price5000
			new System.Collections.Generic.List<int> {1000005,252,1000004,756,6002,780,6003,804,1000003,1812,1000002,3828,6001,3924,1000001,10000}, // weight
			new System.Collections.Generic.List<int> {50},

			//继续视频播放
			0, // playVideoPerFist
			0, // luckyValue
			0, // prizeId
			1440, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120001, new Config_LotterySkillPool_Object(new object[20]{
			120001, // id
			"高级武学", // name
			102, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1002,40,1003,44,2002,52,2003,60,2006,76,3001,92,3003,108,3005,124,4002,140,4003,156,4006,160,4007,192,5001,224,5002,240,5004,248,6001,280,6002,288,1000001,290,1000001,294,1000003,694,1000002,1494,1000001,3094,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120001, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120002, new Config_LotterySkillPool_Object(new object[20]{
			120002, // id
			"高级武学", // name
			103, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,3001,130,3003,146,3005,162,4002,178,4003,194,4006,198,4007,230,5001,262,5002,278,5004,286,6001,318,6002,326,1000001,328,1000001,332,1000003,732,1000002,1532,1000001,3132,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120002, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120003, new Config_LotterySkillPool_Object(new object[20]{
			120003, // id
			"高级武学", // name
			104, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,2001,116,2004,120,2005,136,2007,168,3001,184,3003,200,3005,216,4002,232,4003,248,4006,252,4007,284,5001,316,5002,332,5004,340,6001,372,6002,380,1000001,382,1000001,386,1000003,786,1000002,1586,1000001,3186,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120003, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120004, new Config_LotterySkillPool_Object(new object[20]{
			120004, // id
			"高级武学", // name
			105, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,2001,116,2004,120,2005,136,2007,168,3001,184,3003,200,3005,216,3002,248,3004,256,3006,260,3007,264,4002,280,4003,296,4006,300,4007,332,5001,364,5002,380,5004,388,6001,420,6002,428,1000001,430,1000001,434,1000003,834,1000002,1634,1000001,3234,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120004, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120005, new Config_LotterySkillPool_Object(new object[20]{
			120005, // id
			"高级武学", // name
			106, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,2001,116,2004,120,2005,136,2007,168,3001,184,3003,200,3005,216,3002,248,3004,256,3006,260,3007,264,4002,280,4003,296,4006,300,4007,332,4001,364,4004,372,4005,380,5001,412,5002,428,5004,436,6001,468,6002,476,1000001,478,1000001,482,1000003,882,1000002,1682,1000001,3282,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120005, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120006, new Config_LotterySkillPool_Object(new object[20]{
			120006, // id
			"高级武学", // name
			107, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,2001,116,2004,120,2005,136,2007,168,3001,184,3003,200,3005,216,3002,248,3004,256,3006,260,3007,264,4002,280,4003,296,4006,300,4007,332,4001,364,4004,372,4005,380,5001,412,5002,428,5004,436,5003,452,5005,456,5006,458,6001,490,6002,498,1000001,500,1000001,504,1000003,904,1000002,1704,1000001,3304,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120006, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
		// JavaFilterName: 高级武学
		{120007, new Config_LotterySkillPool_Object(new object[20]{
			120007, // id
			"高级武学", // name
			107, // coin
			new System.Collections.Generic.List<string> {"pic_card_bg_gaoji","pic_card_text_gaoji","pic_card_gaoji"}, // image
			"白-橙武学卡\n灰-橙木人桩", // popupComment
			"240000", // popPicurl
			new System.Collections.Generic.List<int> {102,200}, // popItems

			100, // price01
			500, // price10
			1000, // price500
			2000, // price1000
			5000, // price5000
			new System.Collections.Generic.List<int> {1001,32,1004,64,1005,68,1006,70,1002,78,1003,82,2002,90,2003,98,2006,114,2001,116,2004,120,2005,136,2007,168,3001,184,3003,200,3005,216,3002,248,3004,256,3006,260,3007,264,4002,280,4003,296,4006,300,4007,332,4001,364,4004,372,4005,380,5001,412,5002,428,5004,436,5003,452,5005,456,5006,458,6003,466,6001,498,6002,506,1000001,508,1000001,512,1000003,912,1000002,1712,1000001,3312,1000000,10000}, // weight
			new System.Collections.Generic.List<int> {0,50},

			//继续视频播放
			720, // playVideoPerFist
			20, // luckyValue
			1120007, // prizeId
			0, // prizeCount
			0,
			new System.Collections.Generic.List<int> {1,0}, // effectType
		})},
	};

    /// <summary>
    /// Looks up a pool by id. It returns null for any id not present as a key, including 0 and
    /// negative ids, so callers must handle null before reading fields. Every shown prizeId and
    /// coin value is just a number in an entry. Passing one here finds a pool only when it is also
    /// a key; for example 1000002 is a key, but 1003 is not.
    /// </summary>
    public Config_LotterySkillPool_Object Get(int kID)
    {
        // This starts as null so the miss path has a defined value. TryGetValue also writes the
        // default, null, into it when the key is absent.
        Config_LotterySkillPool_Object kObject = null;

        // TryGetValue avoids the KeyNotFoundException that the indexer would throw on a missing
        // id. This makes a miss an ordinary null result.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
            return null;

        // The stored object itself is returned, not a copy. Its lists are the ones held by the
        // object built in the table, so changing them changes the pool for every later caller.
        return kObject;
    }
}
