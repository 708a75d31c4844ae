/*
 * Holds one row of ID and string-list data, filled by position from an object array.
 */
using System.Collections.Generic;

[System.Serializable]
public class Config_MaskWords_Object
{
	public int iID;
	public List<string> kText;

	public Config_MaskWords_Object()
	{}
	public Config_MaskWords_Object(params object[] kList)
	{
		 try
		{
			// If this cast fails, both fields keep their defaults, and the error is logged instead
			// of thrown.
			iID		= (int)kList[0];
			kText		= (List<string>)kList[1];
		}
		catch (System.Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 24, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_MaskWords.cs", ".ctor");
		};
	}
};
