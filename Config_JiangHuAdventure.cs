/*
 * Defines a row type built from six positional values, plus a lazily created table of three rows
 * keyed by ID. The table is read through Instance and Get, and Get returns null for an unknown ID.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class Config_JiangHuAdventure_Object : object
{

    public int iID;
    public String kName = string.Empty;
    public int kDialog;
    public List<int> kNPCList;
    public int iCostStrength;
    public List<int> kWeight;

    public Config_JiangHuAdventure_Object() { }

    /// <summary>
    /// Values are cast in order. A missing slot, a null array or a wrongly typed value throws; the
    /// exception is logged, and the object keeps the fields set before the failure, with the rest
    /// at their defaults.
    /// </summary>
    public Config_JiangHuAdventure_Object(params object[] kList)
    {
        try
        {
            iID = (int) kList[0];
            // as yields null instead of throwing when the value is not a string.
            kName = kList[1] as string;
            kDialog = (int) kList[2];
            kNPCList = (List<int>) kList[3];
            iCostStrength = (int) kList[4];
            kWeight = (List<int>) kList[5];

        }
        catch (Exception e)
        {
            Common.LoggerLib.Error("Logic Error:" + e, 32, "C:\\WorkSpace\\Client\\Assets\\Script\\Hotfix\\CSV\\Config_JiangHuAdventure.cs", ".ctor");
        }
    }
}

public class Config_JiangHuAdventure
{
    private static Config_JiangHuAdventure m_kInstance = null;
    public static Config_JiangHuAdventure Instance
    {
        get
        {
            return m_kInstance ?? (m_kInstance = new Config_JiangHuAdventure());
        }
    }

    public readonly Dictionary<int, Config_JiangHuAdventure_Object> m_kAllObject = new Dictionary<int, Config_JiangHuAdventure_Object>();

    public Config_JiangHuAdventure()
    {
        // Row 1 passes null for the NPC list, so kNPCList can be null and code that reads it must
        // handle that.
        m_kAllObject.Add(1, new Config_JiangHuAdventure_Object(1, "奇遇福利", 400001, null, 10, new List<int>(){80, 90}));
        m_kAllObject.Add(2, new Config_JiangHuAdventure_Object(2, "奇遇福利", 400002, new List<int>(){1001, 1002}, 10, new List<int>(){105, 120}));
        m_kAllObject.Add(3, new Config_JiangHuAdventure_Object(3, "奇遇试炼", 400003, new List<int>(){1101, 1102}, 5, new List<int>(){105, 120}));
    }

    public Config_JiangHuAdventure_Object Get(int kID)
    {
        Config_JiangHuAdventure_Object kCSVObject = null;
        m_kAllObject.TryGetValue(kID, out kCSVObject);
        return kCSVObject;
    }
}
