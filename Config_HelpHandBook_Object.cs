/*
 * Defines a help handbook row whose params constructor casts positional values into an id, name,
 * star flag, icon name and picture list, logging a failed cast.
 */
using System;
using System.Collections.Generic;
using Common;

/*
文件名：Config_HelpHandBook.cs
描    述：HelpHandBook配置文件
*/

// array库
[Serializable]
public class Config_HelpHandBook_Object
{
	public int iID;
	public string kName = string.Empty;
	public bool bStarMark;
	public string kSmallIcon = string.Empty;
	public List<string> kPictureList;

	public Config_HelpHandBook_Object()
	{ }

	public Config_HelpHandBook_Object(params object[] kList)
	{
        try
        {
            iID = (int)kList[0];
            kName = kList[1] as string;
            // Unboxing needs a real bool; a null or other type throws here, leaving kSmallIcon as
            // string.Empty and kPictureList null.
            bStarMark = (bool)kList[2];
            kSmallIcon = kList[3] as string;
            kPictureList = (List<string>)kList[4];
        }
        catch (Exception ex)
        {
            LoggerLib.Error("Logic Error:" + ex);
        }
    }
}
