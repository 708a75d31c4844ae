using UnityEngine;
using System.Collections.Generic;

public partial class Config_JiangHuPoint
{
    public readonly Dictionary<int, Config_JiangHuPoint_Object> m_kAllObject = new Dictionary<int, Config_JiangHuPoint_Object>();

    /// <summary>
    /// Values by position: ID, name, icon, map position, connected points, description, battle
    /// skin, point score, born point, level, occupy NPCs, occupy strength, first and daily occupy
    /// reward ({asset, count} pairs), lord rows, difficult strength, difficult NPCs, first and
    /// daily difficult reward. Point 1 and 2 are born points; 2 and 3 have a difficult challenge. Point 2,
    /// the born point of the novice guide's first region, is the first row (the map's first marker).
    /// </summary>
    public Config_JiangHuPoint()
    {
        m_kAllObject.Add(2, new Config_JiangHuPoint_Object(2, "茶肆", "", new List<int>() { 200, 0 }, new List<int>() { 1, 3 }, "", 1001, 10,
            true, 1, new List<int>() { 1002 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001 },
            10, new List<int>() { 1101, 1102 }, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }));
        m_kAllObject.Add(1, new Config_JiangHuPoint_Object(1, "村口", "", new List<int>() { 0, 0 }, new List<int>() { 2, 3 }, "", 1001, 10,
            true, 1, new List<int>() { 1001 }, 5, new List<int>() { 101, 100 }, new List<int>() { 101, 20 }, new List<int>() { 1001, 1002 },
            0, null, null, null));
        m_kAllObject.Add(3, new Config_JiangHuPoint_Object(3, "山寨", "", new List<int>() { 100, 200 }, new List<int>() { 1, 2 }, "", 1001, 20,
            false, 2, new List<int>() { 1001, 1002 }, 5, new List<int>() { 101, 200 }, new List<int>() { 101, 40 }, new List<int>() { 1001 },
            10, new List<int>() { 1101, 1102 }, new List<int>() { 101, 300 }, new List<int>() { 101, 60 }));
    }

    public Config_JiangHuPoint_Object Get(int kID)
    {
        Config_JiangHuPoint_Object kChild = null;
        if (!m_kAllObject.TryGetValue(kID, out kChild))
        {
            return null;
        }

        return kChild;
    }
}
