/*
 * Holds a fixed table of three records, each an int ID, a text label and an asset name, created on
 * the first read of Instance; Get returns the record for an ID or null, so Get(4) returns null.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Config_ChatEmoji_Object
{
    public int iID;
    public string kName = string.Empty;
    public string kAssetName = string.Empty;

    public Config_ChatEmoji_Object()
    {

    }

    /// <summary>
    /// The first item must be a boxed int; any cast or index failure is caught and logged, leaving
    /// later fields at string.Empty, while a non-string label becomes null.
    /// </summary>
    public Config_ChatEmoji_Object(params object[] kList)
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

public class Config_ChatEmoji
{
    private static Config_ChatEmoji m_kInstance = null;
    public static Config_ChatEmoji Instance
    {
        get
        {
            return m_kInstance == null ? (m_kInstance = new Config_ChatEmoji()) : m_kInstance;
        }
    }

    public readonly Dictionary<int, Config_ChatEmoji_Object> m_kAllObject = new Dictionary<int, Config_ChatEmoji_Object>();

    public Config_ChatEmoji()
    {
		m_kAllObject.Add(1, new Config_ChatEmoji_Object(	1,	"大笑",	"Emoji_daxiao"));
		m_kAllObject.Add(2, new Config_ChatEmoji_Object(	2,	"得意",	"Emoji_deyi"));
		m_kAllObject.Add(3, new Config_ChatEmoji_Object(	3,	"赞",	"Emoji_zan"));
    }

    public Config_ChatEmoji_Object Get(int kID)
    {
        Config_ChatEmoji_Object kObject = null;
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            return null;
        }

        return kObject;
    }
}
