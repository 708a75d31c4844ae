/*
 * Holds a fixed table of seven records, each an int ID, a text label and an asset name, built when
 * Instance is first read and looked up through Get, which returns null for any ID outside 1 to 7.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_ChatBigEmoji_Object
{
    public int iID;
    public string kName = string.Empty;
    public string kAssetName = string.Empty;

    public Config_ChatBigEmoji_Object()
    {

    }

    /// <summary>
    /// Fills fields in list order; a wrong first-item type, a short list or a null array is caught
    /// and logged, leaving the fields not yet reached at their defaults.
    /// </summary>
    public Config_ChatBigEmoji_Object(params object[] kList)
    {
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            kAssetName = kList[2] as string;
        }
        catch (System.Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e);
        }
    }
}

public class Config_ChatBigEmoji
{
    private static Config_ChatBigEmoji m_kInstance = null;
    public static Config_ChatBigEmoji Instance
    {
        get
        {
            return m_kInstance == null ? (m_kInstance = new Config_ChatBigEmoji()) : m_kInstance;
        }
    }

    public readonly Dictionary<int, Config_ChatBigEmoji_Object> m_kAllObject = new Dictionary<int, Config_ChatBigEmoji_Object>();

    public Config_ChatBigEmoji()
    {
		// Add throws on a repeated key, and that exception escapes Instance, leaving the singleton
		// unset; nothing checks the key against the record's iID.
		m_kAllObject.Add(1, new Config_ChatBigEmoji_Object(	1,	"高傲",	"ChatBigEmoji_buxie"));
		m_kAllObject.Add(2, new Config_ChatBigEmoji_Object(	2,	"承让",	"ChatBigEmoji_chengrang"));
		m_kAllObject.Add(3, new Config_ChatBigEmoji_Object(	3,	"愤怒",	"ChatBigEmoji_fennu"));
		m_kAllObject.Add(4, new Config_ChatBigEmoji_Object(	4,	"开心",	"ChatBigEmoji_kaixin"));
		m_kAllObject.Add(5, new Config_ChatBigEmoji_Object(	5,	"失落",	"ChatBigEmoji_shiluo"));
		m_kAllObject.Add(6, new Config_ChatBigEmoji_Object(	6,	"挑战",	"ChatBigEmoji_tiaoxin"));
		m_kAllObject.Add(7, new Config_ChatBigEmoji_Object(	7,	"无奈",	"ChatBigEmoji_wunai"));
    }

    public Config_ChatBigEmoji_Object Get(int kID)
    {
        Config_ChatBigEmoji_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }

        return kObject;
    }
}
