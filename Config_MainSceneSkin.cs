/*
 * Builds a fixed table of main scene skins keyed by integer ID the first time the lazily created
 * singleton is read. Each row comes from an object array holding the ID, display name and model
 * name in that order. Get returns null for an ID not in the table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;


[Serializable]
public class Config_MainSceneSkin_Object
{
	public int iID;
	public string kName = string.Empty;
	public string kModel = string.Empty;
	public Config_MainSceneSkin_Object()
	{

	}

	public Config_MainSceneSkin_Object(params object[] kList)
	{
		try
		{
			// A first element that is not a boxed int, or an array shorter than three, throws; the
			// catch logs it, and fields not yet assigned keep their defaults.
			iID = (int)kList[0];
			kName = kList[1] as string;
			kModel = kList[2] as string;
		}
		catch (System.Exception e)
		{
			LoggerLib.Error("Logic Error:" + e, 26, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_MainSceneSkin.cs", ".ctor");
		}
	}
}

public class Config_MainSceneSkin
{
	private static Config_MainSceneSkin m_kInstance;
	public static Config_MainSceneSkin Instance
	{
		// The first read runs the constructor, which fills the table.
		get { return m_kInstance ?? (m_kInstance = new Config_MainSceneSkin()); }
	}

	public readonly Dictionary<int, Config_MainSceneSkin_Object> m_kAllObject = new Dictionary<int, Config_MainSceneSkin_Object>();

	public Config_MainSceneSkin()
	{
		m_kAllObject.Add(0,new Config_MainSceneSkin_Object(new object[]{0,"战斗默认","MainMenu_mainMenu"}));
		m_kAllObject.Add(1001,new Config_MainSceneSkin_Object(new object[]{1001,"喜庆佳节","MainMenu_mainMenu_xiqin"}));
	}
	public Config_MainSceneSkin_Object Get(int kID)
	{
		Config_MainSceneSkin_Object kValue = null;
		if (!m_kAllObject.TryGetValue(kID, out kValue))
			return null;
		return kValue;
	}
}
