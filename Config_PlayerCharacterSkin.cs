/*
 * Builds a fixed in-memory table of character and skin rows keyed by integer id, and answers
 * lookups from it. A lazily created shared instance fills one dictionary in its constructor, and
 * Get reads from that dictionary. Each row is handed to Config_PlayerCharacterSkin_Object as a
 * 17-element positional object array. All rows are added once, during construction, and nothing in
 * this class removes or reloads them. Keys fall in three bands: four-digit base characters,
 * six-digit alternate skins of those characters, and seven-digit rows whose four numeric slots and
 * description text are the same across the band.
 */
using System.Collections.Generic;

/// <summary>
/// 角色表 皮肤表
/// </summary>
public class Config_PlayerCharacterSkin
{
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance, and this class
    /// never clears it. After that first read, every read returns the same object.
    /// </summary>
    private static Config_PlayerCharacterSkin m_kInstance = null;

    /// <summary>
    /// Shared table. The constructor is public, so other code can still create extra instances with
    /// new. Each of those builds its own dictionary and its own row objects, separate from the
    /// shared one.
    /// </summary>
    public static Config_PlayerCharacterSkin Instance
    {
        // Reading this property for the first time pays the full cost of building every row. Later
        // reads cost only a null check.
        get
        {
            // On the first call m_kInstance is null, so the right side constructs the table and
            // assigns it, and the value of that assignment is returned. On every later call the
            // field is non-null and is returned without building anything.
            return m_kInstance ?? (m_kInstance = new Config_PlayerCharacterSkin());
        }
    }

    /// <summary>
    /// readonly fixes only the field's reference. The dictionary is public and mutable, so any
    /// caller can add, remove or overwrite rows, and every later Get on the same instance sees
    /// those changes. In every row added below, the first array element equals the key it is stored
    /// under.
    /// </summary>
    public readonly Dictionary<int, Config_PlayerCharacterSkin_Object> m_kAllObject = new Dictionary<int, Config_PlayerCharacterSkin_Object>();
    /// <summary>
    /// Adds all rows in source order. Dictionary.Add throws ArgumentException on a repeated key, so
    /// a new row needs an id not already listed here, or the constructor throws and the first
    /// Instance read fails with it. Each row creates its own List&lt;int&gt;, so changing one row's
    /// list leaves the others unchanged.
    /// </summary>
    public Config_PlayerCharacterSkin()
    {
        // First base row. The array is read by position: id, display name, an int, skeleton asset
        // name, an int, a three-int list, comment picture, second skeleton name, voice, half-body,
        // dialogue, action, four ints, then the description. Adding or dropping one element shifts
        // every later value into the wrong slot.
        m_kAllObject.Add(1001, new Config_PlayerCharacterSkin_Object(new object[]{
            												1001,
            												"穆云真",
            												0,
            												"qingcheng_SkeletonData",
            												128,
            												new List<int>(){20, 10, 0},
            												"Comment_pic_nvjian",
            												"female_zhu_SkeletonData",
            												"Voice_hero_myz_1",
            												"HalfBody_QC_nvjian",
            												"Dialogue_QC_nvjian_duihua",
            												"Action_NvJian",
            												100201,
            												100204,
            												100205,
            												100206,
            												"青城派大师姐，藏羌名门之后。她武功高强，性格冷淡不易亲近，但对门下弟子一视同仁，深受同门敬爱，身负一派之望。因姿容秀丽、气质绝俗，穆云真行走江湖以来，向她心存爱慕行者甚多，但她心有所系，曾经沧海难为水，对狂蜂浪蝶一向不假辞色。三个月前，关外神秘人力挫青城，穆云真因在外游历得以幸免。五大派的请帖已发到她手中，她立誓要夺得魁首、学会五派绝学，重振青城！"}));

        // Base row 1002. It and its skin row 100201 are the only rows that use Action_KuaiNan.
        // Rows 1001, 100101 and 100102 use Action_NvJian, and every other row uses
        // Action_ZhangLao.
        m_kAllObject.Add(1002, new Config_PlayerCharacterSkin_Object(new object[]{
            												1002,
            												"陆星驰",
            												4,
            												"xiaoyao_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_kuainan",
            												"male_zhu_SkeletonData",
            												"Voice_hero_lxc_1",
            												"HalfBody_XY_kuainan",
            												"Dialogue_XY_kuainan_duihua",
            												"Action_KuaiNan",
            												100101,
            												100104,
            												100105,
            												100106,
            												"逍遥派掌门逍遥子的独子，容貌英俊，性情直率爽朗。生母是名动京师的优伶，在陆星驰五岁时便离去，原因不明，逍遥门内众说纷纭，他因此和父亲日渐生疏，但十分宠爱小师妹陆烟烟。陆星驰于武道天分极高，却极易冲动，好逞一时之快，尤好茶后与人许诺，但也一诺千金、言出必行。江湖人有言：“千金虽重，不及星驰一诺。”三个月前，关外神秘人渗入中原，武林盟向各派侠少发出英雄帖，陆星驰也是其中之一。"}));

        // Base row 1003. Its dialogue string has no _duihua suffix, unlike rows 1001, 1002 and
        // 1005. Its four trailing ints follow the 13xxxx, 12xxxx, 12xxxx, 30xxxx shape shared by
        // base rows 1003, 1004 and 1006 to 1009.
        m_kAllObject.Add(1003, new Config_PlayerCharacterSkin_Object(new object[]{
            												1003,
            												"陆烟烟",
            												5,
            												"xiaoyaoxiaoshimei_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_xiaoshimei",
            												"luyanyan_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_XY_xiaoshimei",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												130105,
            												120501,
            												120502,
            												300105,
            												"天资聪颖，习武奇才，三岁被逍遥派掌门逍遥子收为弟子，得名陆烟烟，于暗器一道极有天分，堪称门内第一人。性情娇憨可爱、古灵精怪，贪财又好玩耍，常对同门做一些无伤大雅的恶作剧。她入门一十四载，从未出过山门，期望和大师兄同行游历。关外神秘人力破青城派后，武林盟发出数封英雄帖召集侠少共商大事，逍遥派得其中之二，门内商议之后，同意陆烟烟赴会。"}));

        // Base row 1004 carries the largest fifth value among the base rows, 140, and the list {0,
        // 50, 0}. The seven-digit rows 1000701 and 1000702 repeat both of these values.
        m_kAllObject.Add(1004, new Config_PlayerCharacterSkin_Object(new object[]{
            												1004,
            												"觉明",
            												8,
            												"jueming_SkeletonData",
            												140,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_jueming",
            												"jueming_zhu_SkeletonData",
            												"Voice_hero_jm_1",
            												"HalfBody_SL_jueming",
            												"Dialogue_SL_jueming",
            												"Action_ZhangLao",
            												130102,
            												120301,
            												120302,
            												300102,
            												"少林堂主。本名魏朗，本是嵩山下魏姓农户之子，但心有少林，两岁时他随父母入门拜师，他眼望师尊金像，笑着叫了声“师傅”，被师父渡禅收为弟子，从此取名觉明。他性情为人正直、刚正不阿，于武一道是天纵之才，舞勺之岁便练成绝技金钟罩，而立之年更是于门中大比，力挫一众同门，成为少林有史以来年纪最轻的少林首席。关外神秘人力破青城的消息近日传入寺中，师父渡禅收到五派同盟的英雄帖，觉明自请出战，决意与神秘人一战。"}));

        // Base row 1005. Its four trailing ints are the consecutive-style group 100301, 100304,
        // 100305, 100306. Rows 1001 and 1002 use the same layout with 1002 and 1001 in the middle
        // digits.
        m_kAllObject.Add(1005, new Config_PlayerCharacterSkin_Object(new object[]{
            												1005,
            												"何太平",
            												1,
            												"gaibangzhanglao_SkeletonData",
            												120,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_zhanglao",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_htp_1",
            												"HalfBody_GB_ZhangLao",
            												"Dialogue_GB_zhanglao_duihua",
            												"Action_ZhangLao",
            												100301,
            												100304,
            												100305,
            												100306,
            												"丐帮九袋长老，年高德劭，久经江湖沉浮。性情看似嬉笑怒骂，实则心思缜密、爱惜人才，是丐帮帮主之下第一话事人。何太平极擅轻功、棍法，游荡江湖时常穿一身破衣烂衫，他怀揣茶壶、手持桃木杖，醒时向行人讨钱买茶，睡时便以天为被、以地为床，趁兴高唱莲花落。关外神秘人来势汹汹，扬言要踏平中原武林，丐帮亦不能置身事外，何太平已拿到英雄帖，启程赶赴英雄会。"}));

        // Base row 1006 is the only base row whose second skeleton name, hexiaofang_SkeletonData,
        // lacks the _zhu part. Its list is all zeros, and its fifth value, 114, is the smallest in
        // the table.
        m_kAllObject.Add(1006, new Config_PlayerCharacterSkin_Object(new object[]{
            												1006,
            												"何小放",
            												2,
            												"gaibangzhengtai_SkeletonData",
            												114,
            												new List<int>(){0, 0, 0},
            												"Comment_pic_zhengtai",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_hxf_1",
            												"HalfBody_GB_zhengtai",
            												"Dialogue_GB_zhengtai",
            												"Action_ZhangLao",
            												130106,
            												120601,
            												120602,
            												300101,
            												"丐帮分舵舵主。本名齐小放，镇江木匠之子，但六岁踏上拜师学艺之路，以童稚之龄孤身上路，到抚州投亲，抚州的叔父待他视如己出，但不到半年，叔父卷入江湖纷争，齐小放毅然拜入丐帮何太平门下，改名何小放。因年少经历坎坷，养成睚眦必报的品性，擅长结交三教九流，于机关巧技天赋极高，年纪轻轻便成为分舵舵主。关外神秘人挑衅中原，丐帮收到两封英雄帖，谁能夺得英雄会魁首，谁便有机会成为五派英雄，何小放主动请缨，想趁此时机，将机关术发扬光大。"}));

        // Base row 1007 is the parent of two skin rows, 100701 and 100702. Changing any string
        // these three rows share, such as the voice or description, therefore means editing it in
        // all three places.
        m_kAllObject.Add(1007, new Config_PlayerCharacterSkin_Object(new object[]{
            												1007,
            												"段拂衣",
            												9,
            												"dalihuangzi_SkeletonData",
            												125,
            												new List<int>(){0, 0, 0},
            												"Comment_pic_huangzi",
            												"dalihuangzi_zhu_SkeletonData",
            												"Voice_hero_dfy_1",
            												"HalfBody_DL_dalihuangzi",
            												"Dialogue_DL_huangzi",
            												"Action_ZhangLao",
            												130101,
            												120401,
            												120402,
            												300103,
            												"出身大理皇族，容貌俊美、性情挑剔，既擅刀剑暗器，也解经史子集。因段拂衣常着一身白衣，轻功高妙如凌风踏云，江湖人送他“鹤公子”之名。他及冠之岁游历江南，深爱此地胜景，重金在姑苏十里莲塘置下别苑，并亲笔题下门联“一生唯愿此云间，万古长风入此怀”。一年前，段拂衣与青城派的穆云真偶得一面之缘，从此情根深种，将莲塘别苑更名为“留云居”。关外神秘人于数月前力挫青城，段拂衣得知穆云真平安无事、即将前往武林大会，也立刻动身赴会。"}));

        // Base row 1008. Its list {0, 50, 0} matches row 1004, but its fifth value is 138 rather
        // than 140.
        m_kAllObject.Add(1008, new Config_PlayerCharacterSkin_Object(new object[]{
            												1008,
            												"闻人哭",
            												6,
            												"zhongyuanyiren_SkeletonData",
            												138,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_wenrenku",
            												"zhongyuanyiren_zhu_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_SR_wenrenku",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												130103,
            												120101,
            												120102,
            												300104,
            												"真名不知，身世未解，年龄成谜，武学自成一派。此人喜怒无常、性情乖张，是江湖中排名第一的义士。成名前功过参半，能为稚子所一语夜奔千里，伸张正义；也能为千两黄金，挑战德高望重的武林名宿。因他出道十五载，只有一次失手，所练武学又极其怪异，练成后面容发青、如同枯枝，所到之处，必闻悲泣，他自号“闻人哭”，江湖人则敬畏地称他“青面无常”。关外神秘人发难，中原武林告急，五派发出英雄帖举办英雄大会，不论出身如何，尽可一较长短，闻人哭已拿到请帖。"}));

        // Last base row, 1009. Its third value, 7, is one of 0, 1, 2, 4, 5, 6, 7, 8 and 9, which
        // the nine base rows carry without repeats.
        m_kAllObject.Add(1009, new Config_PlayerCharacterSkin_Object(new object[]{
            												1009,
            												"阿妙",
            												7,
            												"miaojiangshaonv_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_miaojiangnv",
            												"miaojiangshaonv_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_SR_miaojiangnv",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												130104,
            												120201,
            												120202,
            												300106,
            												"苗疆的饲蛇少女，汉名阿妙，是黑苗后代。本幽居山中无忧无虑，十六岁那年在陷阱中救下一名中原剑客，被对方花言巧语所迷，错付芳心被偷走情蛊，阿妙追到中原夺回情蛊，从此立誓不嫁。无门无派，是江湖散人，武艺稀松平常，但控蛇之术天下无双，所饲银环蛇毒性极烈、沾之则陨，江湖人送“银蛇姬”之名。为对抗关外神秘人，五派举办英雄大会，除五派弟子，江湖散人亦可赴会，夺取魁首学得五派绝学，阿妙也收到了请帖。"}));

        // First skin row. Each six-digit key is its base row's id times 100 plus a variant number;
        // for example, 100101 is 1001 × 100 + 1 and 100702 is 1007 × 100 + 2. Each skin row copies
        // its base row's fifth value, list, comment picture, second skeleton, voice, dialogue,
        // action, four ints and description. It differs only in the name, the third value, the
        // skeleton and the half-body string.
        m_kAllObject.Add(100101, new Config_PlayerCharacterSkin_Object(new object[]{
            												100101,
            												"<color=#95fffb>奇缘白蛇</color> <color=#ffffff>穆云真</color>",
            												302,
            												"baishe_muyunzhen_SkeletonData",
            												128,
            												new List<int>(){20, 10, 0},
            												"Comment_pic_nvjian",
            												"female_zhu_SkeletonData",
            												"Voice_hero_myz_1",
            												"HalfBody_QC_nvjian_baise",
            												"Dialogue_QC_nvjian_duihua",
            												"Action_NvJian",
            												100201,
            												100204,
            												100205,
            												100206,
            												"青城派大师姐，藏羌名门之后。她武功高强，性格冷淡不易亲近，但对门下弟子一视同仁，深受同门敬爱，身负一派之望。因姿容秀丽、气质绝俗，穆云真行走江湖以来，向她心存爱慕行者甚多，但她心有所系，曾经沧海难为水，对狂蜂浪蝶一向不假辞色。三个月前，关外神秘人力挫青城，穆云真因在外游历得以幸免。五大派的请帖已发到她手中，她立誓要夺得魁首、学会五派绝学，重振青城！"}));

        // Second variant of base 1001, key 1001 × 100 + 2. Its name, like every six-digit key's,
        // wraps a colored label and a white character name in inline color tags, so code that
        // shows this name must handle or strip that markup.
        m_kAllObject.Add(100102, new Config_PlayerCharacterSkin_Object(new object[]{
            												100102,
            												"<color=#95fffb>京剧花旦</color> <color=#ffffff>穆云真</color>",
            												301,
            												"qingcheng_jingjv_SkeletonData",
            												128,
            												new List<int>(){20, 10, 0},
            												"Comment_pic_nvjian",
            												"female_zhu_SkeletonData",
            												"Voice_hero_myz_1",
            												"HalfBody_QC_nvjian_jingju",
            												"Dialogue_QC_nvjian_duihua",
            												"Action_NvJian",
            												100201,
            												100204,
            												100205,
            												100206,
            												"青城派大师姐，藏羌名门之后。她武功高强，性格冷淡不易亲近，但对门下弟子一视同仁，深受同门敬爱，身负一派之望。因姿容秀丽、气质绝俗，穆云真行走江湖以来，向她心存爱慕行者甚多，但她心有所系，曾经沧海难为水，对狂蜂浪蝶一向不假辞色。三个月前，关外神秘人力挫青城，穆云真因在外游历得以幸免。五大派的请帖已发到她手中，她立誓要夺得魁首、学会五派绝学，重振青城！"}));

        // Only variant of base 1002. Its half-body string adds the _jingju suffix to the base
        // row's value. Rows 100102, 100501 and 100702 use the same suffix on their own bases.
        m_kAllObject.Add(100201, new Config_PlayerCharacterSkin_Object(new object[]{
            												100201,
            												"<color=#95fffb>京剧武生</color> <color=#ffffff>陆星驰</color>",
            												401,
            												"xiaoyao_jingjv_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_kuainan",
            												"male_zhu_SkeletonData",
            												"Voice_hero_lxc_1",
            												"HalfBody_XY_kuainan_jingju",
            												"Dialogue_XY_kuainan_duihua",
            												"Action_KuaiNan",
            												100101,
            												100104,
            												100105,
            												100106,
            												"逍遥派掌门逍遥子的独子，容貌英俊，性情直率爽朗。生母是名动京师的优伶，在陆星驰五岁时便离去，原因不明，逍遥门内众说纷纭，他因此和父亲日渐生疏，但十分宠爱小师妹陆烟烟。陆星驰于武道天分极高，却极易冲动，好逞一时之快，尤好茶后与人许诺，但也一诺千金、言出必行。江湖人有言：“千金虽重，不及星驰一诺。”三个月前，关外神秘人渗入中原，武林盟向各派侠少发出英雄帖，陆星驰也是其中之一。"}));

        // Variant of base 1003. Here _huadie is appended to both the skeleton and the half-body
        // names, as in row 100601. The remaining fields repeat row 1003 exactly.
        m_kAllObject.Add(100301, new Config_PlayerCharacterSkin_Object(new object[]{
            												100301,
            												"<color=#95fffb>化蝶</color> <color=#ffffff>陆烟烟</color>",
            												501,
            												"xiaoyaoxiaoshimei_huadie_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_xiaoshimei",
            												"luyanyan_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_XY_xiaoshimei_huadie",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												130105,
            												120501,
            												120502,
            												300105,
            												"天资聪颖，习武奇才，三岁被逍遥派掌门逍遥子收为弟子，得名陆烟烟，于暗器一道极有天分，堪称门内第一人。性情娇憨可爱、古灵精怪，贪财又好玩耍，常对同门做一些无伤大雅的恶作剧。她入门一十四载，从未出过山门，期望和大师兄同行游历。关外神秘人力破青城派后，武林盟发出数封英雄帖召集侠少共商大事，逍遥派得其中之二，门内商议之后，同意陆烟烟赴会。"}));

        // Variant of base 1004. Its half-body name uses the _baise suffix, as rows 100101, 100701
        // and 100901 do, while its skeleton name is not derived from the base skeleton string.
        m_kAllObject.Add(100401, new Config_PlayerCharacterSkin_Object(new object[]{
            												100401,
            												"<color=#95fffb>奇缘法师</color> <color=#ffffff>觉明</color>",
            												801,
            												"fangzhang_jueming_SkeletonData",
            												140,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_jueming",
            												"jueming_zhu_SkeletonData",
            												"Voice_hero_jm_1",
            												"HalfBody_SL_jueming_baise",
            												"Dialogue_SL_jueming",
            												"Action_ZhangLao",
            												130102,
            												120301,
            												120302,
            												300102,
            												"少林堂主。本名魏朗，本是嵩山下魏姓农户之子，但心有少林，两岁时他随父母入门拜师，他眼望师尊金像，笑着叫了声“师傅”，被师父渡禅收为弟子，从此取名觉明。他性情为人正直、刚正不阿，于武一道是天纵之才，舞勺之岁便练成绝技金钟罩，而立之年更是于门中大比，力挫一众同门，成为少林有史以来年纪最轻的少林首席。关外神秘人力破青城的消息近日传入寺中，师父渡禅收到五派同盟的英雄帖，觉明自请出战，决意与神秘人一战。"}));

        // Variant of base 1005. Its third value is 101, while the base row carries 1, so the skin
        // rows' third values do not repeat the base value.
        m_kAllObject.Add(100501, new Config_PlayerCharacterSkin_Object(new object[]{
            												100501,
            												"<color=#95fffb>京剧武丑</color> <color=#ffffff>何太平</color>",
            												101,
            												"gaibangzhanglao_jingjv_SkeletonData",
            												120,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_zhanglao",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_htp_1",
            												"HalfBody_GB_ZhangLao_jingju",
            												"Dialogue_GB_zhanglao_duihua",
            												"Action_ZhangLao",
            												100301,
            												100304,
            												100305,
            												100306,
            												"丐帮九袋长老，年高德劭，久经江湖沉浮。性情看似嬉笑怒骂，实则心思缜密、爱惜人才，是丐帮帮主之下第一话事人。何太平极擅轻功、棍法，游荡江湖时常穿一身破衣烂衫，他怀揣茶壶、手持桃木杖，醒时向行人讨钱买茶，睡时便以天为被、以地为床，趁兴高唱莲花落。关外神秘人来势汹汹，扬言要踏平中原武林，丐帮亦不能置身事外，何太平已拿到英雄帖，启程赶赴英雄会。"}));

        // Variant of base 1006. Like its base, it keeps the second skeleton
        // hexiaofang_SkeletonData, which the seven-digit rows 1000401 to 1000441 also use.
        m_kAllObject.Add(100601, new Config_PlayerCharacterSkin_Object(new object[]{
            												100601,
            												"<color=#95fffb>化蝶</color> <color=#ffffff>何小放</color>",
            												201,
            												"gaibangzhengtai_huadie_SkeletonData",
            												114,
            												new List<int>(){0, 0, 0},
            												"Comment_pic_zhengtai",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_hxf_1",
            												"HalfBody_GB_zhengtai_huadie",
            												"Dialogue_GB_zhengtai",
            												"Action_ZhangLao",
            												130106,
            												120601,
            												120602,
            												300101,
            												"丐帮分舵舵主。本名齐小放，镇江木匠之子，但六岁踏上拜师学艺之路，以童稚之龄孤身上路，到抚州投亲，抚州的叔父待他视如己出，但不到半年，叔父卷入江湖纷争，齐小放毅然拜入丐帮何太平门下，改名何小放。因年少经历坎坷，养成睚眦必报的品性，擅长结交三教九流，于机关巧技天赋极高，年纪轻轻便成为分舵舵主。关外神秘人挑衅中原，丐帮收到两封英雄帖，谁能夺得英雄会魁首，谁便有机会成为五派英雄，何小放主动请缨，想趁此时机，将机关术发扬光大。"}));

        // First of two variants of base 1007. Its third value, 902, is greater than that of the
        // second variant, 100702, which carries 901. The key order and the third-value order
        // therefore run opposite for this pair.
        m_kAllObject.Add(100701, new Config_PlayerCharacterSkin_Object(new object[]{
            												100701,
            												"<color=#95fffb>奇缘学徒</color> <color=#ffffff>段拂衣</color>",
            												902,
            												"shusheng_huangzi_SkeletonData",
            												125,
            												new List<int>(){0, 0, 0},
            												"Comment_pic_huangzi",
            												"dalihuangzi_zhu_SkeletonData",
            												"Voice_hero_dfy_1",
            												"HalfBody_DL_dalihuangzi_baise",
            												"Dialogue_DL_huangzi",
            												"Action_ZhangLao",
            												130101,
            												120401,
            												120402,
            												300103,
            												"出身大理皇族，容貌俊美、性情挑剔，既擅刀剑暗器，也解经史子集。因段拂衣常着一身白衣，轻功高妙如凌风踏云，江湖人送他“鹤公子”之名。他及冠之岁游历江南，深爱此地胜景，重金在姑苏十里莲塘置下别苑，并亲笔题下门联“一生唯愿此云间，万古长风入此怀”。一年前，段拂衣与青城派的穆云真偶得一面之缘，从此情根深种，将莲塘别苑更名为“留云居”。关外神秘人于数月前力挫青城，段拂衣得知穆云真平安无事、即将前往武林大会，也立刻动身赴会。"}));

        // Second variant of base 1007, key 1007 × 100 + 2. Removing base row 1007 would leave both
        // 100701 and 100702 without the row their ids are derived from. Get would still return
        // them, because nothing here checks that link.
        m_kAllObject.Add(100702, new Config_PlayerCharacterSkin_Object(new object[]{
            												100702,
            												"<color=#95fffb>京剧小生</color> <color=#ffffff>段拂衣</color>",
            												901,
            												"dalihuangzi_jingjv_SkeletonData",
            												125,
            												new List<int>(){0, 0, 0},
            												"Comment_pic_huangzi",
            												"dalihuangzi_zhu_SkeletonData",
            												"Voice_hero_dfy_1",
            												"HalfBody_DL_dalihuangzi_jingju",
            												"Dialogue_DL_huangzi",
            												"Action_ZhangLao",
            												130101,
            												120401,
            												120402,
            												300103,
            												"出身大理皇族，容貌俊美、性情挑剔，既擅刀剑暗器，也解经史子集。因段拂衣常着一身白衣，轻功高妙如凌风踏云，江湖人送他“鹤公子”之名。他及冠之岁游历江南，深爱此地胜景，重金在姑苏十里莲塘置下别苑，并亲笔题下门联“一生唯愿此云间，万古长风入此怀”。一年前，段拂衣与青城派的穆云真偶得一面之缘，从此情根深种，将莲塘别苑更名为“留云居”。关外神秘人于数月前力挫青城，段拂衣得知穆云真平安无事、即将前往武林大会，也立刻动身赴会。"}));

        // Variant of base 1008. The _heipao suffix appears on both its skeleton and half-body
        // names. All of its other fields equal row 1008's.
        m_kAllObject.Add(100801, new Config_PlayerCharacterSkin_Object(new object[]{
            												100801,
            												"<color=#95fffb>黑袍</color> <color=#ffffff>闻人哭</color>",
            												601,
            												"zhongyuanyiren_heipao_SkeletonData",
            												138,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_wenrenku",
            												"zhongyuanyiren_zhu_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_SR_wenrenku_heipao",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												130103,
            												120101,
            												120102,
            												300104,
            												"真名不知，身世未解，年龄成谜，武学自成一派。此人喜怒无常、性情乖张，是江湖中排名第一的义士。成名前功过参半，能为稚子所一语夜奔千里，伸张正义；也能为千两黄金，挑战德高望重的武林名宿。因他出道十五载，只有一次失手，所练武学又极其怪异，练成后面容发青、如同枯枝，所到之处，必闻悲泣，他自号“闻人哭”，江湖人则敬畏地称他“青面无常”。关外神秘人发难，中原武林告急，五派发出英雄帖举办英雄大会，不论出身如何，尽可一较长短，闻人哭已拿到请帖。"}));

        // Last skin row, the variant of base 1009. Lookups for 1009 and 100901 return separate
        // objects, even though 14 of their 17 elements are identical.
        m_kAllObject.Add(100901, new Config_PlayerCharacterSkin_Object(new object[]{
            												100901,
            												"<color=#95fffb>奇缘青蛇</color> <color=#ffffff>阿妙</color>",
            												701,
            												"miaojiangshaonv_qingshe_SkeletonData",
            												126,
            												new List<int>(){0, 10, 0},
            												"Comment_pic_miaojiangnv",
            												"miaojiangshaonv_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_SR_miaojiangnv_baise",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												130104,
            												120201,
            												120202,
            												300106,
            												"苗疆的饲蛇少女，汉名阿妙，是黑苗后代。本幽居山中无忧无虑，十六岁那年在陷阱中救下一名中原剑客，被对方花言巧语所迷，错付芳心被偷走情蛊，阿妙追到中原夺回情蛊，从此立誓不嫁。无门无派，是江湖散人，武艺稀松平常，但控蛇之术天下无双，所饲银环蛇毒性极烈、沾之则陨，江湖人送“银蛇姬”之名。为对抗关外神秘人，五派举办英雄大会，除五派弟子，江湖散人亦可赴会，夺取魁首学得五派绝学，阿妙也收到了请帖。"}));

        // First seven-digit row. Every row from here to the end carries 1000 in all four trailing
        // int slots and the same short description string. Its voice, comment picture and dialogue
        // strings are borrowed from a base character's row rather than named after this row.
        m_kAllObject.Add(1000101, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000101,
            												"宵小",
            												1010100,
            												"caokou1_SkeletonData",
            												125,
            												new List<int>(){0, 30, 0},
            												"Comment_pic_zhengtai",
            												"female_zhu_SkeletonData",
            												"Voice_hero_hxf_1",
            												"HalfBody_NPC_caomang",
            												"Dialogue_GB_zhengtai",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Differs from 1000101 only in its id, name, third value (1010200 against 1010100),
        // skeleton and half-body. The fifth value 125, the list {0, 30, 0} and all the shared
        // strings are the same.
        m_kAllObject.Add(1000201, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000201,
            												"歹人",
            												1010200,
            												"caokou2_SkeletonData",
            												125,
            												new List<int>(){0, 30, 0},
            												"Comment_pic_zhengtai",
            												"female_zhu_SkeletonData",
            												"Voice_hero_hxf_1",
            												"HalfBody_NPC_H_caomang",
            												"Dialogue_GB_zhengtai",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Starts a block of six rows, 1000301 to 1000351, that all use 126, the list {0, 20, 0},
        // Comment_pic_xiaoshimei, zhanglao_zhu_SkeletonData, Voice_hero_lyy_1 and
        // Dialogue_XY_xiaoshimei. Within the block they differ in id, name, third value, skeleton
        // and half-body.
        m_kAllObject.Add(1000301, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000301,
            												"逍遥男弟子",
            												1030100,
            												"nandizi1_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_XY_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Keys in this block step by 10 (1000301, 1000311, 1000321 and so on). Ids in between,
        // such as 1000302, are unused, and Get returns null for them.
        m_kAllObject.Add(1000311, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000311,
            												"青城男弟子",
            												1020100,
            												"nandizi2_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_QC_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Same shared fields as the other rows of the 1000301 block. Its skeleton
        // nandizi3_SkeletonData and its half-body HalfBody_DL_nandizi appear in no other row.
        m_kAllObject.Add(1000321, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000321,
            												"大理男弟子",
            												1070100,
            												"nandizi3_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_DL_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Its third value, 1060100, is also carried by row 1000341. Code that searches rows by
        // that value rather than by key would find two matches.
        m_kAllObject.Add(1000331, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000331,
            												"丐帮男弟子",
            												1060100,
            												"nandizi4_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_GB_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Shares its third value with 1000331 and its half-body string with 1000351. Only the
        // skeleton name, nandizi5_SkeletonData, is unique to this row.
        m_kAllObject.Add(1000341, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000341,
            												"少林男弟子",
            												1060100,
            												"nandizi5_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_SR_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Last row of the 1000301 block. Its third value, 1040100, does not occur in any other
        // row.
        m_kAllObject.Add(1000351, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000351,
            												"散人男弟子",
            												1040100,
            												"nandizi6_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_xiaoshimei",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_lyy_1",
            												"HalfBody_SR_nandizi",
            												"Dialogue_XY_xiaoshimei",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Starts the 1000401 block. Each row here takes the skeleton of the matching 1000301-block
        // row with _hh appended, for example nandizi1_SkeletonData becoming
        // nandizi1_hh_SkeletonData. All rows in the block use Comment_pic_wenrenku,
        // hexiaofang_SkeletonData, Voice_hero_wrk_1 and Dialogue_SR_wenrenku.
        m_kAllObject.Add(1000401, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000401,
        												"黑衣逍遥男弟子",
        												1030200,
        												"nandizi1_hh_SkeletonData",
        												126,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_wenrenku",
        												"hexiaofang_SkeletonData",
        												"Voice_hero_wrk_1",
        												"HalfBody_XY_nandizi_hh",
        												"Dialogue_SR_wenrenku",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Compared with 1000311, its third value rises from 1020100 to 1020200. The other rows in
        // this block follow the same step from their 1000301-block counterparts, for example
        // 1030100 to 1030200.
        m_kAllObject.Add(1000411, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000411,
            												"黑衣青城男弟子",
            												1020200,
            												"nandizi2_hh_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_wenrenku",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_QC_nandizi_hh",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Its half-body name appends _hh to 1000321's HalfBody_DL_nandizi. The fifth value, 126,
        // and the list are unchanged from that row.
        m_kAllObject.Add(1000421, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000421,
            												"黑衣大理男弟子",
            												1070200,
            												"nandizi3_hh_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_wenrenku",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_DL_nandizi_hh",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Its third value, 1060200, is also carried by row 1000441, the same pairing that 1000331
        // and 1000341 show with 1060100.
        m_kAllObject.Add(1000431, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000431,
            												"黑衣丐帮男弟子",
            												1060200,
            												"nandizi4_hh_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_wenrenku",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_GB_nandizi_hh",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Last row of the 1000401 block. There is no _hh counterpart of row 1000351, so the block
        // has five rows rather than six.
        m_kAllObject.Add(1000441, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000441,
            												"黑衣少林男弟子",
            												1060200,
            												"nandizi5_hh_SkeletonData",
            												126,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_wenrenku",
            												"hexiaofang_SkeletonData",
            												"Voice_hero_wrk_1",
            												"HalfBody_SR_nandizi_hh",
            												"Dialogue_SR_wenrenku",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Starts the 1000501 block of five rows, which all use the fifth value 120, the list {0,
        // 20, 0}, Comment_pic_miaojiangnv, male_zhu_SkeletonData, Voice_hero_am_1 and
        // Dialogue_SR_miaojiangnv. Its skeleton is nvdizi2, not nvdizi1.
        m_kAllObject.Add(1000501, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000501,
            												"逍遥女弟子",
            												1031100,
            												"nvdizi2_SkeletonData",
            												120,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_miaojiangnv",
            												"male_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_XY_nvdizi",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Uses nvdizi1_SkeletonData and HalfBody_QC_nvdizi. Row 1000531 carries the same two
        // strings.
        m_kAllObject.Add(1000511, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000511,
            												"青城女弟子",
            												1021100,
            												"nvdizi1_SkeletonData",
            												120,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_miaojiangnv",
            												"male_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_QC_nvdizi",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Its third value, 1071100, is also used by rows 1000531 and 1000541. Three keys in this
        // block therefore share that value.
        m_kAllObject.Add(1000521, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000521,
            												"大理女弟子",
            												1071100,
            												"nvdizi3_SkeletonData",
            												120,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_miaojiangnv",
            												"male_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_DL_nvdizi",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Every field except the id, the name and the third value repeats row 1000511.
        m_kAllObject.Add(1000531, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000531,
            												"丐帮女弟子",
            												1071100,
            												"nvdizi1_SkeletonData",
            												120,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_miaojiangnv",
            												"male_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_QC_nvdizi",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Every field except the id, the name and the third value repeats row 1000501. The third
        // value 1071100 is the one carried by rows 1000521 and 1000531.
        m_kAllObject.Add(1000541, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000541,
            												"少林女弟子",
            												1071100,
            												"nvdizi2_SkeletonData",
            												120,
            												new List<int>(){0, 20, 0},
            												"Comment_pic_miaojiangnv",
            												"male_zhu_SkeletonData",
            												"Voice_hero_am_1",
            												"HalfBody_XY_nvdizi",
            												"Dialogue_SR_miaojiangnv",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Starts the 1000601 block. Each row takes the skeleton and half-body of the matching
        // 1000501-block row with _hh appended. All rows here use Comment_pic_huangzi,
        // female_zhu_SkeletonData, Voice_hero_dfy_1 and Dialogue_DL_huangzi.
        m_kAllObject.Add(1000601, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000601,
        												"黑衣逍遥女弟子",
        												1031200,
        												"nvdizi2_hh_SkeletonData",
        												120,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_huangzi",
        												"female_zhu_SkeletonData",
        												"Voice_hero_dfy_1",
        												"HalfBody_XY_nvdizi_hh",
        												"Dialogue_DL_huangzi",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Its third value, 1021200, is 1021100 from row 1000511 plus 100, the same step of 100
        // that row 1000601 shows over 1000501.
        m_kAllObject.Add(1000611, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000611,
        												"黑衣青城女弟子",
        												1021200,
        												"nvdizi1_hh_SkeletonData",
        												120,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_huangzi",
        												"female_zhu_SkeletonData",
        												"Voice_hero_dfy_1",
        												"HalfBody_QC_nvdizi_hh",
        												"Dialogue_DL_huangzi",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Rows 1000621, 1000631 and 1000641 all carry 1071200. The same three-way sharing of
        // 1071100 appears in the 1000501 block.
        m_kAllObject.Add(1000621, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000621,
        												"黑衣大理女弟子",
        												1071200,
        												"nvdizi3_hh_SkeletonData",
        												120,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_huangzi",
        												"female_zhu_SkeletonData",
        												"Voice_hero_dfy_1",
        												"HalfBody_DL_nvdizi_hh",
        												"Dialogue_DL_huangzi",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Every field except the id, the name and the third value repeats row 1000611.
        m_kAllObject.Add(1000631, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000631,
        												"黑衣丐帮女弟子",
        												1071200,
        												"nvdizi1_hh_SkeletonData",
        												120,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_huangzi",
        												"female_zhu_SkeletonData",
        												"Voice_hero_dfy_1",
        												"HalfBody_QC_nvdizi_hh",
        												"Dialogue_DL_huangzi",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Last row of the 1000601 block. Apart from the id, the name and the third value, its
        // fields match row 1000601's.
        m_kAllObject.Add(1000641, new Config_PlayerCharacterSkin_Object(new object[]{
        												1000641,
        												"黑衣少林女弟子",
        												1071200,
        												"nvdizi2_hh_SkeletonData",
        												120,
        												new List<int>(){0, 20, 0},
        												"Comment_pic_huangzi",
        												"female_zhu_SkeletonData",
        												"Voice_hero_dfy_1",
        												"HalfBody_XY_nvdizi_hh",
        												"Dialogue_DL_huangzi",
        												"Action_ZhangLao",
        												1000,
        												1000,
        												1000,
        												1000,
        												"敌人无背景"}));

        // Uses the same fifth value, 140, the same list {0, 50, 0} and the same comment picture,
        // voice and dialogue strings as base row 1004. The skeleton, the half-body and the
        // trailing four 1000 values differ from that row.
        m_kAllObject.Add(1000701, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000701,
            												"神秘黑衣人",
            												2010100,
            												"heiyiren_SkeletonData",
            												140,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_jueming",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_jm_1",
            												"HalfBody_Boss_heiyiren",
            												"Dialogue_SL_jueming",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

        // Last row added. It shares its half-body string with row 1000701 but has its own
        // skeleton, heiyiren_end_SkeletonData. Its third value, 1000001, breaks the 10x0x00 and
        // 20x0x00 shape of the other seven-digit rows.
        m_kAllObject.Add(1000702, new Config_PlayerCharacterSkin_Object(new object[]{
            												1000702,
            												"黑衣人本尊",
            												1000001,
            												"heiyiren_end_SkeletonData",
            												140,
            												new List<int>(){0, 50, 0},
            												"Comment_pic_jueming",
            												"zhanglao_zhu_SkeletonData",
            												"Voice_hero_jm_1",
            												"HalfBody_Boss_heiyiren",
            												"Dialogue_SL_jueming",
            												"Action_ZhangLao",
            												1000,
            												1000,
            												1000,
            												1000,
            												"敌人无背景"}));

    }

    /// <summary>
    /// Returns the row stored under kID, or null when no row has that key, for example 0, any
    /// negative id or an unused id such as 1000302. The object returned is the one held in the
    /// table, so any change a caller makes to it is seen by every later Get for the same key.
    /// </summary>
    public Config_PlayerCharacterSkin_Object Get(int kID)
    {
        // Set to null first so that it has a definite value before the call. TryGetValue also
        // writes default, which is null for this class type, when the key is missing.
        Config_PlayerCharacterSkin_Object kRet = null;
        // A single hash lookup, so the cost does not grow with the number of rows. Unlike the
        // dictionary indexer, a missing key does not throw KeyNotFoundException.
        if (!m_kAllObject.TryGetValue(kID, out kRet))
        {
            // Callers must check for null before using the result, because no fallback row is
            // substituted for an unknown id.
            return null;
        }

        // Reached only when the key exists. kRet is then the row added under kID in the
        // constructor, or whatever value outside code has since placed under that key in the
        // public dictionary.
        return kRet;
    }
}
