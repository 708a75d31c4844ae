/*
 * Builds a fixed, in-code table of dialogue records keyed by integer ID, each holding a content
 * string and a remarks string, and exposes it through a lazily created singleton. The first read
 * of Instance runs the constructor, which adds every record; Get then looks a record up by ID and
 * returns null when the ID is absent. Content strings are stored exactly as written, either one
 * numeric token or two tokens joined by '|', and nothing in this file splits or checks them.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_Dialogue_Object
{
    public int iID;
    public string kContent = string.Empty;
    public string kRemarks = string.Empty;

    public Config_Dialogue_Object()
    {

    }

    /// <summary>
    /// Expects three items in order: a boxed int, then two strings. A long or string as the first
    /// item, too few items, or a null array throws inside the try, is logged through
    /// Common.LoggerLib.Error, and leaves the object partly filled, for example iID set but
    /// kContent and kRemarks still string.Empty when the list has only one item. A non-string
    /// second or third item does not throw; as turns it into null.
    /// </summary>
    public Config_Dialogue_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            kContent = kList[1] as string;
            kRemarks = kList[2] as string;
        }
        catch (System.Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_Dialogue
{
    private static Config_Dialogue m_kInstance = null;
    /// <summary>
    /// The instance is created on the first read and reused afterwards. If the constructor throws,
    /// m_kInstance stays null and the next read runs the constructor again.
    /// </summary>
    public static Config_Dialogue Instance
    {
        get
        {
            return m_kInstance == null ? (m_kInstance = new Config_Dialogue()) : m_kInstance;
        }
    }

    /// <summary>
    /// readonly only fixes the reference; because the dictionary is public, callers can still add,
    /// remove or replace records after the table is built, and those changes are seen by every
    /// later Get.
    /// </summary>
    public readonly Dictionary<int, Config_Dialogue_Object> m_kAllObject = new Dictionary<int, Config_Dialogue_Object>();

    /// <summary>
    /// Each Add throws ArgumentException if its key is already present, so every ID in this list
    /// must be unique; the exception is not caught here and reaches the caller of Instance. The key
    /// passed to Add is written separately from the record's own ID, and nothing checks that the
    /// two match.
    /// </summary>
    public Config_Dialogue()
    {
		m_kAllObject.Add(100101, new Config_Dialogue_Object(	100101,	"100101001|100101010",	"快男到店"));
		m_kAllObject.Add(100102, new Config_Dialogue_Object(	100102,	"100102001|100102003",	"女剑到店"));
		m_kAllObject.Add(100103, new Config_Dialogue_Object(	100103,	"100103001|100103009",	"长老到店"));
		m_kAllObject.Add(100104, new Config_Dialogue_Object(	100104,	"100104001|100104002",	"侠客对话"));
		m_kAllObject.Add(100105, new Config_Dialogue_Object(	100105,	"100105001|100105002",	"侠客对话"));
		m_kAllObject.Add(100106, new Config_Dialogue_Object(	100106,	"100106001|100106003",	"逍遥快男随机"));
		m_kAllObject.Add(100201, new Config_Dialogue_Object(	100201,	"100201001|100201007",	"侠客对话"));
		m_kAllObject.Add(100202, new Config_Dialogue_Object(	100202,	"100202001|100202003",	"侠客对话"));
		m_kAllObject.Add(100203, new Config_Dialogue_Object(	100203,	"100203001|100203009",	"侠客对话"));
		m_kAllObject.Add(100204, new Config_Dialogue_Object(	100204,	"100204001|100204002",	"侠客对话"));
		m_kAllObject.Add(100205, new Config_Dialogue_Object(	100205,	"100205001|100205002",	"侠客对话"));
		m_kAllObject.Add(100206, new Config_Dialogue_Object(	100206,	"100206001|100206003",	"青城女剑随机"));
		m_kAllObject.Add(100301, new Config_Dialogue_Object(	100301,	"100301001|100301007",	"侠客对话"));
		m_kAllObject.Add(100302, new Config_Dialogue_Object(	100302,	"100302001|100302003",	"侠客对话"));
		m_kAllObject.Add(100303, new Config_Dialogue_Object(	100303,	"100303001|100303009",	"侠客对话"));
		m_kAllObject.Add(100304, new Config_Dialogue_Object(	100304,	"100304001|100304002",	"侠客对话"));
		m_kAllObject.Add(100305, new Config_Dialogue_Object(	100305,	"100305001|100305002",	"侠客对话"));
		m_kAllObject.Add(100306, new Config_Dialogue_Object(	100306,	"100306001|100306003",	"丐帮长老随机"));
		m_kAllObject.Add(120101, new Config_Dialogue_Object(	120101,	"110001001|110001004",	"闻人哭胜利"));
		m_kAllObject.Add(120102, new Config_Dialogue_Object(	120102,	"110002001|110002004",	"闻人哭失败"));
		m_kAllObject.Add(120201, new Config_Dialogue_Object(	120201,	"120001001|120001004",	"苗疆女胜利"));
		m_kAllObject.Add(120202, new Config_Dialogue_Object(	120202,	"120002001|120002003",	"苗疆女失败"));
		m_kAllObject.Add(120301, new Config_Dialogue_Object(	120301,	"130001001|130001004",	"觉明胜利"));
		m_kAllObject.Add(120302, new Config_Dialogue_Object(	120302,	"130002001|130002003",	"觉明失败"));
		m_kAllObject.Add(120401, new Config_Dialogue_Object(	120401,	"140001001|140001004",	"皇子胜利"));
		m_kAllObject.Add(120402, new Config_Dialogue_Object(	120402,	"140002001|140002003",	"皇子失败"));
		m_kAllObject.Add(120501, new Config_Dialogue_Object(	120501,	"150001001|150001003",	"逍遥师妹胜利"));
		m_kAllObject.Add(120502, new Config_Dialogue_Object(	120502,	"150002001|150002004",	"逍遥师妹失败"));
		m_kAllObject.Add(120601, new Config_Dialogue_Object(	120601,	"160001001|160001004",	"丐帮正太胜利"));
		m_kAllObject.Add(120602, new Config_Dialogue_Object(	120602,	"160002001|160002004",	"丐帮正太失败"));
		m_kAllObject.Add(130101, new Config_Dialogue_Object(	130101,	"100401001|100401008",	"皇子到店"));
		m_kAllObject.Add(130102, new Config_Dialogue_Object(	130102,	"100402001|100402008",	"觉明到店"));
		m_kAllObject.Add(130103, new Config_Dialogue_Object(	130103,	"100403001|100403007",	"闻人哭到店"));
		m_kAllObject.Add(130104, new Config_Dialogue_Object(	130104,	"100404001|100404006",	"苗疆女到店"));
		m_kAllObject.Add(130105, new Config_Dialogue_Object(	130105,	"100405001|100405008",	"小师妹到店"));
		m_kAllObject.Add(130106, new Config_Dialogue_Object(	130106,	"100406001|100406007",	"何小放到店"));
		m_kAllObject.Add(200100, new Config_Dialogue_Object(	200100,	"200101001|200101004",	"淘汰机制"));
		// From here some records carry a single token with no '|', such as "200102001" for 200101,
		// so any reader of kContent has to accept both forms.
		m_kAllObject.Add(200101, new Config_Dialogue_Object(	200101,	"200102001",	"红玉买卡（半透明遮罩）"));
		m_kAllObject.Add(200102, new Config_Dialogue_Object(	200102,	"200103001",	"查看武学（半透明遮罩）"));
		m_kAllObject.Add(200103, new Config_Dialogue_Object(	200103,	"200104001|200104003",	"经脉说明上阵（半透明遮罩）"));
		m_kAllObject.Add(200104, new Config_Dialogue_Object(	200104,	"200105001",	"自动战斗说明"));
		m_kAllObject.Add(200105, new Config_Dialogue_Object(	200105,	"200106001",	"丹田血量说明（半透明遮罩）"));
		m_kAllObject.Add(200106, new Config_Dialogue_Object(	200106,	"200107001",	"打开战报按钮"));
		m_kAllObject.Add(200107, new Config_Dialogue_Object(	200107,	"200108001",	"查看武学战报"));
		m_kAllObject.Add(200108, new Config_Dialogue_Object(	200108,	"200109001",	"提前回气场"));
		m_kAllObject.Add(200109, new Config_Dialogue_Object(	200109,	"200110001",	"查看他人气场"));
		m_kAllObject.Add(200110, new Config_Dialogue_Object(	200110,	"200111001",	"再回到自己气场"));
		m_kAllObject.Add(200111, new Config_Dialogue_Object(	200111,	"200112001|200112003",	"连携介绍"));
		m_kAllObject.Add(200112, new Config_Dialogue_Object(	200112,	"200113001",	"再次上阵武学"));
		m_kAllObject.Add(200113, new Config_Dialogue_Object(	200113,	"200114001|200114002",	"查看激活连携"));
		m_kAllObject.Add(200114, new Config_Dialogue_Object(	200114,	"200115001|200115002",	"三合一介绍（整图）"));
		m_kAllObject.Add(200115, new Config_Dialogue_Object(	200115,	"200116001",	"再次开始战斗"));
		m_kAllObject.Add(200116, new Config_Dialogue_Object(	200116,	"200117001",	"连续借阅"));
		m_kAllObject.Add(200117, new Config_Dialogue_Object(	200117,	"200118001",	"升级气场"));
		m_kAllObject.Add(200118, new Config_Dialogue_Object(	200118,	"200119001",	"查看概率（半透明遮罩）"));
		m_kAllObject.Add(200119, new Config_Dialogue_Object(	200119,	"200120001",	"拖拽上阵"));
		m_kAllObject.Add(200120, new Config_Dialogue_Object(	200120,	"200121001",	"替换初级武学"));
		m_kAllObject.Add(200121, new Config_Dialogue_Object(	200121,	"200122001",	"出售武学"));
		m_kAllObject.Add(200122, new Config_Dialogue_Object(	200122,	"200123001",	"红玉规则"));
		m_kAllObject.Add(200123, new Config_Dialogue_Object(	200123,	"200124001",	"最后一句话"));
		// Keys and content tokens diverge in order here: 200124 holds tokens starting 200127 while
		// 200127 holds tokens starting 200125. There is no key 200126, so Get(200126) returns
		// null.
		m_kAllObject.Add(200124, new Config_Dialogue_Object(	200124,	"200127001|200127002",	"太弱了需要试炼（掌柜）"));
		m_kAllObject.Add(200125, new Config_Dialogue_Object(	200125,	"200128001",	"非常强直接签名（掌柜）"));
		m_kAllObject.Add(200127, new Config_Dialogue_Object(	200127,	"200125001|200125002",	"五行介绍"));
		m_kAllObject.Add(200128, new Config_Dialogue_Object(	200128,	"200126001",	"五行建议"));
		// 200129 stores 200106002, a second token in the series whose 200106001 is stored under
		// 200105.
		m_kAllObject.Add(200129, new Config_Dialogue_Object(	200129,	"200106002",	"丹田气量为0失败"));
		m_kAllObject.Add(210100, new Config_Dialogue_Object(	210100,	"210001001|210001007",	"掌柜寒暄"));
		m_kAllObject.Add(210101, new Config_Dialogue_Object(	210101,	"210002001",	"灵儿寒暄"));
		m_kAllObject.Add(210102, new Config_Dialogue_Object(	210102,	"210003001",	"灵儿介绍经脉（经脉三区图）"));
		m_kAllObject.Add(210103, new Config_Dialogue_Object(	210103,	"210004001",	"灵儿介绍武学（武学演变图）"));
		m_kAllObject.Add(210104, new Config_Dialogue_Object(	210104,	"210005001|210005002",	"灵儿丹田为重（保护丹田图-我来）"));
		m_kAllObject.Add(210105, new Config_Dialogue_Object(	210105,	"210006000|210006001",	"灵儿：上阵（上阵丹田图）"));
		m_kAllObject.Add(210106, new Config_Dialogue_Object(	210106,	"210007001",	"灵儿：自动战斗"));
		m_kAllObject.Add(210107, new Config_Dialogue_Object(	210107,	"210008001",	"灵儿：三合一（三合一图）"));
		m_kAllObject.Add(210108, new Config_Dialogue_Object(	210108,	"210009001",	"灵儿：连携（连携激活buff）"));
		m_kAllObject.Add(210109, new Config_Dialogue_Object(	210109,	"210010001",	"灵儿：最后"));
		// IDs jump from 210109 to 300101, so the key space is sparse and records cannot be reached
		// by counting up from a start ID; use Get or iterate m_kAllObject.
		m_kAllObject.Add(300101, new Config_Dialogue_Object(	300101,	"100307001|100307002",	"丐帮正太随机"));
		m_kAllObject.Add(300102, new Config_Dialogue_Object(	300102,	"100308001|100308002",	"少林觉明随机"));
		m_kAllObject.Add(300103, new Config_Dialogue_Object(	300103,	"100309001|100309002",	"大理皇子随机"));
		m_kAllObject.Add(300104, new Config_Dialogue_Object(	300104,	"100310001|100310002",	"散闻人哭随机"));
		m_kAllObject.Add(300105, new Config_Dialogue_Object(	300105,	"100311001|100311002",	"逍遥师妹随机"));
		m_kAllObject.Add(300106, new Config_Dialogue_Object(	300106,	"100312001|100312002",	"散苗疆女随机"));
		m_kAllObject.Add(400001, new Config_Dialogue_Object(	400001,	"400001001",	"赠礼"));
		m_kAllObject.Add(400002, new Config_Dialogue_Object(	400002,	"400002001|400002002",	"拦路"));
		m_kAllObject.Add(400003, new Config_Dialogue_Object(	400003,	"400003001|400003003",	"击败贼人"));
    }

    /// <summary>
    /// TryGetValue does a single hash lookup; on a miss kObject is already null, so both branches
    /// return null for an unknown ID such as 0 or 200126, and callers must check for null before
    /// reading fields.
    /// </summary>
    public Config_Dialogue_Object Get(int kID)
    {
        Config_Dialogue_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }

        return kObject;
    }
}
