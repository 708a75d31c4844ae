/*
 * Holds one sign-in reward row, an id plus a list of reward integers, filled by position from an
 * object array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using UnityEngine.Networking;

[System.Serializable]
public class Config_JiangHuSignIn_Object
{
	public int iID;//id
	public List<int> kSignInAsset;//奖励

	public Config_JiangHuSignIn_Object()
	{
	}
	public Config_JiangHuSignIn_Object(params object[] kList)
	{
		// If a cast fails or the array is too short, the error is logged and the later fields stay
		// unset.
		try{
			iID = (int)kList[0];
			kSignInAsset = (List<System.Int32>)kList[1];
		}
		catch(Exception e)
		{
			Common.LoggerLib.Error("Logic Error:" + e, 24, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_JiangHuSignIn.cs", ".ctor");  
		}
	}
}
