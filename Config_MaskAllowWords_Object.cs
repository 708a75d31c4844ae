/*
 * Holds one row of allowed words keyed by integer ID, filled from an object array whose first
 * element is the ID and whose second is a string list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;


[Serializable]
public class Config_MaskAllowWords_Object
{
	public int iID;
	public List<string> kText;
	public Config_MaskAllowWords_Object()
	{

	}

	public Config_MaskAllowWords_Object(params object[] kList)
	{
		try
		{
			iID = (int)kList[0];
			kText = (List<string>)kList[1];
		}
		catch (System.Exception e)
		{
			LoggerLib.Error("Logic Error:" + e, 24, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_MaskAllowWords.cs", ".ctor");
		}
	}
}
